// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds: columns,
// their headers, row-layout settings and cells, and the card settings, as far as part 053 calls them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Which rows a column measures when it sizes itself to its contents.</summary>
	public enum ColumnAutoSizeMode { Default, None, VisibleRows, SiblingRowsOnly, AllRowsInBand }

	/// <summary>How cards show their labels.</summary>
	public enum CardStyle { Default, StandardLabels, MergedLabels, VariableHeight }

	/// <summary>How headers are drawn.</summary>
	public enum HeaderStyle { Default, Standard, XPThemed }

	/// <summary>A column of a band: the cell item of the band's row layout.</summary>
	public class UltraGridColumn : KeyedSubObjectBase, ILayoutItem
	{
		private const int DefaultWidth = 100, DefaultHeight = 20, TextPadding = 6;

		internal UltraGridColumn( string key, UltraGridBand band ) : base( key )
		{
			this.Band = band;
			this.Header = new ColumnHeader( this );
			this.RowLayoutColumnInfo = new RowLayoutColumnInfo( this );
		}

		public UltraGridBand Band { get; private set; }
		public Type DataType { get; set; }
		public ColumnHeader Header { get; private set; }
		public RowLayoutColumnInfo RowLayoutColumnInfo { get; private set; }
		public bool Hidden { get; set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }
		internal bool LastItem { get { return this.Band.Columns[this.Band.Columns.Count - 1] == this; } }
		internal int CardCellHeight { get { return this.RowLayoutColumnInfo.PreferredCellSize.Height; } }

		internal ColumnAutoSizeMode AutoSizeModeResolved
		{
			get { return ColumnAutoSizeMode.Default == this.AutoSizeMode ? ColumnAutoSizeMode.VisibleRows : this.AutoSizeMode; }
		}

		Size ILayoutItem.PreferredSize { get { return this.RowLayoutColumnInfo.PreferredCellSize; } }
		Size ILayoutItem.MinimumSize { get { return Size.Empty; } }
		bool ILayoutItem.IsVisible { get { return !this.Hidden; } }

		/// <summary>A card shows the cells of every column that is not hidden.</summary>
		internal bool ShouldCellValueBeDisplayedInCard( UltraGridRow row )
		{
			return !this.Hidden;
		}

		/// <summary>
		/// The width that fits the column's header caption and/or the text of its cells, in the rows given (all the
		/// band's rows when none are given).
		/// </summary>
		internal int PerformAutoResizeHelper( RowsCollection rows, int rowsToMeasure, bool applyWidth, bool includeHeader, bool includeCells )
		{
			Font font = null != this.Band.Layout.Grid ? this.Band.Layout.Grid.Font : Control.DefaultFont;
			int width = 0;
			if ( includeHeader )
				width = TextRenderer.MeasureText( this.Header.Caption, font ).Width;
			if ( includeCells )
			{
				foreach ( UltraGridRow row in null != rows ? rows : this.Band.Layout.Rows )
				{
					object value = row.Cells[this].Value;
					if ( null != value )
						width = Math.Max( width, TextRenderer.MeasureText( value.ToString( ), font ).Width );
				}
			}
			return width > 0 ? width + TextPadding : 0;
		}

		internal static Size DefaultSize { get { return new Size( DefaultWidth, DefaultHeight ); } }
	}

	/// <summary>Where a column's cell and label stand in the band's row layout, and their preferred sizes.</summary>
	public class RowLayoutColumnInfo
	{
		private readonly UltraGridColumn column;
		private Size preferredCellSize = UltraGridColumn.DefaultSize, preferredLabelSize = UltraGridColumn.DefaultSize;

		internal RowLayoutColumnInfo( UltraGridColumn column )
		{
			this.column = column;
			this.SpanX = 1;
		}

		public int OriginX { get; set; }
		public int OriginY { get; set; }
		public int SpanX { get; set; }

		public Size PreferredCellSize
		{
			get { return this.preferredCellSize; }
			set { this.preferredCellSize = value; this.column.Band.DirtyRowLayoutCache( ); }
		}

		public Size PreferredLabelSize
		{
			get { return this.preferredLabelSize; }
			set { this.preferredLabelSize = value; this.column.Band.DirtyRowLayoutCache( ); }
		}

		internal bool ShouldPositionCellElement { get { return !this.column.Hidden; } }
		internal bool ShouldPositionLabelElement { get { return !this.column.Header.Hidden; } }
	}

	/// <summary>A width measured for a column's cell or label, applied once the resize is allowed.</summary>
	internal class RowLayoutColumnInfoWidthHelper
	{
		private readonly bool isCell;
		private readonly RowLayoutColumnInfo info;
		private readonly int width;

		internal RowLayoutColumnInfoWidthHelper( bool isCell, RowLayoutColumnInfo info, int width )
		{
			this.isCell = isCell;
			this.info = info;
			this.width = width;
		}

		internal void ApplyNewWidth( )
		{
			if ( this.isCell )
				this.info.PreferredCellSize = new Size( this.width, this.info.PreferredCellSize.Height );
			else
				this.info.PreferredLabelSize = new Size( this.width, this.info.PreferredLabelSize.Height );
		}
	}

	/// <summary>Base of the column and group headers: the label item of the band's row layout.</summary>
	public abstract class HeaderBase : SubObjectBase, ILayoutItem
	{
		public abstract UltraGridColumn Column { get; }
		public virtual UltraGridGroup Group { get { return null; } }
		public bool IsGroup { get { return null != this.Group; } }
		public bool Hidden { get; set; }
		public abstract string Caption { get; }
		internal abstract bool LastItem { get; }
		public abstract Size PreferredSize { get; }
		Size ILayoutItem.MinimumSize { get { return Size.Empty; } }
		bool ILayoutItem.IsVisible { get { return !this.Hidden; } }
	}

	/// <summary>The header of a column.</summary>
	public class ColumnHeader : HeaderBase
	{
		private readonly UltraGridColumn column;

		internal ColumnHeader( UltraGridColumn column ) { this.column = column; }

		public override UltraGridColumn Column { get { return this.column; } }
		public override string Caption { get { return this.column.Key; } }
		internal override bool LastItem { get { return this.column.LastItem; } }
		public override Size PreferredSize { get { return this.column.RowLayoutColumnInfo.PreferredLabelSize; } }
	}

	/// <summary>A group of columns under one header.</summary>
	public class UltraGridGroup
	{
		private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>( );

		public IList<UltraGridColumn> Columns { get { return this.columns; } }
		internal IEnumerable<UltraGridColumn> ColumnsResolved { get { return this.columns; } }
	}

	/// <summary>The cell of a row in a column.</summary>
	public class UltraGridCell : ISelectableItem
	{
		internal UltraGridCell( UltraGridRow row, UltraGridColumn column )
		{
			this.Row = row;
			this.Column = column;
		}

		public UltraGridRow Row { get; private set; }
		public UltraGridColumn Column { get; private set; }
		public object Value { get; set; }
		public bool IsInEditMode { get; internal set; }
		public bool IsSelected { get; set; }
		public bool IsSelectable { get { return true; } }
		public bool IsDraggable { get { return false; } }
		public bool IsTabStop { get { return true; } }

		public void ExitEditMode( ) { this.IsInEditMode = false; }
	}

	/// <summary>The cells of a row.</summary>
	public class CellsCollection
	{
		private readonly UltraGridRow row;
		private readonly Dictionary<UltraGridColumn, UltraGridCell> cells = new Dictionary<UltraGridColumn, UltraGridCell>( );

		internal CellsCollection( UltraGridRow row ) { this.row = row; }

		public UltraGridCell this[UltraGridColumn column]
		{
			get
			{
				UltraGridCell cell;
				if ( !this.cells.TryGetValue( column, out cell ) )
					this.cells[column] = cell = new UltraGridCell( this.row, column );
				return cell;
			}
		}
	}

	/// <summary>How a band shows its rows as cards.</summary>
	public class UltraGridCardSettings
	{
		public int LabelWidth { get; set; } = 100;
		public bool AllowLabelSizing { get; set; } = true;
		public bool ShowCaption { get; set; } = true;
		public CardStyle Style { get; set; }
		public int CardSpacing { get; set; } = 5;
		internal CardStyle StyleResolved { get { return CardStyle.Default == this.Style ? CardStyle.MergedLabels : this.Style; } }
	}
}
