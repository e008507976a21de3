// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds: the half
// of UltraGridBand that part 053 does not hold (its collections, overrides, row-layout managers and the resolved
// values its code reads), as far as 053 calls it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Infragistics.Win.Layout;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>How the labels of a row layout are placed.</summary>
	public enum RowLayoutLabelStyle { WithCellData, Separate }

	public partial class UltraGridBand : Infragistics.Shared.KeyedSubObjectBase
	{
		private UltraGridLayout layout;
		private UltraGridOverride overrideObj;
		private UltraGridCardSettings cardSettings;
		private readonly List<SummarySettings> summaries = new List<SummarySettings>( );
		private readonly ColumnsCollection columns;
		private bool dontVerifyRowLayoutCache;
		private bool rowLayoutCacheDirty = true;
		private int mergedCellVersion;
		private string specialRowPromptField;
		private string lastKey, cachedCalcReferenceName, cachedNormalizedCalcReferenceName;
		private BandReference calcReference;
		private System.Windows.Forms.AccessibleObject colHeadersAccessibilityObject;
		private LayoutContainerCellArea layoutContainerCellArea;
		private LayoutContainerHeaderArea layoutContainerHeaderArea;
		private LayoutContainerCardCellArea layoutContainerCardCellArea;
		private LayoutContainerCardLabelArea layoutContainerCardLabelArea;
		private LayoutContainerCalcSize layoutContainerCalcSize;
		private readonly GridBagLayoutManager rowLayoutManager = CreateGridBagLayoutManager( );
		private readonly GridBagLayoutManager headerLayoutManager = CreateGridBagLayoutManager( );
		private GridBagLayoutItemDimensionsCollection layoutItemDimensionsCellArea, layoutItemDimensionsHeaderArea;

		internal UltraGridBand( string key, UltraGridLayout layout ) : base( key )
		{
			this.layout = layout;
			this.columns = new ColumnsCollection( this );
		}

		public UltraGridLayout Layout { get { return this.layout; } }
		public ColumnsCollection Columns { get { return this.columns; } }
		public IList<SummarySettings> Summaries { get { return this.summaries; } }
		public int Index { get { return this.layout.Bands.IndexOf( this ); } }
		internal bool IsRootBand { get { return 0 == this.Index; } }

		public SummarySettings AddSummary( string key )
		{
			SummarySettings summary = new SummarySettings( this, key );
			this.summaries.Add( summary );
			return summary;
		}

		public UltraGridColumn AddColumn( string key, Type dataType )
		{
			return this.columns.Add( key, dataType );
		}

		public bool HasOverride { get { return null != this.overrideObj; } }

		public UltraGridOverride Override
		{
			get
			{
				if ( null == this.overrideObj )
					this.overrideObj = new UltraGridOverride( );
				return this.overrideObj;
			}
		}

		public UltraGridCardSettings CardSettings
		{
			get
			{
				if ( null == this.cardSettings )
					this.cardSettings = new UltraGridCardSettings( );
				return this.cardSettings;
			}
		}

		public bool Hidden { get; set; }
		internal bool HiddenResolved { get { return this.Hidden; } }
		public bool CardView { get; set; }
		public bool ColHeadersVisible { get; set; } = true;
		internal bool HeaderVisible { get { return this.ColHeadersVisible && !this.CardView; } }
		public bool UseRowLayout { get; set; }
		internal bool UseRowLayoutResolved { get { return this.UseRowLayout; } }
		public RowLayoutLabelStyle RowLayoutLabelStyle { get; set; }
		internal bool AreColumnHeadersInSeparateLayoutArea { get { return RowLayoutLabelStyle.Separate == this.RowLayoutLabelStyle; } }

		internal int RowSpacingAfterDefault { get { return 0; } }
		internal int RowSpacingBeforeDefault { get { return 0; } }
		internal int CardSpacingVertical { get { return this.CardSettings.CardSpacing; } }
		internal int CardSpacingHorizontal { get { return this.CardSettings.CardSpacing; } }

		private UIElementBorderStyle ResolveBorderStyle( Func<UltraGridOverride, UIElementBorderStyle> get, UIElementBorderStyle fallback )
		{
			UIElementBorderStyle style = this.HasOverride ? get( this.overrideObj ) : UIElementBorderStyle.Default;
			if ( UIElementBorderStyle.Default == style && this.layout.HasOverride )
				style = get( this.layout.Override );
			return UIElementBorderStyle.Default == style ? fallback : style;
		}

		internal UIElementBorderStyle BorderStyleRowResolved { get { return this.ResolveBorderStyle( o => o.BorderStyleRow, UIElementBorderStyle.Solid ); } }
		internal UIElementBorderStyle BorderStyleCellResolved { get { return this.ResolveBorderStyle( o => o.BorderStyleCell, UIElementBorderStyle.Solid ); } }
		internal UIElementBorderStyle BorderStyleRowSelectorResolved { get { return this.BorderStyleRowResolved; } }
		internal UIElementBorderStyle BorderStyleHeaderResolved { get { return this.ResolveBorderStyle( o => o.BorderStyleHeader, UIElementBorderStyle.Raised ); } }
		internal UIElementBorderStyle BorderStyleCardAreaResolved { get { return this.ResolveBorderStyle( o => o.BorderStyleCardArea, UIElementBorderStyle.Solid ); } }

		/// <summary>The visible headers in their order.</summary>
		internal List<HeaderBase> OrderedHeaders
		{
			get
			{
				List<HeaderBase> headers = new List<HeaderBase>( );
				foreach ( UltraGridColumn column in this.columns )
					headers.Add( column.Header );
				return headers;
			}
		}

		internal HeaderBase GetLastDisplayableCardLabel( UltraGridRow row )
		{
			HeaderBase last = null;
			foreach ( HeaderBase header in this.OrderedHeaders )
			{
				if ( !header.Hidden && header.Column.ShouldCellValueBeDisplayedInCard( row ) )
					last = header;
			}
			return last;
		}

		internal void ResolveAppearance( ref AppearanceData appearance, ref ResolveAppearanceContext context )
		{
			if ( null != context.Role )
				context.Role.ResolveAppearance( ref appearance, ref context.UnresolvedProps );
		}

		#region Row layout

		internal GridBagLayoutManager RowLayoutManager { get { return this.rowLayoutManager; } }
		internal GridBagLayoutManager HeaderLayoutManager { get { return this.AreColumnHeadersInSeparateLayoutArea ? this.headerLayoutManager : this.rowLayoutManager; } }
		internal GridBagLayoutItemDimensionsCollection LayoutItemDimensionsCellArea { get { return this.layoutItemDimensionsCellArea; } }
		internal GridBagLayoutItemDimensionsCollection LayoutItemDimensionsHeaderArea { get { return this.AreColumnHeadersInSeparateLayoutArea ? this.layoutItemDimensionsHeaderArea : this.layoutItemDimensionsCellArea; } }

		/// <summary>Marks the row layout for a rebuild on the next verify.</summary>
		internal void DirtyRowLayoutCache( )
		{
			this.rowLayoutCacheDirty = true;
		}

		/// <summary>
		/// Fills the row layout managers from the columns: a column's cell at its origin, its label in the header
		/// area, or in the same area above the cell when the labels are not separate.
		/// </summary>
		internal void VerifyRowLayoutCache( )
		{
			if ( this.dontVerifyRowLayoutCache || !this.rowLayoutCacheDirty )
				return;

			bool separate = this.AreColumnHeadersInSeparateLayoutArea;
			this.rowLayoutManager.LayoutItems.Clear( );
			this.headerLayoutManager.LayoutItems.Clear( );
			foreach ( UltraGridColumn column in this.columns )
			{
				RowLayoutColumnInfo ci = column.RowLayoutColumnInfo;
				// This stub reads only OriginX, OriginY and SpanX, and every item is one row tall;
				// the grid's row layout also honours SpanY, label positions and preferred sizes.
				// When labels stay with the cells, each origin row is doubled, so a column at
				// OriginY 1 puts its label on row 2 and its cell on row 3.
				int labelRow = separate ? ci.OriginY : 2 * ci.OriginY;
				( separate ? this.headerLayoutManager : this.rowLayoutManager ).Add( column.Header,
					new GridBagConstraint( ci.OriginX, labelRow, ci.SpanX, 1, 0, 0, FillType.Both ) );
				this.rowLayoutManager.Add( column,
					new GridBagConstraint( ci.OriginX, separate ? ci.OriginY : labelRow + 1, ci.SpanX, 1, 0, 0, FillType.Both ) );
			}
			this.layoutItemDimensionsCellArea = this.rowLayoutManager.GetLayoutItemDimensions( null, null );
			this.layoutItemDimensionsHeaderArea = separate ? this.headerLayoutManager.GetLayoutItemDimensions( null, null ) : null;
			this.rowLayoutCacheDirty = false;
		}

		internal void GetLayoutResizeItems( UIElement elem, ref ILayoutItem item, Size containerSize,
			out GridBagLayoutManager layoutManager, out Size size,
			out GridBagLayoutItemDimensionsCollection cellAreaDimensions,
			out GridBagLayoutItemDimensionsCollection headerAreaDimensions, bool resizingCells )
		{
			this.VerifyRowLayoutCache( );
			bool isHeader = item is HeaderBase;
			layoutManager = isHeader ? this.HeaderLayoutManager : this.RowLayoutManager;
			cellAreaDimensions = this.LayoutItemDimensionsCellArea;
			headerAreaDimensions = this.LayoutItemDimensionsHeaderArea;
			size = ( isHeader ? headerAreaDimensions : cellAreaDimensions )[item].Bounds.Size;
		}

		/// <summary>Resizes an item of the row layout by the change asked for: its laid-out width plus that change becomes its preferred width.</summary>
		internal void ResizeLayoutItemHelper( UIElement elem, ILayoutItem item, Size containerSize, Size resizeBy, Point offset,
			bool resizeHeight, bool autoResizing, bool fireEvents )
		{
			// Only the width changes here. resizeBy.Height, resizeHeight, autoResizing,
			// fireEvents, elem, offset and containerSize are ignored and no event is raised,
			// whereas the grid can also resize heights and raises its row-layout resize events.
			RowLayoutColumnInfo ci = item is HeaderBase ? ( (HeaderBase)item ).Column.RowLayoutColumnInfo : ( (UltraGridColumn)item ).RowLayoutColumnInfo;
			int width = ( item is HeaderBase ? this.LayoutItemDimensionsHeaderArea : this.LayoutItemDimensionsCellArea )[item].Bounds.Width + resizeBy.Width;
			if ( item is HeaderBase )
				ci.PreferredLabelSize = new Size( width, ci.PreferredLabelSize.Height );
			else
				ci.PreferredCellSize = new Size( width, ci.PreferredCellSize.Height );
		}

		#endregion Row layout

		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// This stub writes only the key and the prompt field, whereas the grid's band also
			// serializes its columns, override, summaries and other settings.
			info.AddValue( "Key", this.Key );
			info.AddValue( "SpecialRowPromptField", this.specialRowPromptField );
		}
	}

	/// <summary>The columns of a band.</summary>
	public class ColumnsCollection : IEnumerable<UltraGridColumn>
	{
		private readonly UltraGridBand band;
		private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>( );

		internal ColumnsCollection( UltraGridBand band ) { this.band = band; }

		public int Count { get { return this.columns.Count; } }
		public UltraGridColumn this[int index] { get { return this.columns[index]; } }
		/// <summary>
		/// In this stub a key with no column gives null, whereas the grid's keyed collections
		/// throw; Add below also accepts a duplicate key, which the grid refuses.
		/// </summary>
		public UltraGridColumn this[string key] { get { return this.columns.Find( c => c.Key == key ); } }
		public bool Exists( string key ) { return null != this[key]; }

		internal UltraGridColumn Add( string key, Type dataType )
		{
			UltraGridColumn column = new UltraGridColumn( key, this.band ) { DataType = dataType };
			column.RowLayoutColumnInfo.OriginX = this.columns.Count;
			this.columns.Add( column );
			this.band.DirtyRowLayoutCache( );
			return column;
		}

		public IEnumerator<UltraGridColumn> GetEnumerator( ) { return this.columns.GetEnumerator( ); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator( ) { return this.columns.GetEnumerator( ); }
	}
}
