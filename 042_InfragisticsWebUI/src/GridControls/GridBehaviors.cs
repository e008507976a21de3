using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The row selectors: a cell before each row, numbered where RowNumbering is on.
	/// </summary>
	public class RowSelectors : GridBehavior
	{
		public override string Name { get { return "RowSelectors"; } }

		[DefaultValue(false)]
		public bool RowNumbering { get { return this.GetValue("RN", false); } set { this.SetValue("RN", value); } }
	}

	/// <summary>
	/// Paging: the rows are shown a page at a time.
	/// </summary>
	public class Paging : GridBehavior
	{
		public override string Name { get { return "Paging"; } }

		[DefaultValue(0)]
		public int PageIndex { get { return this.GetValue("PI", 0); } set { this.SetValue("PI", value); } }

		[DefaultValue(10)]
		public int PageSize { get { return this.GetValue("PS", 10); } set { this.SetValue("PS", value); } }
	}

	/// <summary>
	/// Virtual scrolling: the rows are fetched as the grid scrolls.
	/// </summary>
	public class VirtualScrolling : GridBehavior
	{
		public override string Name { get { return "VirtualScrolling"; } }
	}

	/// <summary>
	/// The kinds of column summary.
	/// </summary>
	public enum SummaryType
	{
		Average,
		Count,
		Max,
		Min,
		Sum,
		Custom
	}

	/// <summary>
	/// A summary shown under a column.
	/// </summary>
	public class Summary
	{
		public Summary()
		{
		}

		public Summary(SummaryType summaryType)
		{
			this.SummaryType = summaryType;
		}

		public SummaryType SummaryType { get; set; }
		public string CustomSummaryName { get; set; } = string.Empty;
		public string CssClass { get; set; } = string.Empty;
	}

	/// <summary>
	/// The summaries of one column, in the order they are shown.
	/// </summary>
	public class ColumnSummaryInfo
	{
		private List<Summary> _summaries = new List<Summary>();

		public string ColumnKey { get; set; } = string.Empty;
		public List<Summary> Summaries { get { return _summaries; } }
	}

	/// <summary>
	/// The summaries of the columns.
	/// </summary>
	public class ColumnSummaryInfoCollection : List<ColumnSummaryInfo>
	{
		public ColumnSummaryInfo this[string columnKey]
		{
			get
			{
				foreach (ColumnSummaryInfo info in this)
					if (info.ColumnKey == columnKey)
						return info;
				return null;
			}
		}

		/// <summary>
		/// Adds the summary of <paramref name="summaryType"/> to the column <paramref name="columnKey"/>.
		/// </summary>
		public Summary Add(string columnKey, SummaryType summaryType)
		{
			ColumnSummaryInfo info = this[columnKey];
			if (info == null)
			{
				info = new ColumnSummaryInfo { ColumnKey = columnKey };
				this.Add(info);
			}
			Summary summary = new Summary(summaryType);
			info.Summaries.Add(summary);
			return summary;
		}

		/// <summary>
		/// The number of summary rows: the most summaries that one column has.
		/// </summary>
		public int GetMaxSummaryRows()
		{
			int max = 0;
			foreach (ColumnSummaryInfo info in this)
				max = Math.Max(max, info.Summaries.Count);
			return max;
		}

		public int GetMaxSummaryNumberVisible()
		{
			return this.GetMaxSummaryRows();
		}

		/// <summary>
		/// Whether some column has a summary in row <paramref name="row"/>.
		/// </summary>
		public bool IsVisibleRow(int row)
		{
			foreach (ColumnSummaryInfo info in this)
				if (row < info.Summaries.Count)
					return true;
			return false;
		}

		/// <summary>
		/// The summary in row <paramref name="order"/> of the column, or null.
		/// </summary>
		public Summary GetSummaryByOrder(string columnKey, int order)
		{
			ColumnSummaryInfo info = this[columnKey];
			return info == null || order >= info.Summaries.Count ? null : info.Summaries[order];
		}
	}

	/// <summary>
	/// How a kind of summary is shown in a column.
	/// </summary>
	public class SummarySetting
	{
		public SummaryType SummaryType { get; set; }
		public string CustomSummaryName { get; set; } = string.Empty;
		public string CssClass { get; set; } = string.Empty;

		/// <summary>
		/// The text of the summary; {0} is the kind of summary, {1} its value.
		/// </summary>
		public string FormatString { get; set; } = "{0} = {1}";
	}

	public class SummarySettingCollection : List<SummarySetting>
	{
		public SummarySetting this[SummaryType summaryType]
		{
			get { return this.Find(s => s.SummaryType == summaryType); }
		}

		public SummarySetting CustomSummaryByName(string name)
		{
			return this.Find(s => s.SummaryType == SummaryType.Custom && s.CustomSummaryName == name);
		}
	}

	/// <summary>
	/// The summary settings of one column.
	/// </summary>
	public class SummaryRowSetting : ColumnSetting
	{
		private SummarySettingCollection _summarySettings = new SummarySettingCollection();

		public SummaryRowSetting()
		{
		}

		public SummaryRowSetting(WebDataGrid grid) : base(grid)
		{
		}

		public SummarySettingCollection SummarySettings { get { return _summarySettings; } }
	}

	public class SummaryRowSettings : ColumnSettingCollection
	{
		public SummaryRowSettings(WebDataGrid grid) : base(grid)
		{
		}

		public void Add(SummaryRowSetting setting)
		{
			this.InternalAdd(setting);
		}

		public new SummaryRowSetting this[string columnKey] { get { return base[columnKey] as SummaryRowSetting; } }

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new SummaryRowSetting(this.Grid);
		}
	}

	/// <summary>
	/// The summary row: summaries of the columns' values under the rows.
	/// </summary>
	public class SummaryRow : GridBehavior, IColumnSettings
	{
		private ColumnSummaryInfoCollection _columnSummaries = new ColumnSummaryInfoCollection();
		private SummaryRowSettings _columnSettings;

		public override string Name { get { return "SummaryRow"; } }

		public ColumnSummaryInfoCollection ColumnSummaries { get { return _columnSummaries; } }

		public SummaryRowSettings ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
					_columnSettings = new SummaryRowSettings(this.Grid);
				return _columnSettings;
			}
		}

		ColumnSettingCollection IColumnSettings.ColumnSettings { get { return this.ColumnSettings; } }

		string IColumnSettings.ItemName { get { return "Summary Row Column Setting"; } }

		/// <summary>
		/// Whether the summaries of a row are drawn together, leaving out the rows no column fills.
		/// </summary>
		[DefaultValue(DefaultableBoolean.NotSet)]
		public DefaultableBoolean EnableCompactRendering { get { return this.GetValue("ECR", DefaultableBoolean.NotSet); } set { this.SetValue("ECR", value); } }

		public bool EnableCompactRenderingResolved { get { return this.EnableCompactRendering != DefaultableBoolean.False; } }

		[DefaultValue("")]
		public string SummariesCssClass { get { return this.GetValue("SCC", string.Empty); } set { this.SetValue("SCC", value); } }

		[DefaultValue("")]
		public string EmptyFooterText { get { return this.GetValue("EFT", string.Empty); } set { this.SetValue("EFT", value); } }

		/// <summary>
		/// The text of <paramref name="summary"/> over the values of <paramref name="column"/> in the grid's rows.
		/// </summary>
		public string GetSummaryValue(GridField column, Summary summary, ColumnSummaryInfo info, SummaryRowSetting settings, bool forClient)
		{
			List<object> values = new List<object>();
			foreach (GridRecord row in this.Grid.Rows)
				foreach (GridRecordItem item in row.Items)
					if (item.Column == column && item.Value != null && !(item.Value is DBNull))
						values.Add(item.Value);
			object result = null;
			switch (summary.SummaryType)
			{
				case SummaryType.Count:
					result = values.Count;
					break;
				case SummaryType.Sum:
				case SummaryType.Average:
					decimal sum = 0;
					foreach (object value in values)
						sum += Convert.ToDecimal(value, CultureInfo.InvariantCulture);
					result = summary.SummaryType == SummaryType.Sum ? sum : values.Count == 0 ? 0 : sum / values.Count;
					break;
				case SummaryType.Min:
				case SummaryType.Max:
					foreach (object value in values)
						if (result == null || (Comparer.Default.Compare(value, result) < 0) == (summary.SummaryType == SummaryType.Min))
							result = value;
					break;
				default:
					return this.EmptyFooterText;
			}
			SummarySetting setting = settings == null ? null : settings.SummarySettings[summary.SummaryType];
			string format = setting == null ? "{0} = {1}" : setting.FormatString;
			return string.Format(CultureInfo.CurrentCulture, format, summary.SummaryType, column.FormatValue(result));
		}
	}

	/// <summary>
	/// An image button of the grid, such as the expand and collapse buttons.
	/// </summary>
	public class GridBehaviorsImageButton : System.Web.UI.IStateManager
	{
		private string _defaultImageName;
		private bool _tracking;

		bool System.Web.UI.IStateManager.IsTrackingViewState { get { return _tracking; } }

		void System.Web.UI.IStateManager.TrackViewState()
		{
			_tracking = true;
		}

		object System.Web.UI.IStateManager.SaveViewState()
		{
			return this.ImageUrl;
		}

		void System.Web.UI.IStateManager.LoadViewState(object state)
		{
			this.ImageUrl = state as string ?? string.Empty;
		}

		public GridBehaviorsImageButton(string defaultImageName)
		{
			_defaultImageName = defaultImageName;
		}

		[DefaultValue("")]
		public string ImageUrl { get; set; } = string.Empty;

		public string DefaultImageName { get { return _defaultImageName; } }
	}
}
