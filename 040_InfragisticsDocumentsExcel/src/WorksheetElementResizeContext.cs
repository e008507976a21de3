using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// Holds a variable number of increments/decrements to be applied to the next resize in a specific order and provides
	/// information about the changes to resizable worksheet elements.
	/// </summary>
	/// <remarks>
	/// <p><span class="important"><b>Note:</b></span> This type or member supports the Infragistics WinForms infrastructure and is not intended to be used directly from your code.</p>
	/// </remarks>
	/// <seealso cref="RowCollection.Resize"/>
	/// <seealso cref="ColumnCollection.Resize"/>
	/// <seealso cref="WorksheetShape.OnAfterWorksheetElementResize"/>
	/// <seealso cref="WorksheetCellComment.OnAfterWorksheetElementResize"/>
	internal abstract class WorksheetElementResizeContext
	{
		#region Inner classes

		/// <summary>
		/// Inclusive span of indexes whose hidden state is flipping; both ends belong to the range.
		/// </summary>
		private struct Range
		{
			public readonly int FirstIndex;
			public readonly int LastIndex;

			public Range( int firstIndex, int lastIndex )
			{
				this.FirstIndex = firstIndex;
				this.LastIndex = lastIndex;
			}
		}

		/// <summary>
		/// Context for one row or column. It snapshots that element's hidden state and
		/// visible-extent before the change and falls back to current values for every other index.
		/// </summary>
		private sealed class SingleElementResizeOrVisibilityChange : WorksheetElementResizeContext
		{
			private int _index;
			private bool _originalHidden;
			private int _originalExtentTreatedAsVisible;

			#region Constructor

			public SingleElementResizeOrVisibilityChange()
			{
			}

			#endregion //Constructor

			#region Base class overrides

			#region Close

			/// <summary>
			/// Returning the instance to the per-thread slot lets the next Create reuse it. The
			/// slot is filled only when empty, so a second context closed on the same thread is
			/// simply dropped.
			/// </summary>
			public override void Close()
			{
				base.Close();

				if (_reusableSingleElementContext == null)
					_reusableSingleElementContext = this;
			}

			#endregion //Close

			#region GetOriginalHiddenState

			public override bool GetOriginalHiddenState( int index )
			{
				// Only the snapshotted index can differ from its current state; any other index is
				// unchanged by this resize.
				if (_index == index)
					return _originalHidden;

				return this.GetCurrentHiddenState( index );
			}

			#endregion //GetOriginalHiddenState

			#region GetOriginalNativeExtent(int,bool)

			public override int GetOriginalNativeExtent( int index, bool treatAllAsVisible = false )
			{
				if ( _index == index )
				{
					// A hidden element counts as 0 unless the caller asks for its extent as if
					// visible, matching GetCurrentNativeExtent.
					if ( !treatAllAsVisible && _originalHidden )
						return 0;

					return _originalExtentTreatedAsVisible;
				}

				return  this.GetCurrentNativeExtent( index, treatAllAsVisible );
			}

			#endregion //GetOriginalNativeExtent(int,bool)
			
			#region GetOriginalNativeExtent(int,int)

			public override int GetOriginalNativeExtent( int firstIndex, int lastIndex )
			{
				if ( firstIndex == _index && lastIndex == _index)
					return this.GetOriginalNativeExtent( _index );

				// The current range total already includes this element's new size, so the
				// difference between its current and original extent is subtracted. For example, a
				// range of 900 twips where the row went from 300 to 450 gives 900 - (450 - 300) =
				// 750. This assumes _index lies inside the range.
				int currentExtent = this.GetCurrentNativeExtent( firstIndex, lastIndex );

				// get the extent of _index as if it was visible and hack off whats not to be considered
				int toRemove = this.GetCurrentNativeExtent( _index ) - this.GetOriginalNativeExtent( _index );

				return currentExtent - toRemove;
			}

			#endregion //GetOriginalNativeExtent(int,int)

			#region FirstIndex

			public override int FirstIndex
			{
				get { return _index; }
			}

			#endregion //FirstIndex

			#region LastIndex

			public override int LastIndex
			{
				get { return _index; }
			}

			#endregion //LastIndex

			#endregion //Base class overrides

			#region Methods

			#region Initialize

			public void Initialize( RowColumnBase element )
			{
				// Initialize sets Worksheet and IsVertical first, because GetCurrentNativeExtent
				// below depends on both.
				this.Initialize( element.Worksheet, element is WorksheetRow );

				_index = element.Index;
				_originalHidden = element.Hidden;
				// The extent is stored as if visible so that a hide or unhide can still report the
				// original size. The hidden flag decides when it reads as 0.
				_originalExtentTreatedAsVisible = this.GetCurrentNativeExtent( _index, true );
			}

			#endregion //Initialize

			#endregion //Methods
		}

		/// <summary>
		/// Context for a hide or unhide across many rows or columns. Every index inside
		/// _changedRanges is treated as having flipped hidden state; no sizes change.
		/// </summary>
		private sealed class MultiElementVisibilityChange : WorksheetElementResizeContext
		{
			/// <summary>
			/// Ranges are expected in ascending, non-overlapping order.
			/// GetOriginalNativeExtent(int,int) stops at the first range past lastIndex.
			/// </summary>
			private readonly List<Range> _changedRanges;
			private readonly int _firstIndex;
			private readonly int _lastIndex;

			#region Constructor

			public MultiElementVisibilityChange( Worksheet worksheet, bool isVertical, int firstIndex, int lastIndex, List<Range> changedRanges )
			{
				this.Initialize( worksheet, isVertical );

				_changedRanges = changedRanges;
				_firstIndex = firstIndex;
				_lastIndex = lastIndex;
			}

			#endregion //Constructor

			#region Base class overrides

			
			#region GetOriginalHiddenState

			public override bool GetOriginalHiddenState( int index )
			{
				bool currentHiddenState = this.GetCurrentHiddenState( index );

				for ( int i = 0; i < _changedRanges.Count; i++ )
				{
					Range changedRange = _changedRanges[i];

					// Inside a changed range the original state is the opposite of the current
					// one, since only visibility flips here.
					if ( changedRange.FirstIndex <= index && index <= changedRange.LastIndex )
						return !currentHiddenState;
				}

				return currentHiddenState;
			}

			#endregion //GetOriginalHiddenState

			#region GetOriginalNativeExtent(int,bool)

			public override int GetOriginalNativeExtent( int index, bool treatAllAsVisible = false )
			{
				// since the entire range is changing we can just return the original 
				// hidden state and if hidden and !treatAsVisible the extent is 0
				if ( !treatAllAsVisible && this.GetOriginalHiddenState( index ) )
					return 0;

				// Only visibility changes, so the visible extent is the same before and after.
				return this.GetCurrentNativeExtent( index, true );
			}

			#endregion //GetOriginalNativeExtent(int,bool)

			#region GetOriginalNativeExtent(int,int)

			public override int GetOriginalNativeExtent( int firstIndex, int lastIndex )
			{
				int result = this.GetCurrentNativeExtent( firstIndex, lastIndex );
				for ( int i = 0; i < _changedRanges.Count; i++ )
				{
					Range changedRange = _changedRanges[i];
					if ( changedRange.LastIndex < firstIndex )
						continue;

					if ( lastIndex < changedRange.FirstIndex )
						break;

					// Only the part of the changed range that overlaps [firstIndex, lastIndex] is
					// measured, as if visible.
					int currentRangeExtent = this.GetCurrentNativeExtent( System.Math.Max( changedRange.FirstIndex, firstIndex ), System.Math.Min( changedRange.LastIndex, lastIndex ), true );
					
					// A range that is hidden now was visible before, so its width is added back. A
					// range that is visible now was hidden before, so it is taken out. The first
					// index stands for the whole range because every element in it flipped
					// together.
					if ( this.GetCurrentHiddenState( changedRange.FirstIndex ) )
						result += currentRangeExtent;
					else
						result -= currentRangeExtent;
				}

				return result;
			}

			#endregion //GetOriginalNativeExtent(int,int)

			#region FirstIndex

			public override int FirstIndex
			{
				get { return _firstIndex;}
			}

			#endregion //FirstIndex

			#region LastIndex

			public override int LastIndex
			{
				get { return _lastIndex; }
			}

			#endregion //LastIndex

			#endregion //Base class overrides
		}
		#endregion //Inner classes
		#region Member Variables

		// Note: this type doesn't need to be free threaded because we're obtaining a single element context up front and the multi element context is not reused
		[ThreadStatic]
		private static SingleElementResizeOrVisibilityChange _reusableSingleElementContext;

		#endregion //Member Variables

		#region Constructor

		#region WorksheetElementResizeContext()

		protected WorksheetElementResizeContext( ) { }

		#endregion //WorksheetElementResizeContext()

		#region GetContext

		public static WorksheetElementResizeContext Create( RowColumnBase element )
		{
			SingleElementResizeOrVisibilityChange context; 

			if ( _reusableSingleElementContext == null )
				context = new SingleElementResizeOrVisibilityChange();
			else
			{
				context = _reusableSingleElementContext;
				_reusableSingleElementContext = null;
			}

			context.Initialize( element );
			context.OnBeforeResize();
			return context;
		}

		public static WorksheetElementResizeContext CreateForMultiRowsVisibilityChange( Worksheet worksheet, int firstIndex, int lastIndex, bool? newHiddenState, bool wasDefaultHiddenStateChanged )
		{
			List<Range> changedRanges = new List<Range>();

			// When the default row hidden state changes, rows with no stored row object also flip.
			// The changed ranges are then the gaps between stored rows that already match the new
			// state.
			if ( wasDefaultHiddenStateChanged || ( newHiddenState != null && newHiddenState != worksheet.DefaultRowHidden ) )
			{
				// since we don't know in advance all the rows that are being changed, find and add rows
				// to the extents

				int currentRangeStart = firstIndex;
				foreach ( WorksheetRow row in worksheet.Rows.GetItemsInRange( firstIndex, lastIndex ) )
				{
					// A stored row that does not have the new state is skipped, so it stays inside
					// the current gap.
					if ( newHiddenState != null && row.Hidden != (bool)newHiddenState )
						continue;

					// ff the row ISN'T the one we expect add a segment to our collection
					if ( row.Index != currentRangeStart )
						changedRanges.Add( new Range( currentRangeStart, row.Index - 1 ) );

					currentRangeStart = row.Index + 1;
				}

				// This closes the trailing gap after the last matching stored row. It is skipped
				// when that row was lastIndex.
				if ( currentRangeStart != lastIndex + 1 )
					changedRanges.Add( new Range( currentRangeStart, lastIndex ));
			}
			else
			{
				#region When DefaultRowHidden will not change

				// we can look for actual rows that are being resized and only add those ranges to 
				// the extents dictionary
				// Note, this algo is ugly but performs nicely when the number of rows is 
				// smaller than the number of changing rows - which should be the default
				int? currentStart = null;
				// Only stored rows can flip here. Consecutive differing rows are merged into runs,
				// and lastInARow is the end of the current run.
				int lastInARow = 0;
				foreach ( WorksheetRow row in worksheet.Rows.GetItemsInRange( firstIndex, lastIndex ) )
				{
					// A null new state means nothing changes, so no ranges are produced.
					if ( newHiddenState == null || row.Hidden == (bool)newHiddenState )
						continue;

					if ( currentStart == null )
						currentStart = row.Index;
					else if ( currentStart != row.Index + 1 )
					{
						changedRanges.Add( new Range( (int)currentStart, lastInARow ) );
						currentStart = row.Index;
					}

					lastInARow = row.Index;
				}

				if ( currentStart != null )
					changedRanges.Add( new Range( (int)currentStart, lastInARow ) );
				#endregion //When DefaultRowHidden will not change
			}

			MultiElementVisibilityChange context = new MultiElementVisibilityChange( worksheet, true, firstIndex, lastIndex, changedRanges );
			context.OnBeforeResize();

			return context;
		}

		public static WorksheetElementResizeContext CreateForMultiColumnsVisibilityChange( Worksheet worksheet, int firstIndex, int lastIndex, bool newHiddenState )
		{
			// find the column blocks in the range whose hidden state is changing
			List<Range> changedRanges = new List<Range>();

			// Column blocks are walked in order. Blocks entirely before the span are skipped, and
			// the walk stops at the first block past it.
			foreach ( WorksheetColumnBlock block in worksheet.ColumnBlocks.Values )
			{
				if ( block.LastColumnIndex < firstIndex )
					continue;

				if ( lastIndex < block.FirstColumnIndex )
					break;

				if ( block.Hidden == newHiddenState )
					continue;

				// Each block is clipped to [firstIndex, lastIndex] so no range extends outside the
				// requested span.
				changedRanges.Add( new Range( System.Math.Max( (int)block.FirstColumnIndex, firstIndex ), System.Math.Min( (int)block.LastColumnIndex, lastIndex ) ) );
			}

			MultiElementVisibilityChange context = new MultiElementVisibilityChange( worksheet, false, firstIndex, lastIndex, changedRanges );
			context.OnBeforeResize();

			return context;		
		}
		#endregion // GetContext

		#endregion //Constructor

		#region Methods

		#region Initialize

		/// <summary>
		/// This must run before any extent or hidden-state query, since those read Worksheet and
		/// IsVertical.
		/// </summary>
		protected void Initialize( Worksheet worksheet, bool isVertical )
		{
			this.Worksheet = worksheet;
			this.IsVertical = isVertical;
		}

		#endregion //Initialize

		#region Close

		/// <summary>
		/// Close runs the after-resize notification. The single-element override also returns the
		/// instance to the reuse slot afterwards.
		/// </summary>
		public virtual void Close()
		{
			this.OnAfterResize();
		}

		#endregion //Close

		#region ConvertNativeExtentToTwips
		public int ConvertNativeExtentToTwips( int extent )
		{
			if (extent == 0)
				return 0;

			// Row extents are already in twips. Column extents are in 256ths of a character and
			// need converting.
			if (IsVertical)
				return extent;

			return (int) MathUtilities.MidpointRoundingAwayFromZero( this.Worksheet.ConvertFromCharacter256thsIntHorizontal( extent, WorksheetColumnWidthUnit.Twip ) );
		}
		#endregion // ConvertNativeExtentToTwips


		#region GetCurrentHiddenState

		/// <summary>
		/// Returns the hidden state the given index.
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public bool GetCurrentHiddenState( int index )
		{
			if ( this.IsVertical )
				return this.Worksheet.IsRowHidden( index );

			// Column indexes are narrowed to short, so they must fit that range.
			return this.Worksheet.IsColumnHidden( (short)index );
		}

		#endregion //GetCurrentHiddenState

		#region GetOriginalHiddenState

		/// <summary>
		/// Returns the original hidden state of the specified element. This is different from Hidden
		/// as it will return the hidden state of the element as if the current resize context is not
		/// in effect.
		/// </summary>
		/// <param name="index">Index to query</param>
		/// <returns>True if the element is hidden, false if it isn't.</returns>
		/// <exception cref="ArgumentOutOfRangeException">Index is less than 0</exception>
		/// <exception cref="ArgumentOutOfRangeException">Index extends beyond the valid max rows/column for the Worksheet</exception>
		public abstract bool GetOriginalHiddenState( int index );

		#endregion //GetOriginalHiddenState

		#region GetCurrentNativeExtent(int)
		/// <summary>
		/// Returns the extent (height in twips for rows, width in 256th's of an character for columns) of the
		/// itemat <paramref name="index"/>.
		/// </summary>
		/// <param name="index">The index of the element for which to locate a native extent.</param>
		/// <param name="treatAllAsVisible">
		/// Optional. True to return the extent of the element as if it is visible.  False to return
		/// the current calculated extent - such as 0 for a hidden element.  <b>Default value</b>: False
		/// </param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">Index is less than 0</exception>
		/// <exception cref="ArgumentOutOfRangeException">Index extends beyond the valid max rows/column for the Worksheet</exception>
		public int GetCurrentNativeExtent( int index, bool treatAllAsVisible = false )
		{
			if ( this.IsVertical )
				return this.Worksheet.GetRowHeightInTwips( index, treatAllAsVisible );

			return this.Worksheet.GetColumnWidthIn256ths( index, treatAllAsVisible );
		}

		#endregion //GetCurrentNativeExtent(int)

		#region GetOriginalNativeExtent(int)
		/// <summary>
		/// Returns the original extent (height in twips for rows, width in 256th's of an character for columns) of the
		/// item at <paramref name="index"/>.
		/// </summary>
		/// <param name="index">The index of the element for which to locate an original native extent.</param>
		/// <param name="treatAllAsVisible">
		/// Optional. True to return the extent of the element as if it is visible.  False to return
		/// the current calculated extent - such as 0 for a hdden element.  <b>Default value</b>: False
		/// </param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">Index is less than 0</exception>
		/// <exception cref="ArgumentOutOfRangeException">Index extends beyond the valid max rows/column for the Worksheet</exception>
		public abstract int GetOriginalNativeExtent( int index, bool treatAllAsVisible = false );

		#endregion //GetNativeExtent

		#region GetCurrentNativeExtent(int,int)
		/// <summary>
		/// Returns the native extent of the range indicated by the <paramref name="firstIndex"/> and <paramref name="lastIndex"/> parameters.
		/// </summary>
		/// <param name="firstIndex"></param>
		/// <param name="lastIndex"></param>
		/// <param name="treatAllAsVisible"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">
		///		<para class="body"><paramref name="firstIndex"/> is less than 0</para>
		///		<para class="body"><paramref name="lastIndex"/> is less than 0</para>
		///	</exception>
		///	<exception cref="ArgumentOutOfRangeException">
		///		<para class="body"><paramref name="firstIndex"/> is grater than the Worksheet's max valid row/column</para>
		///		<para class="body"><paramref name="lastIndex"/> is grater than the Worksheet's max valid row/column</para>
		///	</exception>
		/// <exception cref="ArgumentException"><paramref name="firstIndex"/> is greater than <paramref name="lastIndex"/></exception>
		public int GetCurrentNativeExtent( int firstIndex, int lastIndex, bool treatAllAsVisible = false )
		{
			long fromTop; 
			long toBottom;

			if ( this.IsVertical )
			{
				// The call passes lastIndex + 1 so that the distance covers the last element
				// inclusively.
				this.Worksheet.Rows.GetDistanceToTopOfRows( firstIndex, lastIndex + 1, out fromTop, out toBottom, treatAllAsVisible );
				return (int)( toBottom - fromTop );
			}

			int fromLeft;
			int toRight;
			this.Worksheet.Columns.GetDistanceToLeftOfColumnsIn256ths( firstIndex, lastIndex + 1, out fromLeft, out toRight, treatAllAsVisible );
			
			return toRight - fromLeft;
			
		}

		#endregion //GetCurrentNativeExtent(int,int)

		#region GetOriginalNativeExtent(int,int)
		/// <summary>
		/// Returns the original native extent of the range indicated by the <paramref name="firstIndex"/> and <paramref name="lastIndex"/> parameters.
		/// </summary>
		/// <param name="firstIndex"></param>
		/// <param name="lastIndex"></param>
		/// <returns></returns>
		/// <exception cref="ArgumentOutOfRangeException">
		///		<para class="body"><paramref name="firstIndex"/> is less than 0</para>
		///		<para class="body"><paramref name="lastIndex"/> is less than 0</para>
		///	</exception>
		///	<exception cref="ArgumentOutOfRangeException">
		///		<para class="body"><paramref name="firstIndex"/> is grater than the Worksheet's max valid row/column</para>
		///		<para class="body"><paramref name="lastIndex"/> is grater than the Worksheet's max valid row/column</para>
		///	</exception>
		/// <exception cref="ArgumentException"><paramref name="firstIndex"/> is greater than <paramref name="lastIndex"/></exception>
		public abstract int GetOriginalNativeExtent( int firstIndex, int lastIndex );

		#endregion //GetOriginalNativeExtent(int,int)

		#region OnAfterResize
		internal void OnAfterResize()
		{
			// iterate over the worksheets shapes and comments - notify them of the resize
			// for them to resize themselves
			for ( int i = 0; i < this.Worksheet.Shapes.Count; i++ )
			{
				WorksheetShape shape = this.Worksheet.Shapes[i];
				if (this.IsVertical)
				{
					if (shape.BottomRightCornerCell.RowIndex < this.FirstIndex)
						continue;
				}
				else if (shape.BottomRightCornerCell.ColumnIndex < this.FirstIndex)
					continue;

				// This must pair with the OnBeforeWorksheetElementResize call made when the
				// context was created, using the same FirstIndex filter.
				shape.OnAfterWorksheetElementResize( this );
			}

			foreach ( WorksheetCellComment comment in this.Worksheet.CellOwnedComments.Values )
			{
				if(this.IsVertical)
				{
					if(comment.BottomRightCornerCell.RowIndex < this.FirstIndex)
						continue;
				}
				else if(comment.BottomRightCornerCell.ColumnIndex < this.FirstIndex)
					continue;
				comment.OnAfterWorksheetElementResize( this );
			}
		}
		#endregion // OnAfterResize

		#region OnBeforeResize
		internal void OnBeforeResize()
		{
			// This runs before the resize, while objects can still read their original anchor
			// positions. It uses the same filter as OnAfterResize so that both calls reach the
			// same objects.
			for ( int i = 0; i < this.Worksheet.Shapes.Count; i++ )
			{
				WorksheetShape shape = this.Worksheet.Shapes[i];
				if ( this.IsVertical )
				{
					if (shape.BottomRightCornerCell.RowIndex < this.FirstIndex)
						continue;
				}
				else if (shape.BottomRightCornerCell.ColumnIndex < this.FirstIndex)
					continue;

				shape.OnBeforeWorksheetElementResize();
			}

			foreach ( WorksheetCellComment comment in this.Worksheet.CellOwnedComments.Values )
			{
				if(this.IsVertical)
				{
					if(comment.BottomRightCornerCell.RowIndex < this.FirstIndex)
						continue;
				}
				else if(comment.BottomRightCornerCell.ColumnIndex < this.FirstIndex)
					continue;
				comment.OnBeforeWorksheetElementResize();
			}
		}
		#endregion // OnBeforeResize

		#endregion //Methods

		#region Properties

		#region FirstIndex

		public abstract int FirstIndex { get; }

		#endregion //FirstIndex

		#region LastIndex

		public abstract int LastIndex { get; }

		#endregion //LastIndex

		#region IsVertical

		/// <summary>
		/// Indicates the orientation of the elements being resized.
		/// </summary>
		public bool IsVertical { get; private set; }

		#endregion //IsVertical

		#region Worksheet

		public Worksheet Worksheet { get; private set; }


		#endregion //Worksheet
		#endregion //Properties
	}
}
