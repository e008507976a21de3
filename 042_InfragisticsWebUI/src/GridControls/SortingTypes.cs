using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	public enum SortDirection
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}

	/// <summary>
	/// Whether one column or several sort the rows.
	/// </summary>
	public enum SortingMode
	{
		Single,
		Multi
	}

	/// <summary>
	/// A column that sorts the rows, and in which direction.
	/// </summary>
	public class SortedColumnInfo
	{
		private FieldCollection _fields;
		private string _columnKey;
		private SortDirection _sortDirection;

		public SortedColumnInfo(FieldCollection fields, IDPair id, SortDirection sortDirection)
		{
			_fields = fields;
			_columnKey = id.Key == null || id.Key.Length == 0 ? string.Empty : Convert.ToString(id.Key[0]);
			_sortDirection = sortDirection;
		}

		public string ColumnKey { get { return _columnKey; } }

		public SortDirection SortDirection
		{
			get { return _sortDirection; }
			set { _sortDirection = value; }
		}

		/// <summary>The sorted column, or null where the grid has no column of that key.</summary>
		public GridField Column { get { return _fields == null ? null : _fields.FromKey(_columnKey) as GridField; } }

		/// <summary>The position of the column among the grid's columns, or -1.</summary>
		public int ColumnIndex { get { GridField column = this.Column; return column == null ? -1 : column.Index; } }
	}

	/// <summary>
	/// The columns that sort the rows, first key first.
	/// </summary>
	public class SortedColumnInfoCollection : List<SortedColumnInfo>
	{
		private WebDataGrid _grid;

		public SortedColumnInfoCollection(WebDataGrid grid)
		{
			_grid = grid;
		}

		public SortedColumnInfo this[string columnKey] { get { return this.Find(i => i.ColumnKey == columnKey); } }

		public bool Contains(string columnKey)
		{
			return this[columnKey] != null;
		}
	}

	/// <summary>
	/// Whether a column can be sorted, and whether its equal cells are merged when it is.
	/// </summary>
	public class SortingColumnSetting : ColumnSetting
	{
		public SortingColumnSetting()
		{
		}

		public SortingColumnSetting(WebDataGrid grid) : base(grid)
		{
		}

		[DefaultValue(true)]
		public bool Sortable { get { return this.GetValue(0, true); } set { this.SetValue(0, value); } }

		[DefaultValue(false)]
		public bool MergeCells { get { return this.GetValue(1, false); } set { this.SetValue(1, value); } }

		protected override int PropCount { get { return 2; } }
	}

	public class SortingColumnSettings : ColumnSettingCollection
	{
		public SortingColumnSettings(WebDataGrid grid) : base(grid)
		{
		}

		public void Add(SortingColumnSetting setting)
		{
			this.InternalAdd(setting);
		}

		public new SortingColumnSetting this[string columnKey] { get { return base[columnKey] as SortingColumnSetting; } }

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new SortingColumnSetting(this.Grid);
		}
	}

	/// <summary>
	/// The arguments of the ColumnSorted event: the sorted columns, and the column clicked.
	/// </summary>
	public class SortingEventArgs : EventArgs
	{
		public SortingEventArgs(SortedColumnInfoCollection sortedColumns, ControlDataField column)
		{
			this.SortedColumns = sortedColumns;
			this.Column = column;
		}

		public SortedColumnInfoCollection SortedColumns { get; private set; }
		public ControlDataField Column { get; private set; }
	}

	public delegate void ColumnSortedHandler(object sender, SortingEventArgs e);

	/// <summary>
	/// The client events of sorting: slots 3 and 4 hold ColumnSorting and ColumnSorted.
	/// </summary>
	public class SortingClientEvents : BehaviorClientEventsBase
	{
		private const int ColumnSortingID = 3, ColumnSortedID = 4;
		private static string[] _namesLocal = { "ColumnSorting", "ColumnSorted" };
		private Sorting _sorting;

		public SortingClientEvents(WebDataGrid owner, Sorting sorting, bool trackViewState) : base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
			_sorting = sorting;
		}

		[DefaultValue("")]
		public string ColumnSorting { get { return this.GetProperty(ColumnSortingID); } set { this.SetProperty(ColumnSortingID, value); } }

		[DefaultValue("")]
		public string ColumnSorted { get { return this.GetProperty(ColumnSortedID); } set { this.SetProperty(ColumnSortedID, value); } }

		/// <summary>
		/// A sort is made on the server: ColumnSorting posts back, asynchronously where the grid has Ajax.
		/// </summary>
		protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
		{
			if (indexOfClientEventName == ColumnSortingID && _sorting.Grid != null)
				return _sorting.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
			return base.PostBackAction(indexOfClientEventName);
		}
	}
}
