// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds and which
// would outgrow its callers: the grid, its layout, bands, columns and filter conditions as far as the grid
// fragments (029, 030, 053) call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>Base of the grid controls.</summary>
	public abstract class UltraGridBase : Control
	{
		private readonly UltraGridLayout displayLayout;

		protected UltraGridBase( )
		{
			this.displayLayout = new UltraGridLayout( this );
		}

		public UltraGridLayout DisplayLayout { get { return this.displayLayout; } }

		/// <summary>True while the grid changes itself, so that no designer hears of the change.</summary>
		internal bool DesignerChangeNotificationsDisabled { get; set; }

		internal AccessibleObject CreateAccessibilityInstance( AccessibleObject accessibleObject )
		{
			return accessibleObject;
		}
	}

	/// <summary>The ids of the grid's events.</summary>
	public enum GridEventIds { BeforeRowLayoutItemResized, AfterRowLayoutItemResized }

	/// <summary>The ids of the grid's properties that change notifications name.</summary>
	public enum PropertyIds { SpecialRowPromptField }

	/// <summary>The grid.</summary>
	public class UltraGrid : UltraGridBase
	{
		/// <summary>Raised before a row-layout item is resized; cancelling keeps its size.</summary>
		public event BeforeRowLayoutItemResizedEventHandler BeforeRowLayoutItemResized;

		/// <summary>Raised after a row-layout item was resized.</summary>
		public event AfterRowLayoutItemResizedEventHandler AfterRowLayoutItemResized;

		internal void FireEvent( GridEventIds id, EventArgs e )
		{
			switch ( id )
			{
				case GridEventIds.BeforeRowLayoutItemResized:
					if ( null != this.BeforeRowLayoutItemResized )
						this.BeforeRowLayoutItemResized( this, (BeforeRowLayoutItemResizedEventArgs)e );
					break;
				case GridEventIds.AfterRowLayoutItemResized:
					if ( null != this.AfterRowLayoutItemResized )
						this.AfterRowLayoutItemResized( this, (AfterRowLayoutItemResizedEventArgs)e );
					break;
			}
		}
	}

	public delegate void BeforeRowLayoutItemResizedEventHandler( object sender, BeforeRowLayoutItemResizedEventArgs e );
	public delegate void AfterRowLayoutItemResizedEventHandler( object sender, AfterRowLayoutItemResizedEventArgs e );

	/// <summary>The item about to be resized, its size and the size asked for.</summary>
	public class BeforeRowLayoutItemResizedEventArgs : System.ComponentModel.CancelEventArgs
	{
		public BeforeRowLayoutItemResizedEventArgs( Infragistics.Win.Layout.ILayoutItem item, System.Drawing.Size originalSize, System.Drawing.Size newSize )
		{
			this.Item = item;
			this.OriginalSize = originalSize;
			this.NewSize = newSize;
		}

		public Infragistics.Win.Layout.ILayoutItem Item { get; private set; }
		public System.Drawing.Size OriginalSize { get; private set; }
		public System.Drawing.Size NewSize { get; private set; }
	}

	/// <summary>The item that was resized.</summary>
	public class AfterRowLayoutItemResizedEventArgs : EventArgs
	{
		public AfterRowLayoutItemResizedEventArgs( Infragistics.Win.Layout.ILayoutItem item ) { this.Item = item; }

		public Infragistics.Win.Layout.ILayoutItem Item { get; private set; }
	}

	/// <summary>The layout of a grid: its bands, rows and scroll regions.</summary>
	public class UltraGridLayout
	{
		private readonly List<RowScrollRegion> rowScrollRegions = new List<RowScrollRegion>( );
		private readonly BandsCollection bands = new BandsCollection( );
		private RowsCollection rows;

		public UltraGridLayout( UltraGridBase grid )
		{
			this.Grid = grid;
			this.rowScrollRegions.Add( new RowScrollRegion( this ) );
		}

		public UltraGridBase Grid { get; private set; }
		public IList<RowScrollRegion> RowScrollRegions { get { return this.rowScrollRegions; } }
		public BandsCollection Bands { get { return this.bands; } }

		/// <summary>The rows of the first band.</summary>
		public RowsCollection Rows
		{
			get
			{
				if ( null == this.rows )
					this.rows = new RowsCollection( this.bands[0], null );
				return this.rows;
			}
		}

		/// <summary>Adds a band with the key given.</summary>
		public UltraGridBand AddBand( string key )
		{
			UltraGridBand band = new UltraGridBand( key, this );
			this.bands.Add( band );
			return band;
		}

		/// <summary>True when summaries are calculated only for the rows on screen.</summary>
		public bool SummaryCalculationsDeferred { get; set; }

		/// <summary>True when the columns are sized to fill the grid's width.</summary>
		public bool AutoFitAllColumns { get; set; }

		public BandsCollection SortedBands { get { return this.bands; } }
		public bool Disposed { get; private set; }
		internal FormulaRowIndexSource FormulaRowIndexSourceDefault { get { return FormulaRowIndexSource.RowIndex; } }

		private UltraGridOverride overrideObj;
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

		/// <summary>The cell being edited or last clicked.</summary>
		public UltraGridCell ActiveCell { get; set; }

		public RowScrollRegion ActiveRowScrollRegion { get { return this.rowScrollRegions[0]; } }
		public ColScrollRegion ActiveColScrollRegion { get { return this.colScrollRegions[0]; } }
		internal ColScrollRegionsCollection ColScrollRegions { get { return this.colScrollRegions; } }
		private readonly ColScrollRegionsCollection colScrollRegions = new ColScrollRegionsCollection( );

		private UIElement uiElement;

		/// <summary>The main element of the grid's elements.</summary>
		internal UIElement UIElementInternal
		{
			get
			{
				if ( null == this.uiElement )
					this.uiElement = new UltraGridUIElement( this.Grid );
				return this.uiElement;
			}
		}

		/// <summary>The version that tells cached element state to verify itself again.</summary>
		internal int GrandVerifyVersion { get; private set; }
		internal int CellChildElementsCacheVersion { get; private set; }
		internal void BumpGrandVerifyVersion( ) { this.GrandVerifyVersion++; }
		internal void BumpCellChildElementsCacheVersion( ) { this.CellChildElementsCacheVersion++; }

		/// <summary>Makes the grid's main element position its children again, and repaint.</summary>
		internal void DirtyGridElement( bool invalidate )
		{
			this.UIElementInternal.DirtyChildElements( invalidate );
		}

		/// <summary>True when two adjacent borders of this style can be drawn as one line.</summary>
		internal bool CanMergeAdjacentBorders( UIElementBorderStyle borderStyle )
		{
			switch ( borderStyle )
			{
				case UIElementBorderStyle.Solid:
				case UIElementBorderStyle.Dashed:
				case UIElementBorderStyle.Dotted:
					return true;
				default:
					return false;
			}
		}
	}

	/// <summary>The bands of a layout.</summary>
	public class BandsCollection : List<UltraGridBand>
	{
		public bool Exists( string key ) { return this.Exists( b => b.Key == key ); }
	}

	/// <summary>A vertical scroll region.</summary>
	public class ColScrollRegion
	{
		/// <summary>True when the column positions must be measured again.</summary>
		internal bool MetricsDirty { get; set; }
	}

	internal class ColScrollRegionsCollection : List<ColScrollRegion>
	{
		internal ColScrollRegionsCollection( ) { this.Add( new ColScrollRegion( ) ); }

		internal void DirtyMetrics( )
		{
			foreach ( ColScrollRegion region in this )
				region.MetricsDirty = true;
		}
	}

	/// <summary>A condition that the column filter tests each value against.</summary>
	public class FilterCondition
	{
		public FilterCondition( UltraGridColumn column, object compareValue )
		{
			this.Column = column;
			this.CompareValue = compareValue;
		}

		public UltraGridColumn Column { get; private set; }
		public object CompareValue { get; set; }
	}

	/// <summary>The operand of the "In" operator: the values a cell value is looked up in.</summary>
	internal class InOperand
	{
		private readonly ArrayList values = new ArrayList( );

		internal InOperand( IEnumerable items )
		{
			if ( null != items )
			{
				foreach ( object item in items )
					this.values.Add( item );
			}
		}

		/// <summary>True when the value equals one of the operand's values.</summary>
		internal bool IsMatch( object value, FilterCondition filterCondition )
		{
			foreach ( object item in this.values )
			{
				if ( object.Equals( item, value ) )
					return true;
			}
			return false;
		}
	}
}
