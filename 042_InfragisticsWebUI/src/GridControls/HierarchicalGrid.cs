using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web.UI;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A level of a hierarchical grid: the columns of the child rows that one data relation gives.
	/// </summary>
	public class Band : IBand, IClientState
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
		[System.Web.Script.Serialization.ScriptIgnore]
		public System.ComponentModel.EventHandlerList BehaviorEvents { get { return _behaviorEvents; } }

		public GroupingSettings GroupingSettings { get { return _groupingSettings; } }

		private string _bandIndexAddress = string.Empty;

		public string BandIndexAddress
		{
			get { return _bandIndexAddress; }
			internal set { _bandIndexAddress = value; }
		}

		void IClientState.LoadClientProperties(object[] props)
		{
			((IClientState)_groupingSettings).LoadClientProperties(props);
		}

		void IClientState.LoadClientState(object[] state)
		{
			((IClientState)_groupingSettings).LoadClientState(state);
		}

		private GridFieldCollection _columns = new GridFieldCollection();
		private BandCollection _bands = new BandCollection();

		[DefaultValue("")]
		public string Key { get; set; } = string.Empty;

		[DefaultValue("")]
		public string DataMember { get; set; } = string.Empty;

		[System.Web.Script.Serialization.ScriptIgnore]
		public GridFieldCollection Columns { get { return _columns; } }

		[System.Web.Script.Serialization.ScriptIgnore]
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

		/// <summary>The value the rows of the group share.</summary>
		public object Value { get; set; }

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

		/// <summary>
		/// Writes the grids of an expanded row's child rows in a row of their own.
		/// </summary>
		protected override void RenderRowChildren(HtmlTextWriter writer, GridRecord row)
		{
			ContainerGridRecord record = (ContainerGridRecord)row;
			if (!record.Expanded)
				return;
			foreach (ContainerGrid island in record.RowIslands)
			{
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				writer.AddAttribute(HtmlTextWriterAttribute.Colspan, row.Items.Count.ToString(System.Globalization.CultureInfo.InvariantCulture));
				writer.RenderBeginTag(HtmlTextWriterTag.Td);
				island.RenderControl(writer);
				writer.RenderEndTag();
				writer.RenderEndTag();
			}
		}

		/// <summary>
		/// The grouping of this level: its band's, or the hierarchical grid's for the top level.
		/// </summary>
		private GroupingSettings Grouping
		{
			get { return _band != null ? _band.GroupingSettings : _mainGrid == null ? null : _mainGrid.GroupingSettings; }
		}

		/// <summary>
		/// Binds the rows, then groups them by the grouped columns, first column outermost.
		/// </summary>
		public override void DataBind()
		{
			base.DataBind();
			_groupedRows.Clear();
			GroupingSettings grouping = this.Grouping;
			if (grouping == null || grouping.GroupedColumns.Count == 0)
				return;
			List<ContainerGridRecord> records = new List<ContainerGridRecord>();
			foreach (ContainerGridRecord record in this.Rows)
				records.Add(record);
			this.Group(records, grouping.GroupedColumns, 0, _groupedRows);
		}

		private void Group(List<ContainerGridRecord> records, List<GroupedColumn> columns, int level, GroupedRecordCollection groups)
		{
			GroupedColumn column = columns[level];
			List<GroupedRecord> ordered = new List<GroupedRecord>();
			Dictionary<object, GroupedRecord> byValue = new Dictionary<object, GroupedRecord>();
			object nullKey = new object();
			foreach (ContainerGridRecord record in records)
			{
				GridRecordItem item = record.Items.FindItemByKey(column.ColumnKey);
				object value = item == null || item.Value == null || item.Value is DBNull ? null : item.Value;
				GroupedRecord group;
				if (!byValue.TryGetValue(value ?? nullKey, out group))
				{
					group = new GroupedRecord { Text = column.ColumnKey + ": " + (item == null ? string.Empty : item.Text), Value = value };
					byValue[value ?? nullKey] = group;
					ordered.Add(group);
				}
				group.Records.Add(record);
			}
			ordered.Sort((a, b) => column.SortDirection == DataSortDirection.Descending ? DataBot.Compare(b.Value, a.Value) : DataBot.Compare(a.Value, b.Value));
			foreach (GroupedRecord group in ordered)
			{
				groups.Add(group);
				if (level + 1 < columns.Count)
					this.Group(group.Records, columns, level + 1, group.ChildGroupRows);
			}
		}
	}

	/// <summary>
	/// The grid of the top level of a hierarchical grid.
	/// </summary>
	public class GridView : ContainerGrid
	{
		internal GridView(WebHierarchicalDataGrid mainGrid) : base(mainGrid, null)
		{
		}

		/// <summary>
		/// Shown instead of the rows when an asynchronous request fails.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate ErrorTemplate { get; set; }

		public bool HasErrorTemplate { get { return this.ErrorTemplate != null; } }

		/// <summary>
		/// Whether the last request failed, so the error template is shown.
		/// </summary>
		[Browsable(false)]
		public bool IsError { get; set; }
	}

	/// <summary>
	/// How rows open and close on the client.
	/// </summary>
	public class ExpandCollapseAnimation
	{
		[DefaultValue(200)]
		public int Duration { get; set; } = 200;

		[DefaultValue("EaseIn")]
		public string EquationType { get; set; } = "EaseIn";

		public object[] SaveToClient()
		{
			return new object[] { this.Duration, this.EquationType };
		}
	}

	/// <summary>
	/// The number of bands, as the client state carries it.
	/// </summary>
	internal class BandsCountObj : ObjectBase
	{
		public int Count
		{
			get { return this.GetValue(0, 0); }
			set { this.SetValue(0, value); }
		}

		protected override int PropCount { get { return 1; } }
	}

	/// <summary>
	/// The style bot of a hierarchical grid.
	/// </summary>
	internal class HierarchicalGridStyleBot : StyleBot
	{
		public HierarchicalGridStyleBot(System.Web.UI.WebControls.WebControl control, RunBot runBot) : base(runBot.GetAppStyleInfo())
		{
		}
	}

	/// <summary>
	/// A hierarchical grid: the rows of a DataSet's first table (or DataMember), each with the grids
	/// of its child rows along the DataSet's relations.
	/// </summary>
	public class WebHierarchicalDataGrid : BaseGrid, IBand
	{
		private GridHierarchicalBehaviorEvents _behaviorEvents = new GridHierarchicalBehaviorEvents();
		private GroupingSettings _groupingSettings = new GroupingSettings();
		private ExpandCollapseAnimation _animation = new ExpandCollapseAnimation();
		private GridView _gridView;
		private GridBehaviorsImageButton _expandButton = new GridBehaviorsImageButton("ig_treeplus.gif");
		private GridBehaviorsImageButton _collapseButton = new GridBehaviorsImageButton("ig_treeminus.gif");

		public WebHierarchicalDataGrid()
		{
			_gridView = new GridView(this) { ID = "GridView" };
			this.Controls.Add(_gridView);
		}

		/// <summary>
		/// The grid of the top level.
		/// </summary>
		public GridView GridView { get { return _gridView; } }

		/// <summary>
		/// The grouping of the top level.
		/// </summary>
		public GroupingSettings GroupingSettings { get { return _groupingSettings; } }

		public ExpandCollapseAnimation ExpandCollapseAnimation { get { return _animation; } }

		/// <summary>
		/// The bands of the child rows.
		/// </summary>
		public BandCollection Bands { get { return _gridView.Bands; } }

		[DefaultValue("")]
		public string Key { get; set; } = string.Empty;

		string IBand.BandIndexAddress { get { return string.Empty; } }

		public bool HasExpandButton { get { return !string.IsNullOrEmpty(_expandButton.ImageUrl); } }

		public bool HasCollapseButton { get { return !string.IsNullOrEmpty(_collapseButton.ImageUrl); } }

		/// <summary>
		/// The band at <paramref name="address"/> ("0", "0.1", ...), or null for the top level.
		/// </summary>
		public Band FindBand(string address)
		{
			if (string.IsNullOrEmpty(address))
				return null;
			BandCollection bands = this.Bands;
			Band band = null;
			foreach (string part in address.Split('.'))
			{
				int index = int.Parse(part, System.Globalization.CultureInfo.InvariantCulture);
				if (index < 0 || index >= bands.Count)
					return null;
				band = bands[index];
				bands = band.Bands;
			}
			return band;
		}

		/// <summary>
		/// Answers a request of the client object: "Expand" and "Collapse" open and close the row at
		/// the value's "address" (index path of rows and islands, such as "1" or "1.0.2").
		/// </summary>
		public void ProcessCallBack(string type, Dictionary<string, object> value)
		{
			if ((type != "Expand" && type != "Collapse") || value == null || !value.ContainsKey("address"))
				return;
			ContainerGrid grid = _gridView;
			ContainerGridRecord record = null;
			string[] parts = ((string)value["address"]).Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				int index = int.Parse(parts[i], System.Globalization.CultureInfo.InvariantCulture);
				if (i % 2 == 0)
				{
					if (index < 0 || index >= grid.Rows.Count)
						return;
					record = (ContainerGridRecord)grid.Rows[index];
				}
				else
				{
					if (index < 0 || index >= record.RowIslands.Count)
						return;
					grid = record.RowIslands[index];
				}
			}
			if (record != null)
				record.Expanded = type == "Expand" && record.HasRowIslands;
		}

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
			this.RequireDataBinding(false);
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
					band.BandIndexAddress = (grid.Band == null ? string.Empty : grid.Band.BandIndexAddress + ".") + bands.Count;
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
					ContainerGrid island = new ContainerGrid(this, band) { ID = grid.ClientID + "_" + record.Index + "_" + bands.IndexOf(band), DataSource = children };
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
			return new HierarchicalGridBot(this);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new ContainerGridClientEvents(_gridView, this.IsTrackingViewState);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			((HierarchicalGridBot)this.RunBot).LoadClientStateForBands();
		}
	}
}
