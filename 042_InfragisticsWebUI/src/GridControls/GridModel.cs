using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The state of a check box cell.
	/// </summary>
	public enum CheckBoxState
	{
		Unchecked = 0,
		Checked = 1,
		Indeterminate = 2
	}

	/// <summary>
	/// A field whose cells show check boxes.
	/// </summary>
	public interface ICheckBoxField
	{
		CheckBoxState CalculateState(object value);
	}

	/// <summary>
	/// A field of a data bound control: its key, the data field it shows, and the type of its values.
	/// </summary>
	public class ControlDataField : ObjectBase, ICollectionObject
	{
		private Type _type = typeof(string);
		private ObjectCollection _collection;

		public ControlDataField() : base(false)
		{
		}

		[DefaultValue("")]
		public string Key { get { return this.GetValue(0, string.Empty); } set { this.SetValue(0, value); } }

		[DefaultValue("")]
		public string DataFieldName { get { return this.GetValue(1, string.Empty); } set { this.SetValue(1, value); } }

		[DefaultValue(false)]
		public bool Hidden { get { return this.GetValue(2, false); } set { this.SetValue(2, value); } }

		/// <summary>
		/// The type of the field's values, taken from the data source when bound.
		/// </summary>
		[Browsable(false)]
		public Type Type
		{
			get { return _type; }
			set { _type = value ?? typeof(string); }
		}

		/// <summary>
		/// The position of the field in its collection, or -1.
		/// </summary>
		[Browsable(false)]
		public int Index { get { return ((ICollectionObject)this).Index; } }

		protected override int PropCount { get { return 3; } }

		string ICollectionObject.GetObjectType() { return this.GetType().Name; }
		void ICollectionObject.OnAddedToCollection(ObjectCollection owner) { _collection = owner; }
		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner) { _collection = null; }
		void ICollectionObject.SetDirty() { }
		int ICollectionObject.Index { get { return _collection == null ? -1 : _collection.IndexOf(this); } }
	}

	/// <summary>
	/// The caption of a column's header or footer.
	/// </summary>
	public class FieldCaption
	{
		[DefaultValue("")]
		public string Text { get; set; }

		[DefaultValue("")]
		public string CssClass { get; set; }

		private System.Collections.Hashtable _xmlAttributes = new System.Collections.Hashtable();

		/// <summary>
		/// Markup that behaviors add to the caption, such as "postText" after its text.
		/// </summary>
		[Browsable(false)]
		public System.Collections.Hashtable XmlAttributes { get { return _xmlAttributes; } }

		/// <summary>
		/// The css class the caption is drawn with.
		/// </summary>
		public string CssClassResolved { get { return this.CssClass ?? string.Empty; } }
	}

	/// <summary>
	/// A column of a grid.
	/// </summary>
	public class GridField : ControlDataField
	{
		private FieldCaption _header = new FieldCaption();
		private FieldCaption _footer = new FieldCaption();

		public FieldCaption Header { get { return _header; } }

		public FieldCaption Footer { get { return _footer; } }

		/// <summary>
		/// The header caption, as the behaviors reach it.
		/// </summary>
		[Browsable(false)]
		public FieldCaption HeaderCaption { get { return _header; } }

		[DefaultValue(typeof(Unit), "")]
		public Unit Width { get { return this.GetValue(3, Unit.Empty, false); } set { this.SetValue(3, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture)); } }

		[DefaultValue("{0}")]
		public string DataFormatString { get { return this.GetValue(4, "{0}"); } set { this.SetValue(4, value); } }

		[DefaultValue("")]
		public string CssClass { get { return this.GetValue(5, string.Empty); } set { this.SetValue(5, value); } }

		/// <summary>
		/// The text of <paramref name="value"/> in the column's format.
		/// </summary>
		public virtual string FormatValue(object value)
		{
			if (value == null || value is DBNull)
				return string.Empty;
			return string.Format(CultureInfo.CurrentCulture, this.DataFormatString, value);
		}

		protected override int PropCount { get { return 6; } }
	}

	/// <summary>
	/// A column bound to a data field.
	/// </summary>
	public class BoundDataField : GridField
	{
	}

	/// <summary>
	/// A column whose cells show a template.
	/// </summary>
	public class TemplateDataField : GridField
	{
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate ItemTemplate { get; set; }
	}

	/// <summary>
	/// A column bound to a boolean data field, shown as check boxes.
	/// </summary>
	public class BoundCheckBoxField : BoundDataField, ICheckBoxField
	{
		public CheckBoxState CalculateState(object value)
		{
			if (value == null || value is DBNull)
				return CheckBoxState.Indeterminate;
			return Convert.ToBoolean(value, CultureInfo.InvariantCulture) ? CheckBoxState.Checked : CheckBoxState.Unchecked;
		}
	}

	/// <summary>
	/// A collection whose enumeration gives the items that are shown, in order.
	/// </summary>
	public interface IVisibleItemsEnumerable : IEnumerable
	{
	}

	/// <summary>
	/// The fields of a data bound control.
	/// </summary>
	public class FieldCollection : ObjectCollection, IVisibleItemsEnumerable
	{
		/// <summary>
		/// The field whose key is <paramref name="key"/>, or null.
		/// </summary>
		public ControlDataField FromKey(string key)
		{
			foreach (ControlDataField field in this.List)
				if (field.Key == key)
					return field;
			return null;
		}
	}

	/// <summary>
	/// The columns of a grid.
	/// </summary>
	public class GridFieldCollection : FieldCollection
	{
		public int Add(GridField field)
		{
			return this.InternalAdd(field);
		}

		public new GridField this[int index] { get { return (GridField)this.List[index]; } }

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return objectType == "BoundCheckBoxField" ? new BoundCheckBoxField() : (ICollectionObject)new BoundDataField();
		}
	}

	/// <summary>
	/// A cell of a grid row.
	/// </summary>
	public class GridRecordItem
	{
		private GridRecord _row;
		private GridField _column;
		private object _value;

		internal GridRecordItem(GridRecord row, GridField column, object value)
		{
			_row = row;
			_column = column;
			_value = value;
		}

		public GridRecord Row { get { return _row; } }
		public GridField Column { get { return _column; } }

		/// <summary>
		/// Whether the cell shows a template; the columns here show values.
		/// </summary>
		public bool HasTemplate { get { return this.TemplateContainer != null; } }

		public TemplateContainer TemplateContainer { get; set; }

		private Dictionary<string, object> _extraInternalProps = new Dictionary<string, object>();

		/// <summary>
		/// Values that behaviors keep on the cell while the grid is bound and drawn.
		/// </summary>
		internal Dictionary<string, object> ExtraInternalProps { get { return _extraInternalProps; } }
		public object Value { get { return _value; } set { _value = value; } }
		public string Text { get { return _column.FormatValue(_value); } }
	}

	/// <summary>
	/// The rows of a grid.
	/// </summary>
	public class GridRecordCollection : List<GridRecord>
	{
	}

	/// <summary>
	/// The cells of a row.
	/// </summary>
	public class GridRecordItemCollection : List<GridRecordItem>
	{
		/// <summary>
		/// The cell of the column <paramref name="key"/>, or null.
		/// </summary>
		public GridRecordItem FindItemByKey(string key)
		{
			return this.Find(i => i.Column.Key == key);
		}
	}

	/// <summary>
	/// The captions of a header that is laid out apart from the columns.
	/// </summary>
	public class HeaderLayout
	{
		private Dictionary<string, FieldCaption> _captions = new Dictionary<string, FieldCaption>();

		public Dictionary<string, FieldCaption> Captions { get { return _captions; } }

		public FieldCaption GetHeaderCaption(string key)
		{
			FieldCaption caption;
			return _captions.TryGetValue(key, out caption) ? caption : null;
		}
	}

	/// <summary>
	/// The run bot of a grid: the grid's roles.
	/// </summary>
	public class GridBot : RunBot
	{
		public GridBot(IControlMain controlMain) : base(controlMain)
		{
		}

		private Behaviors Behaviors
		{
			get
			{
				WebDataGrid grid = this.ControlMain as WebDataGrid;
				return grid != null ? grid.Behaviors : ((WebHierarchicalDataGrid)this.ControlMain).Behaviors;
			}
		}

		/// <summary>
		/// The behaviors' client state, each under its name.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			foreach (GridBehavior behavior in this.Behaviors)
				propertyObjectList.Add(new object[] { behavior.Name, behavior.SaveClientState() });
		}

		/// <summary>
		/// The properties the client changed, each entry a behavior's name and its changed properties by index.
		/// </summary>
		protected override int LoadClientObjects(object[] objects)
		{
			foreach (object entry in objects)
			{
				object[] pair = entry as object[];
				GridBehavior behavior = pair == null || pair.Length < 2 ? null : this.Behaviors[pair[0] as string];
				if (behavior != null)
					behavior.CallLoadClientPropsTransactionList(pair[1] as Dictionary<string, object>);
			}
			return objects.Length;
		}

		/// <summary>
		/// The actions the client posted: behavior name, action, item id, value and tag.
		/// </summary>
		protected override void LoadTransactions()
		{
			if (this.TransactionLists == null)
				return;
			foreach (object entry in this.TransactionLists)
			{
				object[] action = entry as object[];
				GridBehavior behavior = action == null || action.Length < 2 ? null : this.Behaviors[action[0] as string];
				if (behavior == null)
					continue;
				object value = action.Length > 3 ? action[3] : null;
				behavior.CallOnCallbackCreated(new CallbackObject(action[1] as string, value));
				behavior.CallOnAction(action[1] as string, action.Length > 2 ? action[2] : null, value, action.Length > 4 ? action[4] : null);
			}
		}

		/// <summary>
		/// While the grid has no columns yet (a page that binds in its Load generates them there), the posted
		/// state waits until the grid loads, so the columns it names are found.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get { return ((WebDataGrid)this.ControlMain).Columns.Count == 0; }
		}

		protected override AppStyleInfo AppStyleInfo()
		{
			return new AppStyleInfo("WebDataGrid", "ig_datagrid.css", "igg_", new RoleInfo[] {
				new RoleInfo("Control"), new RoleInfo("HeaderRow"), new RoleInfo("HeaderCaption"),
				new RoleInfo("FooterArea"), new RoleInfo("FooterCaption"), new RoleInfo("Item"), new RoleInfo("AltItem"),
				new RoleInfo("RowSelector"), new RoleInfo("ExpansionColumn"), new RoleInfo("HeaderRowSelector"),
				new RoleInfo("GroupIndentCell"), new RoleInfo("GroupIndentHeaderCell"), new RoleInfo("GroupedRow") });
		}
	}

	/// <summary>
	/// What the flat and the hierarchical grid share.
	/// </summary>
	public abstract class BaseGrid : ControlMain
	{
		private JavaScriptSerializer _serializer = new JavaScriptSerializer();

		[DefaultValue("")]
		public string ItemCssClass { get; set; } = string.Empty;

		[DefaultValue("")]
		public string AltItemCssClass { get; set; } = string.Empty;

		internal JavaScriptSerializer JavaScriptSerializer { get { return _serializer; } }

		private bool _requiresDataBinding;

		/// <summary>
		/// Asks the grid to bind again before it renders.
		/// </summary>
		public void RequireDataBinding(bool required)
		{
			_requiresDataBinding = required;
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if (_requiresDataBinding)
				this.DataBind();
		}

		/// <summary>
		/// The markup that <paramref name="control"/> renders.
		/// </summary>
		public static string RenderControlToString(Control control)
		{
			System.IO.StringWriter text = new System.IO.StringWriter(CultureInfo.InvariantCulture);
			control.RenderControl(new HtmlTextWriter(text));
			return text.ToString();
		}
	}

	/// <summary>
	/// A grid: columns bound to the fields of a data source, one row per record, and behaviors.
	/// </summary>
	public class WebDataGrid : BaseGrid
	{
		private GridAutoPostBackFlags _autoPostBackFlags = new GridAutoPostBackFlags();
		private Behaviors _behaviors;
		private GridFieldCollection _fields = new GridFieldCollection();
		private GridRecordCollection _rows = new GridRecordCollection();

		private GridBehaviorEvents _behaviorEvents = new GridBehaviorEvents();
		private DataSourceObjectView _dataView;
		private HeaderLayout _headerLayout;

		/// <summary>
		/// The key of the ColumnSorted event among the grid's events.
		/// </summary>
		public static readonly object EventColumnSortedID = new object();

		public WebDataGrid()
		{
			_behaviors = new Behaviors(this);
		}

		/// <summary>
		/// The events the grid raises to its behaviors.
		/// </summary>
		[Browsable(false)]
		public GridBehaviorEvents BehaviorEvents { get { return _behaviorEvents; } }

		/// <summary>
		/// The grid's server events, by key.
		/// </summary>
		[Browsable(false)]
		public System.ComponentModel.EventHandlerList GridEvents { get { return this.Events; } }

		/// <summary>
		/// Raised after the client sorted a column.
		/// </summary>
		public event ColumnSortedHandler ColumnSorted
		{
			add { this.Events.AddHandler(EventColumnSortedID, value); }
			remove { this.Events.RemoveHandler(EventColumnSortedID, value); }
		}

		/// <summary>
		/// Whether the records are kept in view state between postbacks.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableDataViewState { get; set; }

		/// <summary>
		/// Whether the client draws the rows from the client state.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableClientRendering { get; set; }

		/// <summary>
		/// Whether the rows are cleared before the grid binds again.
		/// </summary>
		[Browsable(false)]
		public bool RequireRecordsClear { get; set; }

		[Browsable(false)]
		public HeaderLayout HeaderLayout
		{
			get { return _headerLayout; }
			set { _headerLayout = value; }
		}

		public bool HasHeaderLayout { get { return _headerLayout != null; } }

		/// <summary>
		/// The grid's view of its data source, with the sort its records are read in.
		/// </summary>
		public DataSourceObjectView GetDataView()
		{
			if (_dataView == null && this.DataSource != null)
			{
				_dataView = new DataSourceObjectView(this.DataView ?? this.DataSource);
				DataSourceEventArgs e = new DataSourceEventArgs();
				_behaviorEvents.OnDataSourceAssigning(this, e);
				_dataView.DataAdapter.RequireSortableCollection = e.RequireSortableCollection;
			}
			return _dataView;
		}

		/// <summary>
		/// Forgets the view of the data source, so the next binding reads it again.
		/// </summary>
		public void InvalidateDataSource()
		{
			_dataView = null;
		}

		/// <summary>
		/// Whether some column that <paramref name="validator"/> accepts needs a sortable collection.
		/// </summary>
		public bool IsSortableCollectionRequired(FieldCollection columns, Predicate<ControlDataField> validator)
		{
			foreach (ControlDataField field in columns)
				if (validator(field))
					return true;
			return false;
		}

		public ControlDataField FindColumn(string key)
		{
			return _fields.FromKey(key);
		}

		/// <summary>
		/// Clears the rows, keeping the columns and behaviors.
		/// </summary>
		public void PartialResetToDefault()
		{
			_rows.Clear();
		}


		/// <summary>
		/// Asks the client to draw the whole grid again after an asynchronous request.
		/// </summary>
		public void RequestFullAsyncRender()
		{
			this.RunBot.SetValue("FullAsyncRender", true);
		}


		public GridAutoPostBackFlags AutoPostBackFlags { get { return _autoPostBackFlags; } }

		public Behaviors Behaviors { get { return _behaviors; } }

		public GridClientEvents ClientEvents { get { return (GridClientEvents)this.ClientEventsBase; } }

		/// <summary>
		/// The columns of the grid.
		/// </summary>
		public GridFieldCollection Columns { get { return _fields; } }

		public GridFieldCollection Fields { get { return _fields; } }

		public GridRecordCollection Rows { get { return _rows; } }

		/// <summary>
		/// Whether a column is made for each field of the data source that no column shows.
		/// </summary>
		[DefaultValue(true)]
		public bool AutoGenerateColumns { get; set; } = true;

		[DefaultValue(true)]
		public bool ShowHeader { get; set; } = true;

		[DefaultValue(false)]
		public bool ShowFooter { get; set; }

		[DefaultValue("")]
		public string DataKeyFields { get; set; } = string.Empty;

		public object DataSource { get; set; }

		/// <summary>
		/// The view of the data source that the rows are made from.
		/// </summary>
		internal DataView DataView
		{
			get
			{
				if (this.DataSource is DataView)
					return (DataView)this.DataSource;
				if (this.DataSource is DataTable)
					return ((DataTable)this.DataSource).DefaultView;
				if (this.DataSource is DataSet && ((DataSet)this.DataSource).Tables.Count > 0)
					return ((DataSet)this.DataSource).Tables[0].DefaultView;
				return null;
			}
		}

		/// <summary>
		/// Makes the columns (where none shows a field) and a row per record of the data source.
		/// </summary>
		public override void DataBind()
		{
			_rows.Clear();
			this.RequireDataBinding(false);
			this.RequireRecordsClear = false;
			if (this.DataSource == null)
				return;
			foreach (GridBehavior behavior in _behaviors)
				behavior.CallOnLoad();
			DataSourceObjectView dataView = this.GetDataView();
			_behaviorEvents.OnDataBinding(this);
			IEnumerable records = dataView.Select();
			if (records == null)
				return;
			PropertyDescriptorCollection properties = records is ITypedList ? ((ITypedList)records).GetItemProperties(null) : null;
			int index = 0;
			foreach (object record in records)
			{
				if (properties == null)
					properties = TypeDescriptor.GetProperties(record);
				if (index == 0)
					this.GenerateColumns(properties);
				GridRecord row = this.CreateRecord(new IDPair(index, this.GetKey(record)), record);
				foreach (GridField field in _fields)
				{
					PropertyDescriptor property = properties.Find(field.DataFieldName.Length > 0 ? field.DataFieldName : field.Key, true);
					row.Items.Add(new GridRecordItem(row, field, property == null ? null : property.GetValue(record)));
				}
				_rows.Add(row);
				index++;
			}
			_behaviorEvents.OnDataBound(this);
		}

		/// <summary>
		/// Creates the row of <paramref name="record"/>.
		/// </summary>
		protected virtual GridRecord CreateRecord(IDPair id, object record)
		{
			return new GridRecord(id, record);
		}

		private void GenerateColumns(PropertyDescriptorCollection properties)
		{
			foreach (PropertyDescriptor property in properties)
			{
				if (typeof(IBindingList).IsAssignableFrom(property.PropertyType))
					continue;
				ControlDataField field = _fields.FromKey(property.Name);
				if (field != null)
				{
					field.Type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
					continue;
				}
				if (!this.AutoGenerateColumns)
					continue;
				GridField column = property.PropertyType == typeof(bool) ? new BoundCheckBoxField() : new BoundDataField();
				column.Key = property.Name;
				column.DataFieldName = property.Name;
				column.Header.Text = property.Name;
				column.Type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
				_fields.Add(column);
			}
		}

		private object[] GetKey(object record)
		{
			if (this.DataKeyFields.Length == 0)
				return null;
			string[] names = this.DataKeyFields.Split(',');
			object[] key = new object[names.Length];
			for (int i = 0; i < names.Length; i++)
				key[i] = DataBinder.GetPropertyValue(record, names[i].Trim());
			return key;
		}

		protected override RunBot CreateRunBot()
		{
			return new GridBot(this);
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new GridClientEvents(this, this.IsTrackingViewState);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			foreach (GridBehavior behavior in _behaviors)
				behavior.CallOnLoad();
		}

		protected override void OnUnload(EventArgs e)
		{
			foreach (GridBehavior behavior in _behaviors)
				behavior.CallOnUnload();
			base.OnUnload(e);
		}

		/// <summary>
		/// Starts tracking the view state of <paramref name="behavior"/> where the grid tracks its own.
		/// </summary>
		internal void TrackBehaviorViewState(GridBehavior behavior)
		{
			if (this.IsTrackingViewState)
				((IStateManager)behavior).TrackViewState();
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			foreach (GridBehavior behavior in _behaviors)
				this.TrackBehaviorViewState(behavior);
		}

		/// <summary>
		/// The grid's view state, then its behaviors', in their order.
		/// </summary>
		protected override object SaveViewState()
		{
			object[] behaviors = new object[_behaviors.Count];
			for (int i = 0; i < behaviors.Length; i++)
				behaviors[i] = ((IStateManager)_behaviors[i]).SaveViewState();
			return new Pair(base.SaveViewState(), behaviors);
		}

		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			object[] behaviors = (object[])state.Second;
			for (int i = 0; i < behaviors.Length && i < _behaviors.Count; i++)
				if (behaviors[i] != null)
					((IStateManager)_behaviors[i]).LoadViewState(behaviors[i]);
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			_behaviorEvents.OnRenderingContent(this);
			base.RenderContents(writer);
			StyleBot styles = this.RunBot.StyleBot;
			writer.AddAttribute(HtmlTextWriterAttribute.Class, styles.GetStyleClassString(0, this.CssClass));
			writer.RenderBeginTag(HtmlTextWriterTag.Table);
			if (this.ShowHeader)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, styles.GetStyleClassString(1));
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				foreach (GridField field in _fields)
				{
					if (field.Hidden)
						continue;
					writer.AddAttribute(HtmlTextWriterAttribute.Class, styles.GetStyleClassString(2));
					writer.RenderBeginTag(HtmlTextWriterTag.Th);
					writer.WriteEncodedText(field.Header.Text ?? field.Key);
					writer.Write(field.HeaderCaption.XmlAttributes["postText"] as string);
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
			}
			foreach (GridRecord row in _rows)
			{
				writer.AddAttribute(HtmlTextWriterAttribute.Class, styles.GetStyleClassString(row.Index % 2 == 0 ? 5 : 6));
				writer.RenderBeginTag(HtmlTextWriterTag.Tr);
				foreach (GridRecordItem item in row.Items)
				{
					if (item.Column.Hidden)
						continue;
					GeneratingCellAttributesEventArgs attributes = new GeneratingCellAttributesEventArgs(item);
					_behaviorEvents.OnGeneratingCellAttributes(this, attributes);
					if (attributes.StrBuilder.Length > 0)
						writer.AddAttribute(HtmlTextWriterAttribute.Class, attributes.StrBuilder.ToString());
					writer.RenderBeginTag(HtmlTextWriterTag.Td);
					writer.WriteEncodedText(item.Text);
					writer.RenderEndTag();
				}
				writer.RenderEndTag();
				this.RenderRowChildren(writer, row);
			}
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes what belongs under <paramref name="row"/>; a plain grid has nothing there.
		/// </summary>
		protected virtual void RenderRowChildren(HtmlTextWriter writer, GridRecord row)
		{
		}
	}

	/// <summary>
	/// A setting of a behavior for one column, named by the column's key.
	/// </summary>
	public abstract class ColumnSetting : ObjectBase, ICollectionObject
	{
		private const string ColumnKeyID = "CK";
		private WebDataGrid _grid;
		private ObjectCollection _collection;

		protected ColumnSetting() : base(false)
		{
		}

		protected ColumnSetting(WebDataGrid grid) : base(false)
		{
			_grid = grid;
		}

		[DefaultValue("")]
		public string ColumnKey
		{
			get { return this.GetValue(ColumnKeyID, string.Empty); }
			set { this.SetValue(ColumnKeyID, value); }
		}

		[Browsable(false)]
		public WebDataGrid Grid
		{
			get { return _grid; }
			internal set { _grid = value; }
		}

		/// <summary>
		/// The grid, for the members that any grid has.
		/// </summary>
		protected BaseGrid BaseGrid { get { return _grid; } }

		protected internal override string FullAddress { get { return this.ColumnKey; } }

		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("key", this.ColumnKey);
			base.SaveClientProperties();
		}

		string ICollectionObject.GetObjectType() { return this.GetType().Name; }
		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_collection = owner;
			ColumnSettingCollection settings = owner as ColumnSettingCollection;
			if (_grid == null && settings != null)
				_grid = settings.Grid;
		}
		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner) { _collection = null; }
		void ICollectionObject.SetDirty() { }
		int ICollectionObject.Index { get { return _collection == null ? -1 : _collection.IndexOf(this); } }
	}

	/// <summary>
	/// A column setting of an editing behavior: whether the column is read only.
	/// </summary>
	public class ColumnEditSetting : ColumnSetting
	{
		public ColumnEditSetting()
		{
		}

		public ColumnEditSetting(WebDataGrid grid) : base(grid)
		{
		}

		[DefaultValue(false)]
		public bool ReadOnly { get { return this.GetValue(0, false); } set { this.SetValue(0, value); } }

		protected override int PropCount { get { return 1; } }
	}

	/// <summary>
	/// The column settings of row editing.
	/// </summary>
	public class EditingColumnSetting : ColumnEditSetting
	{
		public EditingColumnSetting()
		{
		}

		public EditingColumnSetting(WebDataGrid grid) : base(grid)
		{
		}
	}

	/// <summary>
	/// The column settings of a behavior, found by column key.
	/// </summary>
	public class ColumnSettingCollection : ObjectCollection
	{
		private WebDataGrid _grid;

		public ColumnSettingCollection()
		{
		}

		public ColumnSettingCollection(WebDataGrid grid)
		{
			_grid = grid;
		}

		[Browsable(false)]
		public WebDataGrid Grid { get { return _grid; } }

		/// <summary>
		/// The setting of the column <paramref name="columnKey"/>, or null.
		/// </summary>
		public ColumnSetting this[string columnKey]
		{
			get
			{
				foreach (ColumnSetting setting in this.List)
					if (setting.ColumnKey == columnKey)
						return setting;
				return null;
			}
		}

		public int Add(ColumnSetting setting)
		{
			return this.InternalAdd(setting);
		}

		public new ColumnSetting this[int index] { get { return (ColumnSetting)this.List[index]; } }

		protected void InternalRemove(object item)
		{
			this.List.Remove(item);
		}

		protected void SetDirty()
		{
			foreach (object item in this.List)
				((ICollectionObject)item).SetDirty();
		}
	}

	public class EditingColumnSettings : ColumnSettingCollection
	{
		public EditingColumnSettings()
		{
		}

		public EditingColumnSettings(WebDataGrid grid) : base(grid)
		{
		}

		public void Add(EditingColumnSetting setting)
		{
			this.InternalAdd(setting);
		}

		public new EditingColumnSetting this[string columnKey] { get { return base[columnKey] as EditingColumnSetting; } }

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new EditingColumnSetting(this.Grid);
		}
	}

	/// <summary>
	/// A behavior with settings per column.
	/// </summary>
	public interface IColumnSettings
	{
		ColumnSettingCollection ColumnSettings { get; }

		/// <summary>The name of one setting, as the designer shows it.</summary>
		string ItemName { get; }
	}

	/// <summary>
	/// A behavior that edits cells, with settings per column.
	/// </summary>
	public abstract class EditableBehaviorBase : GridBehavior, IColumnSettings
	{
		private ColumnSettingCollection _columnSettings;

		public abstract ColumnSettingCollection CreateColumnSettings();

		ColumnSettingCollection IColumnSettings.ColumnSettings
		{
			get
			{
				if (_columnSettings == null)
					_columnSettings = this.CreateColumnSettings();
				return _columnSettings;
			}
		}

		string IColumnSettings.ItemName { get { return this.Name + " Column Setting"; } }
	}
}
