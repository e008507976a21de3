using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// Maps the fields of a record to the properties of the item bound from it.
	/// </summary>
	public class DataBinding : Framework.ObjectBase
	{
		private const string DataMemberID = "DataMember";
		private readonly Dictionary<string, string> _fields = new Dictionary<string, string>();

		/// <summary>
		/// The member (table, or level name) this binding applies to.
		/// </summary>
		[DefaultValue("")]
		public string DataMember
		{
			get { return this.GetValue(DataMemberID, string.Empty); }
			set { this.SetValue(DataMemberID, value); }
		}

		/// <summary>
		/// The field bound to the item property <paramref name="property"/>.
		/// </summary>
		public string this[string property]
		{
			get
			{
				string field;
				return _fields.TryGetValue(property, out field) ? field : string.Empty;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					_fields.Remove(property);
				else
					_fields[property] = value;
			}
		}

		public string TextField { get { return this["Text"]; } set { this["Text"] = value; } }
		public string ValueField { get { return this["Value"]; } set { this["Value"] = value; } }
		public string ImageUrlField { get { return this["ImageUrl"]; } set { this["ImageUrl"] = value; } }
		public string NavigateUrlField { get { return this["NavigateUrl"]; } set { this["NavigateUrl"] = value; } }
		public string ToolTipField { get { return this["ToolTip"]; } set { this["ToolTip"] = value; } }

		/// <summary>
		/// Copies the bound fields of <paramref name="record"/> into <paramref name="item"/>.
		/// </summary>
		internal void Fill(Framework.Data.IDataObject item, object record)
		{
			item.DataItem = record;
			foreach (KeyValuePair<string, string> pair in _fields)
			{
				PropertyInfo property = item.GetType().GetProperty(pair.Key);
				if (property == null || !property.CanWrite)
					continue;
				object value = DataBinder.GetPropertyValue(record, pair.Value);
				if (value == null || value is DBNull)
					continue;
				if (!property.PropertyType.IsInstanceOfType(value))
					value = property.PropertyType == typeof(string) ? Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture) : Convert.ChangeType(value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
				property.SetValue(item, value, null);
			}
		}
	}

	/// <summary>
	/// The bindings of a hierarchical control, one per data member.
	/// </summary>
	public class DataBindingCollection : List<DataBinding>
	{
		/// <summary>
		/// The binding of <paramref name="dataMember"/>, or null.
		/// </summary>
		public DataBinding Find(string dataMember)
		{
			foreach (DataBinding binding in this)
				if (string.Equals(binding.DataMember, dataMember, StringComparison.OrdinalIgnoreCase))
					return binding;
			return null;
		}
	}

}

namespace Infragistics.Web.UI.Framework.Data
{
	/// <summary>
	/// The kinds of data source that the data bots read.
	/// </summary>
	public enum DataSourceType
	{
		Unknown,
		DataSourceObject,
		IListSource,
		IEnumerable,
		IHierarchicalEnumerable,
		IHierarchicalDataSource,
		INavigateUIData
	}

	/// <summary>
	/// The order of a sort.
	/// </summary>
	public enum DataSortDirection
	{
		Ascending,
		Descending
	}

	/// <summary>
	/// Raised before a data source is given to a control; behaviors say what they need of it.
	/// </summary>
	public class DataSourceEventArgs : EventArgs
	{
		/// <summary>Whether the records must come in a collection that can be sorted.</summary>
		public bool RequireSortableCollection { get; set; }
	}

	/// <summary>
	/// The data source of a view, with the sort expression its records are read in.
	/// </summary>
	public class DataSourceObject
	{
		private string _sort = string.Empty;

		public DataSourceObject(object data)
		{
			this.Data = data;
		}

		public object Data { get; private set; }

		/// <summary>A sort expression such as "Name DESC, Age".</summary>
		public string Sort
		{
			get { return _sort; }
			set { _sort = value ?? string.Empty; }
		}
	}

	/// <summary>
	/// How a view hands its records to a control.
	/// </summary>
	public class DataAdapter
	{
		public bool RequireSortableCollection { get; set; }
	}

	/// <summary>
	/// A control's view of its data source: the records in the data source's sort order.
	/// </summary>
	public class DataSourceObjectView
	{
		private DataSourceObject _owner;
		private DataAdapter _adapter = new DataAdapter();

		public DataSourceObjectView(object data)
		{
			_owner = new DataSourceObject(data);
		}

		public DataSourceObject OwnerDataSource { get { return _owner; } }

		public DataAdapter DataAdapter { get { return _adapter; } }

		/// <summary>
		/// The records, sorted by the owner's sort expression.
		/// </summary>
		public IEnumerable Select()
		{
			object data = _owner.Data;
			DataView view = data as DataView ?? (data is DataTable ? ((DataTable)data).DefaultView : null);
			if (view != null)
			{
				if (_owner.Sort.Length == 0)
					return view;
				DataView sorted = new DataView(view.Table, view.RowFilter, _owner.Sort, view.RowStateFilter);
				return sorted;
			}
			IEnumerable records = data as IEnumerable;
			if (records == null || _owner.Sort.Length == 0)
				return records;
			List<object> list = new List<object>();
			foreach (object record in records)
				list.Add(record);
			string[] keys = _owner.Sort.Split(',');
			list.Sort(delegate(object a, object b)
			{
				foreach (string key in keys)
				{
					string name = key.Trim();
					bool descending = name.EndsWith(" DESC", StringComparison.OrdinalIgnoreCase);
					if (descending)
						name = name.Substring(0, name.Length - 5).Trim();
					else if (name.EndsWith(" ASC", StringComparison.OrdinalIgnoreCase))
						name = name.Substring(0, name.Length - 4).Trim();
					int order = DataBot.Compare(DataBinder.GetPropertyValue(a, name), DataBinder.GetPropertyValue(b, name));
					if (order != 0)
						return descending ? -order : order;
				}
				return 0;
			});
			return list;
		}
	}

	/// <summary>
	/// An item that data binding creates and fills.
	/// </summary>
	public interface IDataObject
	{
		/// <summary>The record the item was bound from.</summary>
		object DataItem { get; set; }
	}

	/// <summary>
	/// An item that holds child items.
	/// </summary>
	public interface IHierarchicalDataObject : IDataObject
	{
	}

	/// <summary>
	/// A control whose items come from data binding.
	/// </summary>
	public interface IDataBoundControl
	{
		void ClearDataItems();
		DataSourceSelectArguments CreateDataSourceSelectArguments();
	}

	/// <summary>
	/// Binds a flat list source such as a DataTable or DataSet.
	/// </summary>
	public class FlatDataBot : DataBot
	{
		public FlatDataBot(WebControl control, object dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			IList list = ((IListSource)this.DataSource).GetList();
			ITypedList typed = list as ITypedList;
			if (((IListSource)this.DataSource).ContainsListCollection && typed != null)
			{
				PropertyDescriptorCollection members = typed.GetItemProperties(null);
				if (members.Count == 0)
					return;
				list = members[0].GetValue(list[0]) as IList;
			}
			this.BindRecords(list, this.Manager.CreateRootObject(), null);
		}
	}

	/// <summary>
	/// Binds a plain enumerable such as a list of objects.
	/// </summary>
	public class EnumDataBot : DataBot
	{
		public EnumDataBot(WebControl control, IEnumerable dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			this.BindRecords((IEnumerable)this.DataSource, this.Manager.CreateRootObject(), null);
		}
	}

	/// <summary>
	/// Binds a data source control through its default view.
	/// </summary>
	public class DSDataBot : DataBot
	{
		public DSDataBot(WebControl control, object dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			DataSourceView view = ((IDataSource)this.DataSource).GetView(string.Empty);
			IDataObject root = this.Manager.CreateRootObject();
			view.Select(this.Manager.CreateDataSourceSelectArguments(), delegate(IEnumerable records)
			{
				if (records != null)
					this.BindRecords(records, root, null);
			});
		}
	}

	/// <summary>
	/// Binds a hierarchical source level by level, down to the manager's MaxDataBindDepth.
	/// </summary>
	public class HierarchicalDataBot : DataBot
	{
		public HierarchicalDataBot(WebControl control, object dataSource, DataBindingManager manager) : base(control, dataSource, manager)
		{
		}

		public override void DataBind()
		{
			IHierarchicalEnumerable root;
			if (this.DataSource is IHierarchicalDataSource)
				root = ((IHierarchicalDataSource)this.DataSource).GetHierarchicalView(string.Empty).Select();
			else if (this.DataSource is INavigateUIData && this.DataSource is IHierarchyData)
				root = ((IHierarchyData)this.DataSource).GetChildren();
			else
				root = (IHierarchicalEnumerable)this.DataSource;
			this.BindLevel(root, this.Manager.CreateRootObject(), 0);
		}

		private void BindLevel(IHierarchicalEnumerable records, IDataObject parent, int depth)
		{
			if (records == null)
				return;
			int maxDepth = this.Manager.MaxDataBindDepth;
			if (maxDepth >= 0 && depth > maxDepth)
				return;
			IList collection = this.Manager.CreateCollection(parent);
			foreach (object record in records)
			{
				IHierarchyData data = records.GetHierarchyData(record);
				DataBinding binding = null;
				if (this.Manager.DataBindings != null)
					binding = this.Manager.DataBindings.Find(data.Type);
				if (binding == null)
					binding = this.Manager.GetDefaultBinding();
				IDataObject item = this.Manager.CreateWebObject(collection);
				binding.Fill(item, record);
				INavigateUIData navigate = record as INavigateUIData;
				if (navigate != null)
				{
					SetIfEmpty(item, "Text", navigate.Name);
					SetIfEmpty(item, "Value", navigate.Value);
					SetIfEmpty(item, "NavigateUrl", navigate.NavigateUrl);
				}
				this.Manager.OnItemBound(item);
				if (data.HasChildren)
					this.BindLevel(data.GetChildren(), item, depth + 1);
			}
		}

		private static void SetIfEmpty(IDataObject item, string name, string value)
		{
			PropertyInfo property = item.GetType().GetProperty(name);
			if (property != null && property.CanWrite && property.PropertyType == typeof(string) && string.IsNullOrEmpty((string)property.GetValue(item, null)))
				property.SetValue(item, value, null);
		}
	}
}

namespace Infragistics.Web.UI
{
	using Infragistics.Web.UI.Framework.Data;

	/// <summary>
	/// Reads a data source and creates the manager's items from its records.
	/// </summary>
	public abstract class DataBot
	{
		private WebControl _control;
		private object _dataSource;
		private DataBindingManager _manager;

		protected DataBot(WebControl control, object dataSource, DataBindingManager manager)
		{
			_control = control;
			_dataSource = dataSource;
			_manager = manager;
		}

		protected WebControl Control { get { return _control; } }
		protected object DataSource { get { return _dataSource; } }
		protected DataBindingManager Manager { get { return _manager; } }

		/// <summary>
		/// The kind of <paramref name="dataSource"/>.
		/// </summary>
		public static DataSourceType AnalyzeDataSource(object dataSource)
		{
			if (dataSource is IHierarchicalDataSource)
				return DataSourceType.IHierarchicalDataSource;
			if (dataSource is IDataSource)
				return DataSourceType.DataSourceObject;
			if (dataSource is IHierarchicalEnumerable)
				return DataSourceType.IHierarchicalEnumerable;
			if (dataSource is INavigateUIData)
				return DataSourceType.INavigateUIData;
			if (dataSource is IListSource)
				return DataSourceType.IListSource;
			if (dataSource is IEnumerable)
				return DataSourceType.IEnumerable;
			return DataSourceType.Unknown;
		}

		public abstract void DataBind();

		/// <summary>
		/// Orders two values of a field: nulls first, then by the values' own order.
		/// </summary>
		public static int Compare(object a, object b)
		{
			bool aNull = a == null || a is DBNull, bNull = b == null || b is DBNull;
			if (aNull || bNull)
				return aNull == bNull ? 0 : aNull ? -1 : 1;
			return Comparer.Default.Compare(a, b);
		}

		/// <summary>
		/// <paramref name="value"/> as a value of <paramref name="type"/>; a text is read in the
		/// invariant culture. Throws FormatException or InvalidCastException where it cannot be.
		/// </summary>
		public static object ChangeType(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
				return value;
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target.IsEnum)
				return value is string ? Enum.Parse(target, (string)value, true) : Enum.ToObject(target, value);
			if (target == typeof(Guid))
				return new Guid(value.ToString());
			if (target == typeof(TimeSpan))
				return TimeSpan.Parse(value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
			return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Creates one item per record in the collection of <paramref name="parent"/>.
		/// </summary>
		protected void BindRecords(IEnumerable records, IDataObject parent, DataBinding binding)
		{
			if (binding == null)
				binding = _manager.GetDefaultBinding();
			IList collection = _manager.CreateCollection(parent);
			foreach (object record in records)
			{
				IDataObject item = _manager.CreateWebObject(collection);
				binding.Fill(item, record);
				_manager.OnItemBound(item);
			}
		}
	}
}
