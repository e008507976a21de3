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

		public IDPair(object[] key, int index) : this(index, key)
		{
		}

		/// <summary>
		/// The pair that the client sent: { index, key }.
		/// </summary>
		public IDPair(Dictionary<string, object> pair)
		{
			object value;
			if (pair != null && pair.TryGetValue("index", out value) && value != null)
				_index = Convert.ToInt32(value, System.Globalization.CultureInfo.InvariantCulture);
			else
				_index = -1;
			if (pair != null && pair.TryGetValue("key", out value))
				_key = value as object[];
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

		private GridRecordItemCollection _items = new GridRecordItemCollection();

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
		public GridRecordItemCollection Items { get { return _items; } }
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
	public abstract class GridBehavior : ObjectBase, IGridBehavior
	{
		private WebDataGrid _grid;
		private ClientEventsBase _clientEvents;
		private Behaviors _ownerCollection;
		private StateBag _viewState;
		private bool _loaded;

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
			if (_loaded)
				return;
			_loaded = true;
			this.OnLoad();
		}

		internal void CallOnUnload()
		{
			if (!_loaded)
				return;
			_loaded = false;
			this.OnUnload();
		}

		/// <summary>
		/// The behaviors collection the behavior is in.
		/// </summary>
		[Browsable(false)]
		public Behaviors OwnerCollection
		{
			get { return _ownerCollection; }
			internal set { _ownerCollection = value; }
		}

		/// <summary>
		/// Values that the behavior keeps across postbacks.
		/// </summary>
		protected StateBag ViewState
		{
			get
			{
				if (_viewState == null)
				{
					_viewState = new StateBag();
					if (this.IsTrackingViewState)
						((IStateManager)_viewState).TrackViewState();
				}
				return _viewState;
			}
		}

		/// <summary>
		/// Whether the grid must bind again when the behavior changes.
		/// </summary>
		protected virtual bool RequiresDataBinding { get { return false; } }

		/// <summary>
		/// Answers an action that the client posted for this behavior.
		/// </summary>
		protected virtual void OnAction(string actionType, object id, object value, object tag)
		{
		}

		internal void CallOnAction(string actionType, object id, object value, object tag)
		{
			this.OnAction(actionType, id, value, tag);
			if (this.RequiresDataBinding && _grid != null)
				_grid.RequireDataBinding(true);
		}

		/// <summary>
		/// Called when the client's asynchronous request for this behavior arrives.
		/// </summary>
		protected virtual void OnCallbackCreated(CallbackObject callbackObject)
		{
		}

		internal void CallOnCallbackCreated(CallbackObject callbackObject)
		{
			this.OnCallbackCreated(callbackObject);
		}

		/// <summary>
		/// Takes the property values that the client changed, by property index.
		/// </summary>
		protected virtual void LoadClientPropsTransactionList(Dictionary<string, object> list)
		{
			if (list == null)
				return;
			foreach (KeyValuePair<string, object> prop in list)
			{
				int index;
				if (int.TryParse(prop.Key, out index))
					this.SetValue(index, prop.Value);
			}
		}

		internal void CallLoadClientPropsTransactionList(Dictionary<string, object> list)
		{
			this.LoadClientPropsTransactionList(list);
		}

		protected virtual void SaveClientCollections(ArrayList collectionList)
		{
		}

		/// <summary>
		/// The grid's css class of the behavior's role <paramref name="role"/>, followed by <paramref name="cssClass"/>.
		/// </summary>
		public string ResolveCssClass(string cssClass, int role)
		{
			RoleInfo info = this.GetRoleInfo(role);
			if (info == null || _grid == null)
				return cssClass ?? string.Empty;
			return _grid.RunBot.StyleBot.GetStyleClassString(info.Index, cssClass);
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_viewState != null)
				((IStateManager)_viewState).TrackViewState();
		}

		protected override object SaveViewState()
		{
			return new object[] { base.SaveViewState(), _viewState == null ? null : ((IStateManager)_viewState).SaveViewState() };
		}

		protected override void LoadViewState(object savedState)
		{
			object[] state = savedState as object[];
			if (state == null)
				return;
			base.LoadViewState(state[0]);
			if (state.Length > 1 && state[1] != null)
				((IStateManager)this.ViewState).LoadViewState(state[1]);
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
			ArrayList collections = new ArrayList();
			this.SaveClientCollections(collections);
			return new object[] { state[0], state[1], this.ClientEvents == null ? null : this.ClientEvents.SaveClientState(), RunBot.ToClientState(collections) };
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

		/// <summary>
		/// The grid whose behaviors these are.
		/// </summary>
		public object Owner { get { return _grid; } }

		/// <summary>
		/// The behavior named <paramref name="name"/>, or null.
		/// </summary>
		public GridBehavior this[string name] { get { return this.Find(b => b.Name == name); } }

		public new void Add(GridBehavior behavior)
		{
			behavior.Grid = _grid;
			behavior.OwnerCollection = this;
			behavior.RegisterRoles(_grid.RunBot.StyleBot);
			_grid.TrackBehaviorViewState(behavior);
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
	public class Selection : GridBehavior, ISelectionBehavior
	{
		private SelectedCellCollection _selectedCells = new SelectedCellCollection();
		private SelectedRowCollection _selectedRows = new SelectedRowCollection();
		private SelectionAutoPostBackFlags _autoPostBackFlags = new SelectionAutoPostBackFlags();

		public SelectedCellCollection SelectedCells { get { return _selectedCells; } }

		public SelectedRowCollection SelectedRows { get { return _selectedRows; } }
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
