using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// How a cell is merged with the cells of equal value above and below it.
	/// </summary>
	public enum Merged
	{
		None,
		Top,
		TopAlt,
		Middle,
		MiddleAlt,
		Bottom,
		BottomAlt
	}

	/// <summary>
	/// Raised when a row was updated.
	/// </summary>
	public class RecordUpdatedEventArgs : EventArgs
	{
		public RecordUpdatedEventArgs(GridRecord record)
		{
			this.Record = record;
		}

		public GridRecord Record { get; private set; }
	}

	/// <summary>
	/// Raised while the css class of a cell is written; behaviors append their classes.
	/// </summary>
	public class GeneratingCellAttributesEventArgs : EventArgs
	{
		private StringBuilder _strBuilder = new StringBuilder();

		public GeneratingCellAttributesEventArgs(GridRecordItem cell)
		{
			this.Cell = cell;
		}

		public GridRecordItem Cell { get; private set; }

		/// <summary>The css class text of the cell.</summary>
		public StringBuilder StrBuilder { get { return _strBuilder; } }
	}

	/// <summary>
	/// Raised for each row of a grouped grid, so behaviors can carry state from row to row.
	/// </summary>
	public class GroupingWalkRowInternalEventArgs : EventArgs
	{
		public GroupingWalkRowInternalEventArgs(ContainerGridRecord row, Dictionary<string, Hashtable> columnData, bool previousRowExpanded, bool endsCurrentGroup)
		{
			this.Row = row;
			this.ColumnData = columnData;
			this.PreviousRowExpanded = previousRowExpanded;
			this.EndsCurrentGroup = endsCurrentGroup;
		}

		public ContainerGridRecord Row { get; private set; }
		public Dictionary<string, Hashtable> ColumnData { get; private set; }
		public bool PreviousRowExpanded { get; private set; }
		public bool EndsCurrentGroup { get; private set; }
	}

	/// <summary>
	/// The events that a grid raises to its behaviors as it binds and renders.
	/// </summary>
	public class GridBehaviorEvents
	{
		public delegate void RenderingContentHandler(object sender);
		public delegate void DataBindingHandler(object sender, EventArgs e);
		public delegate void DataBoundHandler(object sender, EventArgs e);
		public delegate void DataSourceSortResetHandler(object sender, EventArgs e);
		public delegate void ResetToDefaultHandler(object sender, EventArgs e);
		public delegate void DataSourceAssigningHandler(object sender, DataSourceEventArgs e);
		public delegate void RowUpdatedHandler(object sender, RecordUpdatedEventArgs e);
		public delegate void GeneratingCellAttributesHandler(object sender, GeneratingCellAttributesEventArgs e);
		public delegate void GroupingWalkRowHandler(object sender, GroupingWalkRowInternalEventArgs e);

		public event RenderingContentHandler RenderingContent;
		public event DataBindingHandler DataBinding;
		public event DataBoundHandler DataBound;
		public event DataSourceSortResetHandler DataSourceSortReset;
		public event ResetToDefaultHandler ResetToDefault;
		public event DataSourceAssigningHandler DataSourceAssigning;
		public event RowUpdatedHandler RowUpdated;
		public event GeneratingCellAttributesHandler GeneratingCellAttributes;
		public event GroupingWalkRowHandler GroupingWalkRow;

		internal void OnRenderingContent(object sender) { if (this.RenderingContent != null) this.RenderingContent(sender); }
		internal void OnDataBinding(object sender) { if (this.DataBinding != null) this.DataBinding(sender, EventArgs.Empty); }
		internal void OnDataBound(object sender) { if (this.DataBound != null) this.DataBound(sender, EventArgs.Empty); }
		internal void OnDataSourceSortReset(object sender) { if (this.DataSourceSortReset != null) this.DataSourceSortReset(sender, EventArgs.Empty); }
		internal void OnResetToDefault(object sender) { if (this.ResetToDefault != null) this.ResetToDefault(sender, EventArgs.Empty); }
		internal void OnDataSourceAssigning(object sender, DataSourceEventArgs e) { if (this.DataSourceAssigning != null) this.DataSourceAssigning(sender, e); }
		internal void OnRowUpdated(object sender, RecordUpdatedEventArgs e) { if (this.RowUpdated != null) this.RowUpdated(sender, e); }
		internal void OnGeneratingCellAttributes(object sender, GeneratingCellAttributesEventArgs e) { if (this.GeneratingCellAttributes != null) this.GeneratingCellAttributes(sender, e); }
		internal void OnGroupingWalkRow(object sender, GroupingWalkRowInternalEventArgs e) { if (this.GroupingWalkRow != null) this.GroupingWalkRow(sender, e); }
	}

	/// <summary>
	/// A column that a hierarchical grid groups its rows by.
	/// </summary>
	public class GroupedColumn
	{
		public string ColumnKey { get; set; } = string.Empty;
		public DataSortDirection SortDirection { get; set; }

		[System.Web.Script.Serialization.ScriptIgnore]
		public Band Band { get; set; }
	}

	/// <summary>
	/// Whether a column of a band can be grouped by.
	/// </summary>
	public class ColumnGroupingSetting : ColumnSetting
	{
		[DefaultValue(true)]
		public bool Groupable { get { return this.GetValue("G", true); } set { this.SetValue("G", value); } }
	}

	public class ColumnGroupingSettings : ColumnSettingCollection
	{
		public new ColumnGroupingSetting this[string columnKey] { get { return base[columnKey] as ColumnGroupingSetting; } }
	}

	/// <summary>
	/// What a grouping request of the client did: the action and the address of the band.
	/// </summary>
	public class WHDG_CallBackAction
	{
		public WHDG_CallBackAction(string action, string bandAddress)
		{
			this.Action = action;
			this.BandAddress = bandAddress;
		}

		public string Action { get; private set; }
		public string BandAddress { get; private set; }
	}

	/// <summary>
	/// The grouping of a band's rows: the columns grouped by, in order.
	/// </summary>
	public class GroupingSettings : IStateManager, IClientState
	{
		private List<GroupedColumn> _groupedColumns = new List<GroupedColumn>();
		private ColumnGroupingSettings _columnSettings = new ColumnGroupingSettings();
		private bool _tracking;

		/// <summary>
		/// Answers the client's "Group" and "Ungroup" requests, whose value names the band
		/// ("bandAddress", empty for the top level), the column ("columnKey") and the order
		/// ("sortDirection", 1 descending). Other requests are not grouping ones: null.
		/// </summary>
		public WHDG_CallBackAction ProcessCallBack(WebHierarchicalDataGrid grid, string type, Dictionary<string, object> value)
		{
			if (type != "Group" && type != "Ungroup")
				return null;
			string address = value != null && value.ContainsKey("bandAddress") ? value["bandAddress"] as string ?? string.Empty : string.Empty;
			string columnKey = value != null && value.ContainsKey("columnKey") ? value["columnKey"] as string : null;
			Band band = grid.FindBand(address);
			GroupingSettings settings = band == null ? this : band.GroupingSettings;
			GroupedColumn existing = settings.GroupedColumns.Find(c => c.ColumnKey == columnKey);
			if (type == "Ungroup")
			{
				if (existing != null)
					settings.GroupedColumns.Remove(existing);
			}
			else if (existing == null && columnKey != null)
			{
				GroupedColumn column = new GroupedColumn { ColumnKey = columnKey, Band = band };
				if (value.ContainsKey("sortDirection") && Convert.ToInt32(value["sortDirection"]) == 1)
					column.SortDirection = DataSortDirection.Descending;
				settings.GroupedColumns.Add(column);
				settings.EnableColumnGrouping = DefaultableBoolean.True;
				grid.BehaviorEvents.OnGroupedColumnAdded(grid, new GridHierarchicalBehaviorEvents.GroupedColumnAddedEventArgs(column));
			}
			grid.RequireDataBinding(true);
			return new WHDG_CallBackAction(type, address);
		}

		bool IStateManager.IsTrackingViewState { get { return _tracking; } }

		void IStateManager.TrackViewState()
		{
			_tracking = true;
		}

		object IStateManager.SaveViewState()
		{
			List<object> state = new List<object>();
			foreach (GroupedColumn column in _groupedColumns)
				state.Add(new object[] { column.ColumnKey, (int)column.SortDirection });
			return new object[] { (int)this.EnableColumnGrouping, state.ToArray() };
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null)
				return;
			this.EnableColumnGrouping = (DefaultableBoolean)(int)state[0];
			_groupedColumns.Clear();
			foreach (object[] column in (object[])state[1])
				_groupedColumns.Add(new GroupedColumn { ColumnKey = (string)column[0], SortDirection = (DataSortDirection)(int)column[1] });
		}

		void IClientState.LoadClientProperties(object[] props)
		{
			if (props != null && props.Length > 0 && props[0] != null)
				this.EnableColumnGrouping = (DefaultableBoolean)Convert.ToInt32(props[0]);
		}

		void IClientState.LoadClientState(object[] state)
		{
			((IClientState)this).LoadClientProperties(state == null || state.Length == 0 ? null : state[0] as object[]);
		}

		[DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean EnableColumnGrouping { get; set; }

		public bool EnableColumnGroupingResolved { get { return this.EnableColumnGrouping == DefaultableBoolean.True; } }

		public List<GroupedColumn> GroupedColumns { get { return _groupedColumns; } }

		[System.Web.Script.Serialization.ScriptIgnore]
		public ColumnGroupingSettings ColumnSettings { get { return _columnSettings; } }
	}

	/// <summary>
	/// The events that a hierarchical grid raises to its behaviors.
	/// </summary>
	public class GridHierarchicalBehaviorEvents : GridBehaviorEvents
	{
		public class GroupedColumnAddedEventArgs : EventArgs
		{
			public GroupedColumnAddedEventArgs(GroupedColumn groupedColumn)
			{
				this.GroupedColumn = groupedColumn;
			}

			public GroupedColumn GroupedColumn { get; private set; }
		}

		public delegate void GroupedColumnAddedHandler(object sender, GroupedColumnAddedEventArgs e);

		public event GroupedColumnAddedHandler GroupedColumnAdded;

		internal void OnGroupedColumnAdded(object sender, GroupedColumnAddedEventArgs e) { if (this.GroupedColumnAdded != null) this.GroupedColumnAdded(sender, e); }
	}

	/// <summary>
	/// A band of columns: a level of a hierarchical grid, or the grid itself.
	/// </summary>
	public interface IBand
	{
		/// <summary>The address of the band among the bands: "0", "0.1", ...; empty for the grid.</summary>
		string BandIndexAddress { get; }
	}

	/// <summary>
	/// A behavior of a grid.
	/// </summary>
	public interface IGridBehavior
	{
		string Name { get; }
	}

	/// <summary>
	/// A behavior known to the grid by its interface.
	/// </summary>
	public interface IBehaviorInterface
	{
	}

	/// <summary>
	/// A behavior that a band's grids take from the band.
	/// </summary>
	public interface IInheritableBehavior
	{
		void CopyBandEvents(IBand band);
	}

	/// <summary>
	/// A behavior that works on the levels of a hierarchical grid too.
	/// </summary>
	public interface IHierarchicalBehavior
	{
	}

	/// <summary>
	/// A behavior that selects cells and rows.
	/// </summary>
	public interface ISelectionBehavior
	{
		SelectedCellCollection SelectedCells { get; }
		SelectedRowCollection SelectedRows { get; }
	}

	/// <summary>
	/// The sorting behavior.
	/// </summary>
	public interface ISorting
	{
		SortedColumnInfoCollection SortedColumns { get; }
		string Sort { get; set; }
	}
}
