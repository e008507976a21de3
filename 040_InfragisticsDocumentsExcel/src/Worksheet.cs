using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A worksheet of a workbook: rows, columns, cells, hyperlinks, shapes and comments. Row
	/// heights are in twips, column widths in 256ths of a character.
	/// </summary>
	public class Worksheet
	{
		internal const int MaxRowIndex = 1048575;
		internal const int MaxColumnIndex = 16383;

		private static readonly Regex A1Address = new Regex( @"^\$?([A-Za-z]{1,3})\$?(\d{1,7})$" );
		private static readonly Regex R1C1Address = new Regex( @"^[Rr](\d{1,7})[Cc](\d{1,5})$" );

		private WorksheetHyperlinkCollection _hyperlinks;
		private bool _defaultRowHidden;

		internal Worksheet( Workbook workbook, string name )
		{
			this.Workbook = workbook;
			this.Name = name;
			this.Rows = new RowCollection( this );
			this.Columns = new ColumnCollection( this );
			this.Shapes = new WorksheetShapeCollection( this );
			this.CellOwnedComments = new Dictionary<WorksheetCell, WorksheetCellComment>();
			this.ColumnBlocks = new SortedList<short, WorksheetColumnBlock>();
			this.DefaultRowHeight = 300;
			this.DefaultColumnWidth = 2304;
		}

		public Workbook Workbook { get; private set; }

		public string Name { get; private set; }

		public RowCollection Rows { get; private set; }

		public ColumnCollection Columns { get; private set; }

		public WorksheetShapeCollection Shapes { get; private set; }

		public WorksheetHyperlinkCollection Hyperlinks
		{
			get
			{
				if ( _hyperlinks == null )
					_hyperlinks = new WorksheetHyperlinkCollection( this );
				return _hyperlinks;
			}
		}

		/// <summary>Height of a row that has none of its own, in twips.</summary>
		public int DefaultRowHeight { get; set; }

		/// <summary>Width of a column that has none of its own, in 256ths of a character.</summary>
		public int DefaultColumnWidth { get; set; }

		/// <summary>
		/// Whether rows that have no hidden state of their own are hidden; a change runs in a
		/// resize context over those rows.
		/// </summary>
		public bool DefaultRowHidden
		{
			get { return _defaultRowHidden; }
			set
			{
				if ( _defaultRowHidden == value )
					return;

				WorksheetElementResizeContext context = WorksheetElementResizeContext.CreateForMultiRowsVisibilityChange( this, 0, MaxRowIndex, null, true );
				_defaultRowHidden = value;
				context.Close();
			}
		}

		internal Dictionary<WorksheetCell, WorksheetCellComment> CellOwnedComments { get; private set; }

		/// <summary>Columns with their own width or hidden state, keyed by first column.</summary>
		internal SortedList<short, WorksheetColumnBlock> ColumnBlocks { get; private set; }

		internal CellReferenceMode CellReferenceMode
		{
			get { return this.Workbook.CellReferenceMode; }
		}

		/// <summary>
		/// Gets the region at an address in A1 ("A3:B6", "$B$2") or R1C1 ("R2C3:R5C4") style.
		/// </summary>
		public WorksheetRegion GetRegion( string address )
		{
			Infragistics.Documents.Core.Utilities.VerifyNotNull( address, "address" );

			string[] corners = address.Split( ':' );
			if ( corners.Length > 2 )
				throw InvalidAddress( address );

			int firstRow, firstColumn, lastRow, lastColumn;
			if ( !TryParseCell( corners[0], out firstRow, out firstColumn ) )
				throw InvalidAddress( address );

			lastRow = firstRow;
			lastColumn = firstColumn;
			if ( corners.Length == 2 && !TryParseCell( corners[1], out lastRow, out lastColumn ) )
				throw InvalidAddress( address );

			return new WorksheetRegion( this, Math.Min( firstRow, lastRow ), Math.Min( firstColumn, lastColumn ), Math.Max( firstRow, lastRow ), Math.Max( firstColumn, lastColumn ) );
		}

		/// <summary>
		/// Gets the cell at an address in A1 or R1C1 style.
		/// </summary>
		public WorksheetCell GetCell( string address )
		{
			WorksheetRegion region = this.GetRegion( address );
			if ( !region.IsSingleCell )
				throw InvalidAddress( address );

			return region.TopRow.Cells[region.FirstColumn];
		}

		internal bool IsRowHidden( int index )
		{
			WorksheetRow row = this.Rows.GetIfCreated( index );
			return row != null ? row.Hidden : this.DefaultRowHidden;
		}

		internal bool IsColumnHidden( short index )
		{
			WorksheetColumnBlock block;
			return this.ColumnBlocks.TryGetValue( index, out block ) && block.Hidden;
		}

		internal int GetRowHeightInTwips( int index, bool treatAllAsVisible = false )
		{
			if ( !treatAllAsVisible && this.IsRowHidden( index ) )
				return 0;

			WorksheetRow row = this.Rows.GetIfCreated( index );
			return row != null && row.Height >= 0 ? row.Height : this.DefaultRowHeight;
		}

		internal int GetColumnWidthIn256ths( int index, bool treatAllAsVisible = false )
		{
			WorksheetColumnBlock block;
			if ( !this.ColumnBlocks.TryGetValue( (short)index, out block ) )
				return this.DefaultColumnWidth;

			if ( !treatAllAsVisible && block.Hidden )
				return 0;

			return block.Width >= 0 ? block.Width : this.DefaultColumnWidth;
		}

		/// <summary>
		/// Converts a width in 256ths of a character to another unit, with the default font's digit
		/// 7 pixels wide at 96 dpi (15 twips a pixel).
		/// </summary>
		internal double ConvertFromCharacter256thsIntHorizontal( int extent, WorksheetColumnWidthUnit units )
		{
			double pixels = extent * 7 / 256.0;
			switch ( units )
			{
				case WorksheetColumnWidthUnit.Twip:
					return pixels * 15;
				case WorksheetColumnWidthUnit.Pixel:
					return pixels;
				case WorksheetColumnWidthUnit.Character:
					return extent / 256.0;
				default:
					return extent;
			}
		}

		private static bool TryParseCell( string text, out int row, out int column )
		{
			row = column = -1;
			int bang = text.LastIndexOf( '!' );
			if ( bang >= 0 )
				text = text.Substring( bang + 1 );

			Match match = A1Address.Match( text );
			if ( match.Success )
			{
				column = 0;
				foreach ( char letter in match.Groups[1].Value.ToUpperInvariant() )
					column = column * 26 + ( letter - 'A' + 1 );
				column--;
				row = int.Parse( match.Groups[2].Value ) - 1;
			}
			else
			{
				match = R1C1Address.Match( text );
				if ( !match.Success )
					return false;
				row = int.Parse( match.Groups[1].Value ) - 1;
				column = int.Parse( match.Groups[2].Value ) - 1;
			}

			return 0 <= row && row <= MaxRowIndex && 0 <= column && column <= MaxColumnIndex;
		}

		private static ArgumentException InvalidAddress( string address )
		{
			return new ArgumentException( Utilities.GetString( "LE_ArgumentException_InvalidAddress", address ), "address" );
		}

		/// <summary>
		/// Writes a cell or region address in the given mode; in A1 a column or row that is not
		/// relative gets a $.
		/// </summary>
		internal string GetAddress( int firstRow, int firstColumn, int lastRow, int lastColumn, CellReferenceMode mode, bool includeWorksheetName, bool useRelativeColumn, bool useRelativeRow )
		{
			string address = GetCellAddress( firstRow, firstColumn, mode, useRelativeColumn, useRelativeRow );
			if ( firstRow != lastRow || firstColumn != lastColumn )
				address += ":" + GetCellAddress( lastRow, lastColumn, mode, useRelativeColumn, useRelativeRow );

			if ( !includeWorksheetName )
				return address;

			string name = Regex.IsMatch( this.Name, @"^\w+$" ) ? this.Name : "'" + this.Name.Replace( "'", "''" ) + "'";
			return name + "!" + address;
		}

		private static string GetCellAddress( int row, int column, CellReferenceMode mode, bool useRelativeColumn, bool useRelativeRow )
		{
			if ( mode == CellReferenceMode.R1C1 )
				return "R" + ( row + 1 ) + "C" + ( column + 1 );

			string letters = string.Empty;
			for ( int c = column + 1; c > 0; c = ( c - 1 ) / 26 )
				letters = (char)( 'A' + ( c - 1 ) % 26 ) + letters;

			return ( useRelativeColumn ? "" : "$" ) + letters + ( useRelativeRow ? "" : "$" ) + ( row + 1 );
		}
	}

	/// <summary>
	/// Units a column width can be given in.
	/// </summary>
	public enum WorksheetColumnWidthUnit
	{
		Character256th,
		Character,
		Pixel,
		Twip
	}
}
