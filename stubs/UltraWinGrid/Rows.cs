// Stand-in for the grid control (namespace Infragistics.Win.UltraWinGrid), whose engine no part holds and which
// would outgrow its callers: the layout, rows, scroll regions, summaries and filter conditions that the grid
// fragments (029, 030, 053) call, with only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The rows of one band under one parent row (or at the root).</summary>
	public class RowsCollection : IEnumerable<UltraGridRow>
	{
		private readonly List<UltraGridRow> rows = new List<UltraGridRow>( );
		private SummaryValuesCollection summaryValues;

		public RowsCollection( UltraGridBand band, UltraGridRow parentRow )
		{
			this.Band = band;
			this.ParentRow = parentRow;
		}

		public UltraGridBand Band { get; private set; }
		public UltraGridRow ParentRow { get; private set; }
		public int Count { get { return this.rows.Count; } }
		public UltraGridRow this[int index] { get { return this.rows[index]; } }
		public int IndexOf( UltraGridRow row ) { return this.rows.IndexOf( row ); }

		/// <summary>Adds a row to the collection and returns it.</summary>
		public UltraGridRow Add( )
		{
			UltraGridRow row = new UltraGridRow( this );
			this.rows.Add( row );
			return row;
		}

		/// <summary>One summary value for each summary of the band, over these rows.</summary>
		public SummaryValuesCollection SummaryValues
		{
			get
			{
				if ( null == this.summaryValues )
					this.summaryValues = new SummaryValuesCollection( this );
				return this.summaryValues;
			}
		}

		public IEnumerator<UltraGridRow> GetEnumerator( ) { return this.rows.GetEnumerator( ); }
		IEnumerator IEnumerable.GetEnumerator( ) { return this.rows.GetEnumerator( ); }
	}

	/// <summary>A row of the grid.</summary>
	public class UltraGridRow
	{
		internal UltraGridRow( RowsCollection parentCollection )
		{
			this.ParentCollection = parentCollection;
		}

		private RowsCollection childRows;
		private CellsCollection cells;

		public CellsCollection Cells
		{
			get
			{
				if ( null == this.cells )
					this.cells = new CellsCollection( this );
				return this.cells;
			}
		}

		public int Index { get { return this.ParentCollection.IndexOf( this ); } }

		public RowsCollection ParentCollection { get; private set; }
		public UltraGridBand Band { get { return this.ParentCollection.Band; } }
		public bool HasChildRows { get { return null != this.childRows && this.childRows.Count > 0; } }

		/// <summary>The rows grouped under this row (a group-by row).</summary>
		public RowsCollection ChildRows
		{
			get
			{
				if ( null == this.childRows )
					this.childRows = new RowsCollection( this.Band, this );
				return this.childRows;
			}
		}
	}

	/// <summary>A row shown in a row scroll region.</summary>
	public class VisibleRow
	{
		internal VisibleRow( UltraGridRow row ) { this.Row = row; }
		public UltraGridRow Row { get; private set; }
	}

	/// <summary>A horizontal scroll region: shows the rows from its first row on.</summary>
	public class RowScrollRegion
	{
		private readonly UltraGridLayout layout;
		private readonly List<UltraGridRow> visibleRows = new List<UltraGridRow>( );

		internal RowScrollRegion( UltraGridLayout layout ) { this.layout = layout; }

		/// <summary>Scrolls the region so that the rows given are the ones on screen.</summary>
		public void ScrollRowsIntoView( params UltraGridRow[] rows )
		{
			this.visibleRows.Clear( );
			this.visibleRows.AddRange( rows );
		}

		public IEnumerable<VisibleRow> VisibleRows
		{
			get
			{
				foreach ( UltraGridRow row in this.visibleRows )
					yield return new VisibleRow( row );
			}
		}
	}

	/// <summary>The summaries of a band.</summary>
	public class SummarySettings
	{
		internal SummarySettings( UltraGridBand band, string key )
		{
			this.Band = band;
			this.Key = key;
		}

		public UltraGridBand Band { get; private set; }
		public string Key { get; private set; }
		public UltraGridLayout Layout { get { return this.Band.Layout; } }
	}

	/// <summary>The value of one summary over one rows collection.</summary>
	public class SummaryValue
	{
		private SummaryValueReference calcReference;

		internal SummaryValue( RowsCollection rows, SummarySettings settings )
		{
			this.Rows = rows;
			this.SummarySettings = settings;
		}

		public RowsCollection Rows { get; private set; }
		public SummarySettings SummarySettings { get; private set; }

		internal SummaryValueReference CalcReference
		{
			get
			{
				if ( null == this.calcReference && null != this.Rows.Band.Layout.Grid )
					this.calcReference = new SummaryValueReference( this );
				return this.calcReference;
			}
		}
	}

	/// <summary>The summary values of a rows collection, one per summary of its band.</summary>
	public class SummaryValuesCollection : IEnumerable<SummaryValue>
	{
		private readonly RowsCollection rows;
		private readonly Dictionary<SummarySettings, SummaryValue> values = new Dictionary<SummarySettings, SummaryValue>( );

		internal SummaryValuesCollection( RowsCollection rows ) { this.rows = rows; }

		public SummaryValue this[SummarySettings settings]
		{
			get
			{
				SummaryValue value;
				if ( !this.values.TryGetValue( settings, out value ) )
					this.values[settings] = value = new SummaryValue( this.rows, settings );
				return value;
			}
		}

		public IEnumerator<SummaryValue> GetEnumerator( )
		{
			foreach ( SummarySettings settings in this.rows.Band.Summaries )
				yield return this[settings];
		}

		IEnumerator IEnumerable.GetEnumerator( ) { return this.GetEnumerator( ); }
	}
}
