using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region RectDelegate

	/// <summary>
	/// Draws (or erases, by inverting again) a rectangle of a resize preview.
	/// </summary>
	internal delegate void RectDelegate( Rectangle rect );

	#endregion // RectDelegate

	#region VisibleDay

	/// <summary>
	/// A date the <see cref="UltraDayView"/> shows as a column, with the text its header displays instead of the date.
	/// </summary>
	public class VisibleDay : SubObjectBase, ISelectableItem
	{
		private DateTime date;
		private string text = string.Empty;
		private UltraDayView dayView = null;

		internal VisibleDay( DateTime date )
		{
			this.date = date.Date;
		}

		/// <summary>The date of the day.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>The text the day's header displays; the formatted date when it is empty.</summary>
		[DefaultValue( "" )]
		public string Text
		{
			get { return this.text; }
			set
			{
				if ( this.text == value )
					return;

				this.text = value;
				this.NotifyPropChange( PropertyIds.VisibleDays );
			}
		}

		public override string ToString()
		{
			return this.date.ToShortDateString();
		}

		/// <summary>The day view whose visible days hold this day (set when it is added).</summary>
		internal UltraDayView DayView
		{
			get { return this.dayView; }
			set { this.dayView = value; }
		}

		/// <summary>True when the day view's selected days hold this date.</summary>
		bool ISelectableItem.IsSelected
		{
			get { return this.dayView != null && this.dayView.SelectedVisibleDays.IndexOf( this.date ) >= 0; }
		}

		bool ISelectableItem.IsSelectable { get { return true; } }

		bool ISelectableItem.IsDraggable { get { return false; } }

		bool ISelectableItem.IsTabStop { get { return true; } }
	}

	#endregion // VisibleDay

	#region VisibleDaysCollection

	/// <summary>
	/// The days an <see cref="UltraDayView"/> shows (<see cref="UltraDayView.VisibleDays"/>) or has
	/// selected (<see cref="UltraDayView.SelectedVisibleDays"/>), in the order they were added.
	/// </summary>
	public class VisibleDaysCollection : SubObjectsCollectionBase
	{
		private UltraDayView dayView;

		internal VisibleDaysCollection( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		/// <summary>The day view the days belong to.</summary>
		[Browsable( false )]
		public UltraDayView DayView { get { return this.dayView; } }

		public override bool IsReadOnly { get { return false; } }

		/// <summary>Returns the visible day at the index.</summary>
		public VisibleDay this[int index] { get { return (VisibleDay)this.GetItem( index ); } }

		/// <summary>Returns the visible day of the date, or null when the collection does not hold it.</summary>
		public VisibleDay this[DateTime date]
		{
			get
			{
				int index = this.IndexOf( date );
				return index >= 0 ? this[index] : null;
			}
		}

		/// <summary>The first day of the collection, or null when it is empty.</summary>
		public VisibleDay FirstVisibleDay { get { return this.Count > 0 ? this[0] : null; } }

		/// <summary>The last day of the collection, or null when it is empty.</summary>
		public VisibleDay LastVisibleDay { get { return this.Count > 0 ? this[this.Count - 1] : null; } }

		/// <summary>Adds the date and returns its visible day.</summary>
		public VisibleDay Add( DateTime date )
		{
			return this.Add( new VisibleDay( date ) );
		}

		/// <summary>Adds the day's date and returns its visible day.</summary>
		public VisibleDay Add( Day day )
		{
			return this.Add( day.Date );
		}

		/// <summary>Adds the visible day, unless the collection holds it already, and returns it.</summary>
		public VisibleDay Add( VisibleDay visibleDay )
		{
			if ( visibleDay == null )
				throw new ArgumentNullException( "visibleDay" );

			if ( this.List.Contains( visibleDay ) )
				return visibleDay;

			this.InternalAdd( visibleDay );
			if ( visibleDay.DayView == null )
				visibleDay.DayView = this.dayView;
			visibleDay.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( PropertyIds.VisibleDays );
			return visibleDay;
		}

		/// <summary>Removes every day.</summary>
		public void Clear()
		{
			foreach ( VisibleDay visibleDay in this.List )
				visibleDay.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			this.InternalClear();
			this.NotifyPropChange( PropertyIds.VisibleDays );
		}

		/// <summary>Returns the index of the day of the date, or -1.</summary>
		public int IndexOf( DateTime date )
		{
			date = date.Date;
			for ( int i = 0; i < this.Count; i++ )
			{
				if ( this[i].Date == date )
					return i;
			}

			return -1;
		}

		/// <summary>Returns the index of the visible day, or -1.</summary>
		public int GetIndexOf( VisibleDay visibleDay )
		{
			return visibleDay == null ? -1 : this.List.IndexOf( visibleDay );
		}

		/// <summary>True when the collection holds a day of the date.</summary>
		public bool Exists( DateTime date )
		{
			return this.IndexOf( date ) >= 0;
		}

		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.VisibleDays, propChange );
		}

		/// <summary>Returns an enumerator over the days.</summary>
		public new VisibleDayEnumerator GetEnumerator()
		{
			return new VisibleDayEnumerator( this );
		}
	}

	#endregion // VisibleDaysCollection
}

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// Where a day of the week view stands in its cell: a whole cell, or one half of a cell that two
	/// days (Saturday and Sunday) share.
	/// </summary>
	public enum DaySizeAndPositionInfo
	{
		Normal,
		TopHalfOfRow,
		BottomHalfOfRow,
	}
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// The state of an owner row resize of the timeline view: the preview lines drawn (inverted) so
	/// far and the number of owners in view they stand for.
	/// </summary>
	internal class _OwnerResizeInfo
	{
		private List<Rectangle> invertedRects = new List<Rectangle>();
		private bool inProgress;

		internal int? LastOwnersInView;

		internal List<Rectangle> InvertedRects { get { return this.invertedRects; } }

		internal bool InProgress { get { return this.inProgress; } }

		internal void Start( RectDelegate invertRectImpl )
		{
			this.InvertRects( invertRectImpl, true );
			this.LastOwnersInView = null;
			this.inProgress = true;
		}

		/// <summary>
		/// Inverts the preview lines (drawing them, or erasing lines drawn before); with
		/// <paramref name="clear"/> the lines are forgotten afterwards.
		/// </summary>
		internal void InvertRects( RectDelegate invertRectImpl, bool clear )
		{
			if ( invertRectImpl != null )
			{
				foreach ( Rectangle rect in this.invertedRects )
					invertRectImpl( rect );
			}

			if ( clear )
				this.invertedRects.Clear();
		}

		internal void End( RectDelegate invertRectImpl )
		{
			if ( !this.inProgress )
				return;

			this.InvertRects( invertRectImpl, true );
			this.inProgress = false;
		}
	}
}
