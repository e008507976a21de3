using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A level of a hierarchical grid: the columns of the child rows that one data relation gives.
	/// </summary>
	public class Band : IBand
	{
		private System.ComponentModel.EventHandlerList _behaviorEvents = new System.ComponentModel.EventHandlerList();
		private GroupingSettings _groupingSettings = new GroupingSettings();

		/// <summary>
		/// The key of the ColumnSorted event among the band's events.
		/// </summary>
		public static readonly object EventColumnSortedID = new object();

		/// <summary>
		/// The events that the band's grids take on.
		/// </summary>
		public System.ComponentModel.EventHandlerList BehaviorEvents { get { return _behaviorEvents; } }

		public GroupingSettings GroupingSettings { get { return _groupingSettings; } }

		private GridFieldCollection _columns = new GridFieldCollection();
		private BandCollection _bands = new BandCollection();

		[DefaultValue("")]
		public string Key { get; set; } = string.Empty;

		[DefaultValue("")]
		public string DataMember { get; set; } = string.Empty;

		public GridFieldCollection Columns { get { return _columns; } }

		public BandCollection Bands { get { return _bands; } }
	}

	public class BandCollection : List<Band>
	{
		public Band this[string key] { get { return this.Find(b => b.Key == key); } }
	}

	/// <summary>
	/// Rows grouped by the value of a column.
	/// </summary>
	public class GroupedRecord
	{
		private GroupedRecordCollection _childGroupRows = new GroupedRecordCollection();
		private List<ContainerGridRecord> _records = new List<ContainerGridRecord>();
		private IEnumerator _rows;

		[DefaultValue("")]
		public string Text { get; set; } = string.Empty;

		public GroupedRecordCollection ChildGroupRows { get { return _childGroupRows; } }

		public bool HasChildGroupRows { get { return _childGroupRows.Count > 0; } }

		internal List<ContainerGridRecord> Records { get { return _records; } }

		/// <summary>
		/// Walks the rows of the group.
		/// </summary>
		public IEnumerator Rows
		{
			get
			{
				if (_rows == null)
					_rows = _records.GetEnumerator();
				return _rows;
			}
		}
	}

	public class GroupedRecordCollection : List<GroupedRecord>
	{
	}

	/// <summary>
	/// The rows of a container grid, with the grid that holds them.
	/// </summary>
	public class ContainerGridRecordOwner
	{
		private ContainerGrid _controlMain;

		internal ContainerGridRecordOwner(ContainerGrid controlMain)
		{
			_controlMain = controlMain;
		}

		public ContainerGrid ControlMain { get { return _controlMain; } }
	}

	/// <summary>
	/// A row of a hierarchical grid, with the grids of its child rows (its row islands).
	/// </summary>
	public class ContainerGridRecord : GridRecord
	{
		private ContainerGrid _ownerControl;
		private List<ContainerGrid> _rowIslands = new List<ContainerGrid>();

		public ContainerGridRecord(ContainerGrid ownerControl, IDPair idPair, object dataItem) : base(idPair, dataItem)
		{
			_ownerControl = ownerControl;
		}

		public ContainerGrid OwnerControl { get { return _ownerControl; } }

		public ContainerGridRecordOwner Owner { get { return new ContainerGridRecordOwner(_ownerControl); } }

		public List<ContainerGrid> RowIslands { get { return _rowIslands; } }

		public bool HasRowIslands { get { return _rowIslands.Count > 0; } }

		/// <summary>
		/// Whether the row's band has child bands but the row has no child rows.
		/// </summary>
		public bool IsEmptyParent { get; internal set; }

		[DefaultValue(false)]
		public bool Expanded { get; set; }
	}

	/// <summary>
	/// A grid of one level of a hierarchical grid: the top level, or the child rows of one row.
	/// </summary>
	public class ContainerGrid : WebDataGrid
	{
		private WebHierarchicalDataGrid _mainGrid;
		private Band _band;
		private BandCollection _bands = new BandCollection();
		private GroupedRecordCollection _groupedRows = new GroupedRecordCollection();

		public ContainerGrid()
		{
		}

		internal ContainerGrid(WebHierarchicalDataGrid mainGrid, Band band)
		{
			_mainGrid = mainGrid;
			_band = band;
		}

		public WebHierarchicalDataGrid MainGrid { get { return _mainGrid; } }

		public Band Band { get { return _band; } }

		/// <summary>
		/// The bands of the child rows.
		/// </summary>
		public BandCollection Bands { get { return _bands; } }

		public GroupedRecordCollection GroupedRows { get { return _groupedRows; } }

		public bool HasGroupedRows { get { return _groupedRows.Count > 0; } }

		protected override GridRecord CreateRecord(IDPair id, object record)
		{
			return new ContainerGridRecord(this, id, record);
		}
	}

	/// <summary>
	/// A hierarchical grid: the rows of a DataSet's first table (or DataMember), each with the grids
	/// of its child rows along the DataSet's relations.
	/// </summary>
	public class WebHierarchicalDataGrid : BaseGrid, IBand
	{
		private GridHierarchicalBehaviorEvents _behaviorEvents = new GridHierarchicalBehaviorEvents();
		private ContainerGrid _gridView;
		private GridBehaviorsImageButton _expandButton = new GridBehaviorsImageButton("ig_treeplus.gif");
		private GridBehaviorsImageButton _collapseButton = new GridBehaviorsImageButton("ig_treeminus.gif");

		public WebHierarchicalDataGrid()
		{
			_gridView = new ContainerGrid(this, null);
		}

		/// <summary>
		/// The grid of the top level.
		/// </summary>
		public ContainerGrid GridView { get { return _gridView; } }

		public Behaviors Behaviors { get { return _gridView.Behaviors; } }

		/// <summary>
		/// The events the hierarchical grid raises to the behaviors of its levels.
		/// </summary>
		[Browsable(false)]
		public GridHierarchicalBehaviorEvents BehaviorEvents { get { return _behaviorEvents; } }

		public GridBehaviorsImageButton ExpandButton { get { return _expandButton; } }

		public GridBehaviorsImageButton CollapseButton { get { return _collapseButton; } }

		[DefaultValue("")]
		public string ExpansionColumnCss { get; set; } = string.Empty;

		/// <summary>
		/// How many levels of child rows are bound at once; -1 binds all, and deeper levels are
		/// populated when the client expands a row.
		/// </summary>
		[DefaultValue(-1)]
		public int InitialDataBindDepth { get; set; } = -1;

		public object DataSource { get; set; }

		[DefaultValue("")]
		public string DataMember { get; set; } = string.Empty;

		public override void DataBind()
		{
			DataSet data = this.DataSource as DataSet;
			if (data == null || data.Tables.Count == 0)
				return;
			DataTable root = this.DataMember.Length > 0 ? data.Tables[this.DataMember] : data.Tables[0];
			_gridView.Bands.Clear();
			_gridView.DataSource = root.DefaultView;
			_gridView.DataBind();
			this.BindIslands(_gridView, root, _gridView.Bands, 0);
		}

		private void BindIslands(ContainerGrid grid, DataTable table, BandCollection bands, int depth)
		{
			if (this.InitialDataBindDepth >= 0 && depth >= this.InitialDataBindDepth)
				return;
			foreach (DataRelation relation in table.ChildRelations)
			{
				Band band = bands[relation.RelationName];
				if (band == null)
				{
					band = new Band { Key = relation.RelationName, DataMember = relation.ChildTable.TableName };
					bands.Add(band);
				}
				foreach (ContainerGridRecord record in grid.Rows)
				{
					DataView children = ((DataRowView)record.DataItem).CreateChildView(relation);
					if (children.Count == 0)
					{
						record.IsEmptyParent = true;
						continue;
					}
					ContainerGrid island = new ContainerGrid(this, band) { DataSource = children };
					island.DataBind();
					if (band.Columns.Count == 0)
						foreach (GridField column in island.Columns)
							band.Columns.Add(column);
					record.RowIslands.Add(island);
					this.BindIslands(island, relation.ChildTable, band.Bands, depth + 1);
				}
			}
		}

		/// <summary>
		/// Binds the grid again, so that changed behaviors (paging, virtual scrolling) take effect.
		/// </summary>
		public void RefreshBehaviors()
		{
			this.DataBind();
		}

		/// <summary>
		/// Expands every row that has child rows, at every level.
		/// </summary>
		public void ExpandAll()
		{
			Expand(_gridView);
		}

		private static void Expand(ContainerGrid grid)
		{
			foreach (ContainerGridRecord record in grid.Rows)
			{
				record.Expanded = record.HasRowIslands;
				foreach (ContainerGrid island in record.RowIslands)
					Expand(island);
			}
		}

		protected override RunBot CreateRunBot()
		{
			return new GridBot(this);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ContainerGridClientEvents(_gridView, this.IsTrackingViewState);
		}
	}
}
