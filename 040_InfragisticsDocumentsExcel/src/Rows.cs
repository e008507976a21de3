using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// What rows and columns share: their worksheet, index and hidden state. A change of size or
	/// visibility runs inside a resize context, so shapes and comments keep their place.
	/// </summary>
	public abstract class RowColumnBase
	{
		private bool _hidden;

		internal RowColumnBase( Worksheet worksheet, int index )
		{
			this.Worksheet = worksheet;
			this.Index = index;
		}

		public Worksheet Worksheet { get; private set; }

		public int Index { get; private set; }

		public bool Hidden
		{
			get { return _hidden; }
			set
			{
				if ( _hidden == value )
					return;

				WorksheetElementResizeContext context = WorksheetElementResizeContext.Create( this );
				_hidden = value;
				this.OnHiddenChanged( value );
				context.Close();
			}
		}

		internal bool HiddenInternal
		{
			set { _hidden = value; }
		}

		internal virtual void OnHiddenChanged( bool hidden )
		{
		}
	}

	/// <summary>
	/// A row: its height (twips, -1 for the default), cell values and cell formats.
	/// </summary>
	public class WorksheetRow : RowColumnBase
	{
		private readonly Dictionary<short, object> _values = new Dictionary<short, object>();
		private readonly Dictionary<short, WorksheetCellFormat> _formats = new Dictionary<short, WorksheetCellFormat>();
		private int _height = -1;

		internal WorksheetRow( Worksheet worksheet, int index )
			: base( worksheet, index )
		{
			this.Cells = new WorksheetCellCollection( this );
		}

		public WorksheetCellCollection Cells { get; private set; }

		public int Height
		{
			get { return _height; }
			set
			{
				if ( _height == value )
					return;

				WorksheetElementResizeContext context = WorksheetElementResizeContext.Create( this );
				_height = value;
				context.Close();
			}
		}

		internal object GetCellValueRaw( short columnIndex )
		{
			object value;
			_values.TryGetValue( columnIndex, out value );
			return value;
		}

		internal void SetCellValue( short columnIndex, object value )
		{
			if ( value == null )
				_values.Remove( columnIndex );
			else
				_values[columnIndex] = value;
		}

		internal WorksheetCellFormat GetCellFormatInternal( short columnIndex )
		{
			WorksheetCellFormat format;
			if ( !_formats.TryGetValue( columnIndex, out format ) )
			{
				format = new WorksheetCellFormat { Style = this.Worksheet.Workbook.Styles.NormalStyle };
				_formats.Add( columnIndex, format );
			}
			return format;
		}
	}

	/// <summary>
	/// The rows of a worksheet; a row is made when first asked for.
	/// </summary>
	public sealed class RowCollection
	{
		private readonly Worksheet _worksheet;
		private readonly SortedList<int, WorksheetRow> _rows = new SortedList<int, WorksheetRow>();

		internal RowCollection( Worksheet worksheet )
		{
			_worksheet = worksheet;
		}

		public WorksheetRow this[int index]
		{
			get
			{
				if ( index < 0 || Worksheet.MaxRowIndex < index )
					throw Utilities.CreateArgumentOutOfRangeException( "index", index, Utilities.GetString( "LE_ArgumentOutOfRangeException_CollectionIndex" ) );

				WorksheetRow row;
				if ( !_rows.TryGetValue( index, out row ) )
				{
					row = new WorksheetRow( _worksheet, index );
					row.HiddenInternal = _worksheet.DefaultRowHidden;
					_rows.Add( index, row );
				}
				return row;
			}
		}

		internal WorksheetRow GetIfCreated( int index )
		{
			WorksheetRow row;
			_rows.TryGetValue( index, out row );
			return row;
		}

		/// <summary>
		/// The rows made so far between the two indexes (both included), in order.
		/// </summary>
		internal IEnumerable<WorksheetRow> GetItemsInRange( int firstIndex, int lastIndex )
		{
			return _rows.Values.Where( r => firstIndex <= r.Index && r.Index <= lastIndex ).ToList();
		}

		/// <summary>
		/// The distances in twips from the top of the sheet to the tops of two rows.
		/// </summary>
		internal void GetDistanceToTopOfRows( int firstIndex, int secondIndex, out long fromTop, out long toBottom, bool treatAllAsVisible = false )
		{
			fromTop = this.GetDistanceToTop( firstIndex, treatAllAsVisible );
			toBottom = this.GetDistanceToTop( secondIndex, treatAllAsVisible );
		}

		private long GetDistanceToTop( int index, bool treatAllAsVisible )
		{
			long defaultHeight = treatAllAsVisible || !_worksheet.DefaultRowHidden ? _worksheet.DefaultRowHeight : 0;
			long distance = index * defaultHeight;
			foreach ( WorksheetRow row in _rows.Values )
			{
				if ( row.Index >= index )
					break;
				distance += _worksheet.GetRowHeightInTwips( row.Index, treatAllAsVisible ) - defaultHeight;
			}
			return distance;
		}
	}

	/// <summary>
	/// A column: its width (256ths of a character, -1 for the default) and hidden state, kept in
	/// the worksheet's column block for it.
	/// </summary>
	public class WorksheetColumn : RowColumnBase
	{
		internal WorksheetColumn( Worksheet worksheet, int index )
			: base( worksheet, index )
		{
		}

		public int Width
		{
			get { return this.Block.Width; }
			set
			{
				if ( this.Block.Width == value )
					return;

				WorksheetElementResizeContext context = WorksheetElementResizeContext.Create( this );
				this.Block.Width = value;
				context.Close();
			}
		}

		internal override void OnHiddenChanged( bool hidden )
		{
			this.Block.Hidden = hidden;
		}

		private WorksheetColumnBlock Block
		{
			get
			{
				WorksheetColumnBlock block;
				if ( !this.Worksheet.ColumnBlocks.TryGetValue( (short)this.Index, out block ) )
				{
					block = new WorksheetColumnBlock( (short)this.Index, (short)this.Index );
					this.Worksheet.ColumnBlocks.Add( (short)this.Index, block );
				}
				return block;
			}
		}
	}

	/// <summary>
	/// A run of columns that share a width and hidden state.
	/// </summary>
	internal sealed class WorksheetColumnBlock
	{
		public WorksheetColumnBlock( short firstColumnIndex, short lastColumnIndex )
		{
			this.FirstColumnIndex = firstColumnIndex;
			this.LastColumnIndex = lastColumnIndex;
			this.Width = -1;
		}

		public short FirstColumnIndex { get; private set; }

		public short LastColumnIndex { get; private set; }

		public int Width { get; set; }

		public bool Hidden { get; set; }
	}

	/// <summary>
	/// The columns of a worksheet.
	/// </summary>
	public sealed class ColumnCollection
	{
		private readonly Worksheet _worksheet;
		private readonly Dictionary<int, WorksheetColumn> _columns = new Dictionary<int, WorksheetColumn>();

		internal ColumnCollection( Worksheet worksheet )
		{
			_worksheet = worksheet;
		}

		public WorksheetColumn this[int index]
		{
			get
			{
				if ( index < 0 || Worksheet.MaxColumnIndex < index )
					throw Utilities.CreateArgumentOutOfRangeException( "index", index, Utilities.GetString( "LE_ArgumentOutOfRangeException_CollectionIndex" ) );

				WorksheetColumn column;
				if ( !_columns.TryGetValue( index, out column ) )
				{
					column = new WorksheetColumn( _worksheet, index );
					_columns.Add( index, column );
				}
				return column;
			}
		}

		/// <summary>
		/// The distances in 256ths of a character from the left of the sheet to the lefts of two columns.
		/// </summary>
		internal void GetDistanceToLeftOfColumnsIn256ths( int firstIndex, int secondIndex, out int fromLeft, out int toRight, bool treatAllAsVisible = false )
		{
			fromLeft = this.GetDistanceToLeft( firstIndex, treatAllAsVisible );
			toRight = this.GetDistanceToLeft( secondIndex, treatAllAsVisible );
		}

		private int GetDistanceToLeft( int index, bool treatAllAsVisible )
		{
			int distance = index * _worksheet.DefaultColumnWidth;
			foreach ( WorksheetColumnBlock block in _worksheet.ColumnBlocks.Values )
			{
				if ( block.FirstColumnIndex >= index )
					break;
				distance += _worksheet.GetColumnWidthIn256ths( block.FirstColumnIndex, treatAllAsVisible ) - _worksheet.DefaultColumnWidth;
			}
			return distance;
		}
	}
}
