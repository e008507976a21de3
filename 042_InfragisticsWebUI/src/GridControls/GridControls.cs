using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Which grid events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GridAutoPostBackFlags
	{
		[DefaultValue(false)]
		public bool HeaderCheckBoxChecked { get; set; }
	}

	/// <summary>
	/// The address of a row: its index and its data key.
	/// </summary>
	public class IDPair
	{
		private int _index;
		private object[] _key;

		public IDPair(int index, object[] key)
		{
			_index = index;
			_key = key;
		}

		public int Index { get { return _index; } }
		public object[] Key { get { return _key; } }
	}

	/// <summary>
	/// A row of the grid.
	/// </summary>
	public class GridRecord
	{
		private IDPair _idPair;
		private object _dataItem;

		public GridRecord(IDPair idPair, object dataItem)
		{
			_idPair = idPair;
			_dataItem = dataItem;
		}

		private List<GridRecordItem> _items = new List<GridRecordItem>();

		public IDPair IDPair { get { return _idPair; } }
		public object DataItem { get { return _dataItem; } }
		public int Index { get { return _idPair.Index; } }

		/// <summary>
		/// The position at which the row is drawn.
		/// </summary>
		public int RenderIndex { get { return _idPair.Index; } }

		/// <summary>
		/// The cells of the row, one per column.
		/// </summary>
		public List<GridRecordItem> Items { get { return _items; } }
	}

	/// <summary>
	/// The filters set on the columns of a grid.
	/// </summary>
	public class ColumnFilters : List<object>
	{
	}

	/// <summary>
	/// A behavior of the grid (sorting, editing, activation, ...): its settings, roles, scripts,
	/// client events and client state.
	/// </summary>
	public abstract class GridBehavior : ObjectBase
	{
		private WebDataGrid _grid;
		private ClientEventsBase _clientEvents;

		protected GridBehavior() : base(false)
		{
		}

		public abstract string Name { get; }

		/// <summary>
		/// Whether the behavior is on.
		/// </summary>
		[DefaultValue(true)]
		public virtual bool Enabled
		{
			get { return this.GetValue("Enabled", true); }
			set { this.SetValue("Enabled", value); }
		}

		[Browsable(false)]
		public WebDataGrid Grid
		{
			get { return _grid; }
			internal set { _grid = value; }
		}

		/// <summary>
		/// The run bot of the grid the behavior belongs to.
		/// </summary>
		protected RunBot ControlRunBot { get { return _grid == null ? null : _grid.RunBot; } }

		/// <summary>
		/// The client events of the behavior, created by <see cref="CreateClientEvents"/>.
		/// </summary>
		protected ClientEventsBase ClientEvents
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = this.CreateClientEvents();
				return _clientEvents;
			}
		}

		protected virtual ClientEventsBase CreateClientEvents()
		{
			return null;
		}

		/// <summary>
		/// The number of roles the behavior adds to the grid's.
		/// </summary>
		protected virtual int GetRoleCount()
		{
			return 0;
		}

		protected virtual RoleInfo GetRoleInfo(int index)
		{
			return null;
		}

		internal void RegisterRoles(StyleBot styleBot)
		{
			for (int i = 0; i < this.GetRoleCount(); i++)
				styleBot.AddRole(this.GetRoleInfo(i));
		}

		/// <summary>
		/// Called when the grid loads.
		/// </summary>
		protected virtual void OnLoad()
		{
		}

		/// <summary>
		/// Called when the grid unloads.
		/// </summary>
		protected virtual void OnUnload()
		{
		}

		internal void CallOnLoad()
		{
			this.OnLoad();
		}

		internal void CallOnUnload()
		{
			this.OnUnload();
		}

		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		internal List<ScriptReference> GetScriptReferences()
		{
			List<ScriptReference> references = new List<ScriptReference>();
			this.RegisterScripts(references);
			return references;
		}

		protected virtual void LoadClientCollections(object[] data)
		{
		}

		internal void CallLoadClientCollections(object[] data)
		{
			this.LoadClientCollections(data);
		}

		/// <summary>
		/// The client state of the behavior, with its client events.
		/// </summary>
		protected internal override object[] SaveClientState()
		{
			object[] state = base.SaveClientState();
			if (this.ClientEvents == null)
				return state;
			return new object[] { state[0], state[1], this.ClientEvents.SaveClientState() };
		}
	}

	/// <summary>
	/// The behaviors that a grid has turned on.
	/// </summary>
	public class Behaviors : List<GridBehavior>
	{
		private WebDataGrid _grid;

		internal Behaviors(WebDataGrid grid)
		{
			_grid = grid;
		}

		public new void Add(GridBehavior behavior)
		{
			behavior.Grid = _grid;
			behavior.RegisterRoles(_grid.RunBot.StyleBot);
			base.Add(behavior);
		}

		public RowSelectors RowSelectors { get { return this.GetBehavior<RowSelectors>(); } }

		public Paging Paging { get { return this.GetBehavior<Paging>(); } }

		/// <summary>
		/// The behavior of type <typeparamref name="T"/>, or null.
		/// </summary>
		public T GetBehavior<T>() where T : GridBehavior
		{
			foreach (GridBehavior behavior in this)
				if (behavior is T)
					return (T)behavior;
			return null;
		}

		/// <summary>
		/// The first behavior that implements <typeparamref name="T"/>, or null.
		/// </summary>
		public T GetBehaviorByInterface<T>() where T : class
		{
			foreach (GridBehavior behavior in this)
				if (behavior is T)
					return behavior as T;
			return null;
		}
	}

	/// <summary>
	/// The client events of a grid behavior.
	/// </summary>
	public abstract class BehaviorClientEventsBase : ClientEventsBase
	{
		protected BehaviorClientEventsBase(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
		}
	}

	/// <summary>
	/// The client events of a behavior that edits cells: slots 3 to 6 hold the edit mode events.
	/// </summary>
	public class EditableClientEvents : BehaviorClientEventsBase
	{
		private const int EnteringEditModeID = 3, EnteredEditModeID = 4, ExitingEditModeID = 5, ExitedEditModeID = 6;
		private static string[] _namesLocal = { "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode" };
		protected new const int NumberOfProperties = 7;

		public EditableClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
		}

		[DefaultValue("")]
		public string EnteringEditMode { get { return this.GetProperty(EnteringEditModeID); } set { this.SetProperty(EnteringEditModeID, value); } }
		[DefaultValue("")]
		public string EnteredEditMode { get { return this.GetProperty(EnteredEditModeID); } set { this.SetProperty(EnteredEditModeID, value); } }
		[DefaultValue("")]
		public string ExitingEditMode { get { return this.GetProperty(ExitingEditModeID); } set { this.SetProperty(ExitingEditModeID, value); } }
		[DefaultValue("")]
		public string ExitedEditMode { get { return this.GetProperty(ExitedEditModeID); } set { this.SetProperty(ExitedEditModeID, value); } }
	}

	/// <summary>
	/// A behavior that edits rows.
	/// </summary>
	public interface IEditingBehavior
	{
		/// <summary>Whether changes are kept on the client and sent together.</summary>
		bool BatchUpdating { get; }
	}

	/// <summary>
	/// The editing behavior: row updating, adding and deleting.
	/// </summary>
	public class EditingCore : GridBehavior, IEditingBehavior
	{
		private EditingClientEvents _clientEvents;

		public override string Name { get { return "EditingCore"; } }

		[DefaultValue(false)]
		public bool BatchUpdating
		{
			get { return this.GetValue(0, false); }
			set { this.SetValue(0, value); }
		}

		public EditingClientEvents EditingClientEvents
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = new EditingClientEvents(this.Grid, this.IsTrackingViewState);
				return _clientEvents;
			}
		}

		protected override int PropCount { get { return 1; } }
	}

	/// <summary>
	/// Which activation events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ActivationAutoPostBackFlags
	{
		[DefaultValue(false)]
		public bool ActiveCellChanged { get; set; }
	}

	/// <summary>
	/// The activation behavior: the active cell.
	/// </summary>
	public class Activation : GridBehavior
	{
		private ActivationAutoPostBackFlags _autoPostBackFlags = new ActivationAutoPostBackFlags();
		private ActivationClientEvents _clientEvents;

		public override string Name { get { return "Activation"; } }

		public ActivationAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public ActivationClientEvents ActivationClientEvents
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = new ActivationClientEvents(this.Grid, this, this.IsTrackingViewState);
				return _clientEvents;
			}
		}
	}

	/// <summary>
	/// The filtering behavior.
	/// </summary>
	public class Filtering : GridBehavior
	{
		private FilteringClientEvents _clientEvents;

		public override string Name { get { return "Filtering"; } }

		public FilteringClientEvents FilteringClientEvents
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = new FilteringClientEvents(this.Grid, this, this.IsTrackingViewState);
				return _clientEvents;
			}
		}
	}

	/// <summary>
	/// The template of the row editing dialog.
	/// </summary>
	public class RowEditingTemplate
	{
		private Control _container = new TemplateContainer();

		/// <summary>
		/// The control that holds the instantiated template.
		/// </summary>
		public Control Container { get { return _container; } }

		/// <summary>
		/// The control of the template whose ID is <paramref name="id"/>, or null.
		/// </summary>
		public Control FindControlInTemplate(string id)
		{
			if (string.IsNullOrEmpty(id))
				return null;
			return _container.FindControl(id);
		}
	}

	/// <summary>
	/// The naming container that an instantiated template is put in.
	/// </summary>
	public class TemplateContainer : Control, INamingContainer
	{
	}

}

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Which selection events post the page back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SelectionAutoPostBackFlags
	{
		[DefaultValue(false)] public bool CellSelectionChanged { get; set; }
		[DefaultValue(false)] public bool ColumnSelectionChanged { get; set; }
		[DefaultValue(false)] public bool RowSelectionChanged { get; set; }
	}

	public class SelectedCellCollection : List<object>
	{
	}

	public class SelectedRowCollection : List<GridRecord>
	{
	}

	public class SelectedColumnCollection : List<object>
	{
	}

	/// <summary>
	/// The selection behavior: selected cells, rows and columns.
	/// </summary>
	public class Selection : GridBehavior
	{
		private SelectionAutoPostBackFlags _autoPostBackFlags = new SelectionAutoPostBackFlags();
		private SelectionClientEvents _clientEvents;

		public override string Name { get { return "Selection"; } }

		public SelectionAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public SelectionClientEvents SelectionClientEvents
		{
			get
			{
				if (_clientEvents == null)
					_clientEvents = new SelectionClientEvents(this.Grid, this, this.IsTrackingViewState);
				return _clientEvents;
			}
		}
	}
}
