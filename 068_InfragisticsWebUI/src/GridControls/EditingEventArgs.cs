using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.Utilities;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// This is the base class for editing events that will be raised on the server before
	/// a row is added or updated. Setting <see cref="Cancel"/> cancels the operation.
	/// </summary>
	public class EditingEventArgs : EventArgs
	{
		/// <summary>
		/// Set once in the constructor and read-only afterwards. RowAddingEventArgs passes null
		/// here because a new row has no id yet.
		/// </summary>
		private IDPair _rowID;

		/// <summary>
		/// Defaults to false, so the operation goes ahead unless a handler sets Cancel.
		/// </summary>
		private bool _cancel = false;

		/// <summary>
		/// Constructor used by the derived classes to initialize the row ID member.
		/// </summary>
		/// <param name="rowID">An instance of IDPair class that represents the ID of the row/record in the data source
		/// on which the add, delete, or update operations will be performed.
		/// </param>
		public EditingEventArgs(IDPair rowID)
		{
			// Null is accepted, and RowAddingEventArgs relies on that.
			_rowID = rowID;
		}

		/// <summary>
		/// Returns an instance of IDPair class that refers to the row ID.
		/// </summary>
		public IDPair RowID { get { return _rowID; } }

		/// <summary>
		/// Gets or sets a boolean value that indicates if the event on the server should be raised or not.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}
	}

	/// <summary>
	/// This is the base class for editing events that will be raised on the server after
	/// a row has been added, updated or deleted.
	/// </summary>
	public class EditedEventArgs : EventArgs
	{
		private IDPair _rowID;
		/// <summary>
		/// Null when the add, update or delete succeeded.
		/// </summary>
		private Exception _exception;
		/// <summary>
		/// Defaults to false, so an exception in Exception is passed on unless a handler marks it
		/// handled.
		/// </summary>
		private bool _exceptionHandled;

		/// <summary>
		/// Constructor used by the derived classes to initialize the row ID member and an instance of exception that
		/// takes place due to the add, delete, or update operations.
		/// </summary>
		/// <param name="rowID">An instance of IDPair class that represents the ID of the row/record in the data source
		/// on which the add, delete, or update operations are were performed.
		/// </param>
		/// <param name="exception">An instance of exception that takes place due to the add, delete, or update operations.</param>
		public EditedEventArgs(IDPair rowID, Exception exception)
		{
			_rowID = rowID;
			// The exception is stored as given and is exposed only through the read-only Exception
			// property.
			_exception = exception;
		}

		/// <summary>
		/// Returns an instance of IDPair class that refers to the row ID.
		/// </summary>
		public IDPair RowID { get { return _rowID; } }

		/// <summary>
		/// Returns an instance of exception that takes place due to the add, delete, or update operations..
		/// </summary>
		public Exception Exception { get{ return _exception;}}

		/// <summary>
		/// Gets or sets a boolean value that indicates if an exception that takes place due to the add, delete, or update operations
		/// should be suppressed or passed to the exception handler mechanism.
		/// </summary>
		public bool ExceptionHandled
		{
			get
			{
				return _exceptionHandled;
			}
			set
			{
				_exceptionHandled = value;
			}
		}
	}

	/// <summary>
	/// This class is the one that is passed in as the event arguments with the row updating event on the web data grid.
	/// </summary>
	public class RowUpdatingEventArgs : EditingEventArgs
	{
		private GridRecord _row = null;
		private Hashtable _values;
		private Hashtable _oldValues = null;

		private Dictionary<String, Object> _unboundVals = null;
		private Dictionary<String, Object> _oldUnboundVals = null;

		/// <summary>
		/// Constructor that takes in an instance of the grid row/record, the new value, the old value, and the row ID row being updated.
		/// </summary>
		/// <param name="row">An instance of <see cref="GridRecord"/> class that represents the grid row/record to which the update occurred.</param>
		/// <param name="values">An instance of hash table (dictionary) that represents the new values with the row/record being updated</param>
		/// <param name="oldValues">An instance of hash table (dictionary) that represents the old values before the row/record was updated.</param>
		public RowUpdatingEventArgs( GridRecord row, Hashtable values, Hashtable oldValues )
			: base(row.IDPair)
		{
			// The base constructor has already read row.IDPair, so a null row throws a
			// NullReferenceException before this line runs.
			_row = row;
			_values = values;
			_oldValues = oldValues;

			// This overload has no unbound values, so it uses empty dictionaries. Handlers can
			// then enumerate UnboundValues without a null check.
			_unboundVals = new Dictionary<String, Object>( );
			_oldUnboundVals = new Dictionary<String, Object>( );
		}

		/// <summary>
		/// Constructor that takes in an instance of the grid row/record, the new value, the old value, the new unbound value, the old unbind value, and the row ID row being updated.
		/// </summary>
		/// <param name="row">An instance of <see cref="GridRecord"/> class that represents the grid row/record to which the update occurred.</param>
		/// <param name="values">An instance of hash table (dictionary) that represents the new values with the row/record being updated</param>
		/// <param name="oldValues">An instance of hash table (dictionary) that represents the old values before the row/record was updated.</param>
		/// <param name="unboundValues">An instance of dictionary that represents the new values of the unbound columns with the row/record being updated</param>
		/// <param name="oldUnboundValues">An instance of dictionary that represents the old values of the unbound columns before the row/record was updated.</param>
		public RowUpdatingEventArgs( GridRecord row, Hashtable values, Hashtable oldValues, 
			Dictionary< String, Object > unboundValues, Dictionary< String, Object > oldUnboundValues )
			: base(row.IDPair)
		{
			_row = row;
			_values = values;
			_oldValues = oldValues;
			// These are stored as passed, with no copy or null replacement, so callers of this
			// overload decide whether they may be null.
			_unboundVals = unboundValues;
			_oldUnboundVals = oldUnboundValues;
		}

		/// <summary>
		/// Returns an instance of <see cref="GridRecord"/> class that represents the grid row/record that was updated.
		/// </summary>
		public GridRecord Row { get { return _row; } }

		/// <summary>
		/// Returns an instance of hash table (dictionary) that represents the new values with the row/record being updated
		/// </summary>
		public Hashtable Values { get { return _values; } }

		/// <summary>
		/// Returns an instance of hash table (dictionary) that represents the old values before the row/record was updated
		/// </summary>
		public Hashtable OldValues { get { return _oldValues; } }

		/// <summary>
		/// Returns an instance of dictionary that represents the new values of the unbound columns with the row/record being updated
		/// </summary>
		public Dictionary< String, Object > UnboundValues { get { return _unboundVals; } }

		/// <summary>
		/// Returns an instance of dictionary that represents the old values of the unbound columns before the row/record was updated.
		/// </summary>
		public Dictionary< String, Object > OldUnboundValues { get { return _oldUnboundVals; } }
	}

	/// <summary>
	/// This class is the one that is passed in as the event arguments with the row updated event on the web data grid.
	/// </summary>
	public class RowUpdatedEventArgs : EditedEventArgs
	{
		/// <summary>
		/// Takes the row id rather than the record, so it can still be built after the operation
		/// has failed.
		/// </summary>
		public RowUpdatedEventArgs( IDPair rowID, Exception exception )
			: base(rowID, exception)
		{
		}
	}

	/// <summary>
	/// This class is the one that is passed in as the event arguments with the contained row/record deleting event on the web data grid.
	/// </summary>
	public class RowDeletingEventArgs : EventArgs
	{
		/// <summary>
		/// Unlike the other "before" args, this one does not derive from EditingEventArgs and
		/// carries the record instead of an IDPair. It keeps its own Cancel flag.
		/// </summary>
		private GridRecord _row;
		private bool _cancel = false;

		/// <summary>
		/// Constructor that takes in an instance of the grid row/record being deleted.
		/// </summary>
		/// <param name="row">An instance of <see cref="GridRecord"/> class that represents the ID of the grid row/record to be deleted.</param>
		public RowDeletingEventArgs( GridRecord row )
		{
			// No null check is made, so Row may be null if the caller passes null.
			_row = row;
		}

		/// <summary>
		/// Returns an instance of <see cref="GridRecord"/> class that represents the grid row/record being deleted.
		/// </summary>
		public GridRecord Row { get { return _row; } }

		/// <summary>
		/// Gets or sets a boolean value that indicates if the event on the server should be raised or not.
		/// </summary>
		public bool Cancel
		{
			get
			{
				return _cancel;
			}
			set
			{
				_cancel = value;
			}
		}
	}

	/// <summary>
	/// This class is the one that is passed in as the event arguments with the contained row/record deleted event on the web data grid.
	/// </summary>
	public class RowDeletedEventArgs : EditedEventArgs
	{
		public RowDeletedEventArgs( IDPair rowID, Exception exception )
			: base( rowID, exception )
		{
		}
	}

	/// <summary>
	/// This class is the one that is passed in as the event arguments with the row adding event on the web data grid.
	/// </summary>
	public class RowAddingEventArgs : EditingEventArgs
	{
		private Hashtable _values;
		private Dictionary<String, Object> _unboundVals;

		/// <summary>
		/// Constructor used to initialize the required members.
		/// </summary>
		/// <param name="values">
		/// An instance of hashtable that represents the new values to be applied to the data source. 
		/// This value can be null when a new row is added and no cell in that new row has been edited.
		/// </param>
		public RowAddingEventArgs( Hashtable values )
			: base(null)
		{
			// Values may be null when no cell of the new row was edited, but UnboundValues is
			// always a fresh empty dictionary from this overload.
			_values = values;
			_unboundVals = new Dictionary<String, Object>( );
		}

		/// <summary>
		/// Constructor used to initialize the required members.
		/// </summary>
		/// <param name="values">
		/// An instance of hashtable that represents the new values to be applied to the data source. 
		/// This value can be null when a new row is added and no cell in that new row has been edited.
		/// </param>
		public RowAddingEventArgs( Hashtable values, Dictionary< String, Object > unboundValues )
			: base( null )
		{
			_values = values;
			// Stored as passed, so UnboundValues is null if the caller passes null.
			_unboundVals = unboundValues;
		}

		/// <summary>
		/// Returns an instance of hashtable that represents the new values to be applied to the data source. 
		/// This value can be null when a new row is added and no cell in that new row has been edited.
		/// </summary>
		public Hashtable Values { get { return _values; } }
		/// <summary>
		/// Returns a dictionary where Key is the FieldLayout key and Value is an object that represent the Value inside of the cell
		/// used to initialize the unbound column
		/// </summary>
		public Dictionary< String, Object > UnboundValues { get { return _unboundVals; } }
	}

	/// <summary>
	/// This class is the one that is passed in as the event arguments with the row added event on the web data grid.
	/// </summary>
	public class RowAddedEventArgs : EditedEventArgs
	{
		public RowAddedEventArgs( IDPair rowID, Exception exception )
			: base(rowID, exception)
		{
		}
	}

	#region RowEditing Client Binding classes

	/// <summary>
	/// Class for adding client level binding of custom data to cell editor controls which exists in 
	/// <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate">RowEditingTemplate</see> 
	/// of the WebDataGrid
	/// </summary>
	public class RowEditingClientBinding : Infragistics.Web.UI.Framework.ObjectBase, ICollectionObject
	{
		#region Private members

		/// <summary>
		/// Set when the binding is added to a RowEditingClientBindingCollection and cleared when it
		/// is removed. It stays null when the owner is some other collection type.
		/// </summary>
		private RowEditingClientBindingCollection _parentCollection = null;

		#endregion //Private members

		#region Public values

		/// <summary>
		/// Gets/Sets Column Key
		/// </summary>
		[
		System.ComponentModel.DefaultValue( "" ),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")
		]
		public string ColumnKey
		{
			get
			{
				// Slot indexes 0 to 3 are the stored property positions and must stay below
				// PropCount.
				return (string)GetValue(0, string.Empty);
			}
			set
			{
				SetValue(0, value);
			}
		}

		/// <summary>
		/// Gets/Sets control ID of related control in RowEditingTemplate
		/// </summary>
		[
		System.ComponentModel.DefaultValue( "" ),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_WDG_B_ERT_P_ControlID")
		]
		public string ControlID
		{
			get
			{
				return (string)GetValue(1, string.Empty);
			}
			set
			{
				SetValue(1, value);
			}
		}

		/// <summary>
		/// Gets/Sets function name or javascript code which will get value of custom editor
		/// </summary>
		[
		System.ComponentModel.DefaultValue( "" ),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")
		]
		public string GetValueJavaScript
		{
			get
			{
				return (string)GetValue(2, string.Empty);
			}
			set
			{
				SetValue(2, value);
			}
		}

		/// <summary>
		/// Gets/Sets function name or javascript code which will set value of custom editor
		/// </summary>
		[
		System.ComponentModel.DefaultValue( "" ),
		System.ComponentModel.NotifyParentProperty(true),
		LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")
		]
		public string SetValueJavaScript
		{
			get
			{
				return (string)GetValue(3, string.Empty);
			}
			set
			{
				SetValue(3, value);
			}
		}

		#endregion //Public values

		#region Overrides/Overloads

		/// <summary>
		/// Overriden. Returns the property count for the object
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// Must equal the number of GetValue/SetValue slots used above (0 to 3); a new
				// property needs this raised.
				return 4;
			}
		}

		/// <summary>
		/// Overriden. Returns FullAddress for the object. Used in error reporting for object serialization.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				// Identifies the binding by its column key in serialization error messages, and is
				// empty when no key is set.
				return ColumnKey;
			}
		}
	
		/// <summary>
		/// Overriden. Saves properties on the client. Called during a callback.
		/// </summary>
		protected override void SaveClientProperties()
		{
			// A binding that is not in a collection with a template finds no control.
			System.Web.UI.Control c = (_parentCollection != null && _parentCollection.RowEditing != null) ? _parentCollection.RowEditing.FindControlInTemplate(ControlID) : null;
			// client ID and unique ID cannot be dirty by design. They are useless by their semantic.
			if( c != null )
			{
				WriteClientOnlyProperty("cid", c.ClientID);
				WriteClientOnlyProperty("uid", c.UniqueID);
			}
			base.SaveClientProperties();
		}

		#endregion //Overrides/Overloads

		#region ICollectionObject implementation

		string ICollectionObject.GetObjectType()
		{
			return "RowEditingClientBinding";
		}

		void ICollectionObject.OnRemovedFromCollection(Infragistics.Web.UI.Framework.ObjectCollection owner )
		{
			_parentCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(Infragistics.Web.UI.Framework.ObjectCollection owner )
		{
			// Becomes null if the owner is not a RowEditingClientBindingCollection, so Index then
			// reports -1.
			_parentCollection = owner as RowEditingClientBindingCollection;
		}

		/// <summary>
		/// Left empty on purpose, so a collection marking an item dirty has no effect on a binding.
		/// </summary>
		void ICollectionObject.SetDirty()
		{
		}

		int Infragistics.Web.UI.Framework.ICollectionObject.Index
		{
			get
			{
				if( _parentCollection != null )
				{
					return _parentCollection.IndexOf( this );
				}
				return -1;
			}
		}

		#endregion //ICollectionObject implementation
	}

	/// <summary>
	/// Collection which suites as contaienr for RowEditingClientBinding items. It divides .NET object and 
	/// can create RowEditingClientBinding items.
	/// </summary>
	public class RowEditingClientBindingCollection : Infragistics.Web.UI.Framework.ObjectCollection
	{
		#region Members

		/// <summary>
		/// These static maps are shared by every instance and filled lazily by InitStaticFields.
		/// Each maps a type full name to its index in the matching array.
		/// </summary>
		private static Hashtable _supportedControlMap;
		private static Hashtable _excludedControlMap;

		/// <summary>
		/// Each entry is made of the control type's full name, a script expression that reads the
		/// value and a script that writes it. {ClientID}, {UniqueID} and {value} are placeholders
		/// to be replaced before use. Lookups match by exact full name, so derived control types
		/// are not found here.
		/// </summary>
		private static string[][] _supportedControls = 
		{
			new string[]{
				"System.Web.UI.WebControls.TextBox", "$get({ClientID}).value", "$get({ClientID}).value={value} == null ? '' : {value}"

			},
			new string[]{
				"System.Web.UI.WebControls.CheckBox", "$get({ClientID}).checked", "$get({ClientID}).checked={value}"
			},
			new string[]{
				"System.Web.UI.WebControls.Calendar", "$get({ClientID}).value", "$get({ClientID}).value={value}"
			},
			new string[]{
				"System.Web.UI.WebControls.DropDownList", "$get({ClientID}).value", "$get({ClientID}).value={value}"
			},
			new string[]{
				"System.Web.UI.WebControls.ListBox", "$get({ClientID}).value", "$get({ClientID}).value={value}"
			},
			new string[]{
				"System.Web.UI.WebControls.RadioButtonList",
				
				@"(function(){
	var r_b_elems=document.getElementsByName({UniqueID});
	for(var i=0;i<r_b_elems.length;i++)
		if(r_b_elems[i].checked)
			return r_b_elems[i].value;
	return null;
})()",
				@"{
	var $rbl$=document.getElementsByName({UniqueID});
	for(var $i$=0;$i$<$rbl$.length;$i$++)
		if($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))
			break;
}"
			},
			new string[]{
				"Infragistics.WebUI.WebCombo.WebCombo", "igcmbo_getComboById({ClientID}).getValue()", "igcmbo_getComboById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebDataInput.WebTextEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebDataInput.WebNumericEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebDataInput.WebCurrencyEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebDataInput.WebDateTimeEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebDataInput.WebMaskEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebDataInput.WebPercentEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.WebUI.WebSchedule.WebDateChooser", "igdrp_getComboById({ClientID}).getValue()", "igdrp_getComboById({ClientID}).setValue({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebTextEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebMaskEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebNumericEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebPercentEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebCurrencyEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebDateTimeEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebDatePicker", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebMonthCalendar", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			},
			new string[]{
				"Infragistics.Web.UI.EditorControls.WebRating", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"
			}
		};
		/// <summary>
		/// These types are never given getter/setter script and are skipped when flattening the
		/// template controls; exclusion is checked before support.
		/// </summary>
		private static string[] _excludedControls = 
		{
			"System.Web.UI.WebControls.Label",
			"System.Web.UI.WebControls.BaseDataList",
			"System.Web.UI.WebControls.Button",
			"System.Web.UI.WebControls.TableRow",
			"System.Web.UI.WebControls.Table",
			"System.Web.UI.WebControls.TableCell",
			"System.Web.UI.WebControls.Image",
			"System.Web.UI.WebControls.LinkButton",
			"System.Web.UI.WebControls.DataListItem",
			"System.Web.UI.WebControls.FileUpload",
			"System.Web.UI.WebControls.HyperLink",
			"System.Web.UI.WebControls.LoginName",
			"System.Web.UI.WebControls.Panel",
			"System.Web.UI.WebControls.SiteMapNodeItem",
			"System.Web.UI.WebControls.ValidationSummary"
		};

		private RowEditingTemplate _editRow;

		#endregion //Members

		#region Constructors
		/// <summary>
		/// Parameterless constructor
		/// </summary>
		public RowEditingClientBindingCollection()
		{
			// The shared maps are built here, or by the first static JavaScriptGetter/JavaScriptSetter.
			InitStaticFields();
		
		}
		/// <summary>
		/// Constructor with an instance of row editing template passed in
		/// as a parameter.
		/// </summary>
		/// <param name="editRow">An instance of row editing template.</param>
		public RowEditingClientBindingCollection(RowEditingTemplate editRow)
		{
			this._editRow = editRow;

			InitStaticFields();
		}
		#endregion Constructors

		#region Event Raisers/Overrides

		/// <summary>
		/// Returns an instance of Row Editing Template.
		/// </summary>
		public RowEditingTemplate RowEditing
		{
			get
			{
				return this._editRow;
			}
		}

		#endregion //Event Raisers/Overrides

		#region Helpers
		private static void InitStaticFields()
		{
			// The maps are built only once, on first construction. The null check is not
			// synchronized, so two threads can both build the maps; the contents come out the same
			// either way.
			if (_supportedControlMap == null)
			{
				// The capacity is only an initial size, and the Hashtable grows to fit all
				// entries.
				_supportedControlMap = new Hashtable(10);
				for (int		i = 0; i < _supportedControls.Length; i++)
					_supportedControlMap[_supportedControls[i][0]] = i; 
			}

			if (_excludedControlMap == null)
			{
				_excludedControlMap = new Hashtable(10);
				for (int	i = 0; i < _excludedControls.Length; i++)
					_excludedControlMap[_excludedControls[i]] = i; 
			}
		}

		/// <summary>
		/// Static function which determining which function returns value for given control
		/// </summary>
		/// <param name="controlType">Type of control</param>
		/// <returns>Function name or javascript code expression. Used on client side.</returns>
		public static string JavaScriptGetter(System.Type controlType)
		{
			// A null type gives an empty string instead of throwing.
			if (controlType == null) return string.Empty;

			return JavaScriptGetter(controlType.FullName);
		}
		/// <summary>
		/// <see cref="JavaScriptGetter(System.Type)"/>
		/// </summary>
		public static string JavaScriptGetter(string controlTypeName)
		{
			// A null type name throws, because Hashtable rejects null keys.
			InitStaticFields();
			if(_excludedControlMap[controlTypeName] != null)
				return string.Empty;
			// An unknown type gives an empty string, just as an excluded one does, so callers
			// cannot tell the two apart.
			if(_supportedControlMap[controlTypeName] != null)
				return _supportedControls[(int)_supportedControlMap[controlTypeName]][1];
			return string.Empty;
		}

		/// <summary>
		/// Static function which determining which function sets value for given control
		/// </summary>
		/// <param name="controlType">Type of control</param>
		/// <returns>Function name or javascript code expression. Used on client side.</returns>
		public static string JavaScriptSetter(System.Type controlType)
		{
			if (controlType == null) return string.Empty;

			return JavaScriptSetter(controlType.FullName);
		}
		/// <summary>
		/// <see cref="JavaScriptSetter(System.Type)"/>
		/// </summary>
		public static string JavaScriptSetter(string controlTypeName)
		{
			// Mirrors JavaScriptGetter, with the same empty-string result for excluded or unknown
			// types.
			InitStaticFields();
			if(_excludedControlMap[controlTypeName] != null)
				return string.Empty;
			if(_supportedControlMap[controlTypeName] != null)
				return _supportedControls[(int)_supportedControlMap[controlTypeName]][2];
			return string.Empty;
		}

		#endregion //Helpers

		#region Methods
		/// <summary>
		/// Performs no action.
		/// </summary>
		public void SyncWithControls(System.Web.UI.ControlCollection controls )
		{
		}

		/// <summary>
		/// Walks the whole control tree depth first and adds each non-excluded WebControl in
		/// document order. Children of excluded or non-web controls are still visited.
		/// </summary>
		private void StraightenControlCollection(System.Web.UI.ControlCollection controls, System.Collections.Generic.List<System.Web.UI.WebControls.WebControl> list)
		{
			foreach (System.Web.UI.Control c in controls)
			{
				if (c is System.Web.UI.WebControls.WebControl)
					if (_excludedControlMap[c.GetType().FullName] == null)
						list.Add(c as System.Web.UI.WebControls.WebControl);
				StraightenControlCollection(c.Controls, list);
			}
		}
		
		/// <summary>
		/// Finds position of given control in control collection
		/// </summary>
		protected internal int GetControlPosition(System.Web.UI.WebControls.WebControl control)
		{
			// Matches on the control's ID rather than its reference and returns the first binding
			// found, or -1 when none matches.
			for (int i = 0; i < Count; i++)
				if (this[i].ControlID == control.ID) return i;
			return -1;
		}

		/// <summary>
		/// Overloaded for allowing collection to create ControlTemplates
		/// </summary>
		/// <param name="objectType">Object type to define what is being created</param>
		/// <returns>New ControlTemplate</returns>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			switch (objectType)
			{
				// The string must equal what GetObjectType returns, so that serialized items can
				// be rebuilt.
				case "RowEditingClientBinding":
					return new RowEditingClientBinding();
			}

			return null;
		}

		/// <summary>
		/// Adds new RowEditingClientBinding item to collection
		/// </summary>
		/// <param name="item">Item to add</param>
		public virtual int Add(RowEditingClientBinding item)
		{
			// Tracking starts only after the item is stored, and only if the collection is already
			// tracking, so that later changes to the item reach view state.
			int retValue = base.InternalAdd(item);
			
			if (((System.Web.UI.IStateManager)this).IsTrackingViewState)
				((System.Web.UI.IStateManager)item).TrackViewState();

			((Framework.ICollectionObject)item).OnAddedToCollection(this);

			return retValue;
		}
		
		#endregion //Methods

		#region Public properties

		/// <summary>
		/// Returns reference to item in collection 
		/// </summary>
		public new RowEditingClientBinding this[int index]
		{
			get
			{
				return (RowEditingClientBinding)base.List[index];
			}
			set
			{
				base.List[index] = value;
			}
		}
		
		/// <summary>
		/// Gets item by column key
		/// </summary>
		public RowEditingClientBinding this[string columnKey]
		{
			get
			{
				// This is a linear scan that returns the first binding with an exactly matching
				// key (case-sensitive). It returns null when nothing matches.
				for (int i = 0; i < Count; i++)
					if (this[i].ColumnKey == columnKey)
						return this[i];
				return null;
			}
		}
		#endregion //Public properties
	}
    #endregion
}
