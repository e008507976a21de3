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
	}

	/// <summary>The grid.</summary>
	public class UltraGrid : UltraGridBase
	{
	}

	/// <summary>The layout of a grid: its bands, rows and scroll regions.</summary>
	public class UltraGridLayout
	{
		private readonly List<RowScrollRegion> rowScrollRegions = new List<RowScrollRegion>( );
		private readonly List<UltraGridBand> bands = new List<UltraGridBand>( );
		private RowsCollection rows;

		public UltraGridLayout( UltraGridBase grid )
		{
			this.Grid = grid;
			this.rowScrollRegions.Add( new RowScrollRegion( this ) );
		}

		public UltraGridBase Grid { get; private set; }
		public IList<RowScrollRegion> RowScrollRegions { get { return this.rowScrollRegions; } }
		public IList<UltraGridBand> Bands { get { return this.bands; } }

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
	}

	public partial class UltraGridBand : Infragistics.Shared.KeyedSubObjectBase
	{
		private UltraGridLayout layout;
		private readonly List<SummarySettings> summaries = new List<SummarySettings>( );
		private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>( );

		internal UltraGridBand( string key, UltraGridLayout layout ) : base( key )
		{
			this.layout = layout;
		}

		public UltraGridLayout Layout { get { return this.layout; } }
		public IList<SummarySettings> Summaries { get { return this.summaries; } }

		public SummarySettings AddSummary( string key )
		{
			SummarySettings summary = new SummarySettings( this, key );
			this.summaries.Add( summary );
			return summary;
		}

		public UltraGridColumn AddColumn( string key, Type dataType )
		{
			UltraGridColumn column = new UltraGridColumn( key, this ) { DataType = dataType };
			this.columns.Add( column );
			return column;
		}
	}

	/// <summary>A column of a band.</summary>
	public partial class UltraGridColumn : Infragistics.Shared.KeyedSubObjectBase
	{
		internal UltraGridColumn( string key, UltraGridBand band ) : base( key )
		{
			this.Band = band;
		}

		public UltraGridBand Band { get; private set; }
		public Type DataType { get; set; }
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
