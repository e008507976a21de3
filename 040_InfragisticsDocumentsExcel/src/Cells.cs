/*
 * Models the cells of one worksheet row and the rectangular regions built from them. A row's
 * WorksheetCellCollection hands out WorksheetCell objects on demand and keeps them, so later
 * lookups of the same column return the same instance. A cell stores only its row and column. Its
 * value and format are read and written through the row, and its address text comes from the
 * worksheet. Regions carry a worksheet and inclusive first and last row and column bounds, and
 * write their address the same way.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The cells of a row by column index; a cell is made when first asked for.
	/// </summary>
	public sealed class WorksheetCellCollection
	{
		private readonly WorksheetRow _row;
		/// <summary>
		/// Keyed by column index and holds only the cells that were asked for, so a row with one
		/// used column keeps one entry.
		/// </summary>
		private readonly Dictionary<int, WorksheetCell> _cells = new Dictionary<int, WorksheetCell>();

		internal WorksheetCellCollection( WorksheetRow row )
		{
			_row = row;
		}

		public WorksheetCell this[int index]
		{
			get
			{
				// Accepts 0 through Worksheet.MaxColumnIndex inclusive; any other index throws
				// before a cell is created, so no out-of-range key is ever cached.
				if ( index < 0 || Worksheet.MaxColumnIndex < index )
					throw Utilities.CreateArgumentOutOfRangeException( "index", index, Utilities.GetString( "LE_ArgumentOutOfRangeException_CollectionIndex" ) );

				WorksheetCell cell;
				if ( !_cells.TryGetValue( index, out cell ) )
				{
					// The checked index is narrowed to short for the cell's column.
					cell = new WorksheetCell( _row, (short)index );
					_cells.Add( index, cell );
				}
				return cell;
			}
		}
	}

	/// <summary>
	/// A cell of a worksheet.
	/// </summary>
	public sealed class WorksheetCell
	{
		private readonly WorksheetRow _row;
		private readonly short _columnIndex;

		internal WorksheetCell( WorksheetRow row, short columnIndex )
		{
			_row = row;
			_columnIndex = columnIndex;
		}

		public Worksheet Worksheet
		{
			get { return _row.Worksheet; }
		}

		public int RowIndex
		{
			get { return _row.Index; }
		}

		public int ColumnIndex
		{
			get { return _columnIndex; }
		}

		/// <summary>
		/// The cell holds no value itself; get and set go to the row under this column, so every
		/// cell object for the same position sees the same value.
		/// </summary>
		public object Value
		{
			get { return _row.GetCellValueRaw( _columnIndex ); }
			set { _row.SetCellValue( _columnIndex, value ); }
		}

		public WorksheetCellFormat CellFormat
		{
			get { return _row.GetCellFormatInternal( _columnIndex ); }
		}

		/// <summary>
		/// Builds a new one-cell region on each call, with this row and column as both its first
		/// and its last bounds.
		/// </summary>
		internal WorksheetRegion GetCachedRegion()
		{
			return new WorksheetRegion( this.Worksheet, this.RowIndex, _columnIndex, this.RowIndex, _columnIndex );
		}

		public override string ToString()
		{
			// Uses the worksheet's reference mode, leaves out the sheet name, and writes the row
			// and column as relative.
			return this.ToString( this.Worksheet.CellReferenceMode, false, true, true );
		}

		public string ToString( CellReferenceMode cellReferenceMode, bool includeWorksheetName, bool useRelativeColumn, bool useRelativeRow )
		{
			return this.Worksheet.GetAddress( this.RowIndex, _columnIndex, this.RowIndex, _columnIndex, cellReferenceMode, includeWorksheetName, useRelativeColumn, useRelativeRow );
		}
	}

	/// <summary>
	/// A rectangle of cells of a worksheet.
	/// </summary>
	public sealed class WorksheetRegion
	{
		/// <summary>
		/// The bounds are stored as given, with no ordering or range checks; only the worksheet is
		/// checked for null.
		/// </summary>
		public WorksheetRegion( Worksheet worksheet, int firstRow, int firstColumn, int lastRow, int lastColumn )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( worksheet, "worksheet" );

			this.Worksheet = worksheet;
			this.FirstRow = firstRow;
			this.FirstColumn = firstColumn;
			this.LastRow = lastRow;
			this.LastColumn = lastColumn;
		}

		public Worksheet Worksheet { get; private set; }

		public int FirstRow { get; private set; }

		public int FirstColumn { get; private set; }

		public int LastRow { get; private set; }

		public int LastColumn { get; private set; }

		/// <summary>
		/// Narrows FirstColumn to short, the same type as the column index WorksheetCell keeps.
		/// </summary>
		internal short FirstColumnInternal
		{
			get { return (short)this.FirstColumn; }
		}

		internal short LastColumnInternal
		{
			get { return (short)this.LastColumn; }
		}

		internal bool IsSingleCell
		{
			// True when both the row bounds and the column bounds meet, e.g. a region from row 3,
			// column 2 to row 3, column 2.
			get { return this.FirstRow == this.LastRow && this.FirstColumn == this.LastColumn; }
		}

		internal WorksheetRow TopRow
		{
			// Reads the row at FirstRow from the worksheet's rows.
			get { return this.Worksheet.Rows[this.FirstRow]; }
		}

		public override string ToString()
		{
			return this.ToString( this.Worksheet.CellReferenceMode, false, true, true );
		}

		public string ToString( CellReferenceMode cellReferenceMode, bool includeWorksheetName, bool useRelativeColumn, bool useRelativeRow )
		{
			return this.Worksheet.GetAddress( this.FirstRow, this.FirstColumn, this.LastRow, this.LastColumn, cellReferenceMode, includeWorksheetName, useRelativeColumn, useRelativeRow );
		}
	}

	/// <summary>
	/// Tells the kinds of value a cell holds.
	/// </summary>
	internal static class WorksheetCellBlock
	{
		/// <summary>
		/// Only a string counts; null and every other type give false.
		/// </summary>
		public static bool IsStringValue( object value )
		{
			return value is string;
		}
	}
}
