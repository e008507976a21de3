using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.GridControls
{
    #region RowEditingClientBinding class

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.Web.UI.Framework;
    using System.Collections;
    using System.ComponentModel;


    /// <summary>
    /// Represents the association between the property value in the <see cref="RowEditingTemplate"/> ControlTemplate property and the <see cref="Infragistics.Web.UI.GridControls.Columns.FieldBase"/> (column).
    /// </summary>
    public class RowEditingClientBinding : ObjectBase, ICollectionObject
    {

        #region PropertyIds

        /// <summary>
        /// The numeric values are StateBag slots. Count must stay last and equal the number of real
        /// properties, because PropCount uses it to size the slots.
        /// </summary>
        private enum PropertyIds
        {
            ColumnKey = 0,
            ControlID = 1,
            GetValueJavaScript = 2,
            SetValueJavaScript = 3,
            Count = 4,
        }

        #endregion // PropertyIds

        #region Properties

        /// <summary>
        /// Gets or sets the <see cref="Columns.FieldBase.Key">ColumnKey</see> for the column whose values will be set/get via the associated control.
        /// </summary>
        [LocalizedDescription("LD_WDG_B_ERT_P_ColumnKey")]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        public string ColumnKey
        {
            get
            {
                // An unset key reads as an empty string, never null.
                return this.GetValue<string>( (int)PropertyIds.ColumnKey, string.Empty );
            }
            set
            {
                this.SetValue( (int)PropertyIds.ColumnKey, value );
            }
        }

        /// <summary>
        /// Gets or sets the ID of the Control that is associated with the <see cref="Columns.FieldBase.Key">ColumnKey</see> property.  When NamingContainerMode
        /// is set to Automatic, the ControlID is assigned from the UniqueID of the Control.
        /// </summary>
        [LocalizedDescription("LD_WDG_B_ERT_P_ControlID")]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        public string ControlID
        {
            get
            {
                return this.GetValue<string>((int)PropertyIds.ControlID, string.Empty);
            }
            set
            {
                this.SetValue((int)PropertyIds.ControlID, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the JavaScript function that returns the value of the associated Control during <i>client-side</i> editing.  
        /// </summary>
        [LocalizedDescription("LD_WDG_B_ERT_P_GetValueJavaScript")]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        public string GetValueJavaScript
        {
            get
            {
                return this.GetValue<string>( (int)PropertyIds.GetValueJavaScript, string.Empty );
            }
            set
            {
                this.SetValue( (int)PropertyIds.GetValueJavaScript, value );
            }
        }

        /// <summary>
        /// Gets or sets the name of the JavaScript function that sets the value to the associated Control during <i>client-side</i> editing.
        /// </summary>
        [LocalizedDescription("LD_WDG_B_ERT_P_SetValueJavaScript")]
        [DefaultValue( "" )]
        [NotifyParentProperty( true )]
        public string SetValueJavaScript
        {
            get
            {
                return this.GetValue<string>( (int)PropertyIds.SetValueJavaScript, string.Empty );
            }
            set
            {
                this.SetValue( (int)PropertyIds.SetValueJavaScript, value );
            }
        }

        #endregion // Properties

        #region Base class overrides

        #region PropCount

        /// <summary>
        /// Overridden. Returns the number of properties which this object can manage; this is used by the base <see cref="Infragistics.Web.UI.Framework.ObjectBase"/> implementation to calculate the StateBag index of the property.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                // The base class computes the StateBag index from this count. Adding a PropertyIds
                // member without moving Count would overlap slots.
                return (int)PropertyIds.Count;
            }
        }

        #endregion // PropCount

        #region BaseFullAddress

        /// <summary>
        /// INTERNAL 
        /// </summary>
        protected internal override string FullAddress
        {
            // The column key identifies this binding in its collection's address, so two bindings
            // with the same key share an address.
            get { return ColumnKey; }
        }

        #endregion // BaseFullAddress 

        #endregion

        #region SaveClientProperties

        /// <summary>
        /// Saves values of client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // Needs the binding to be in a collection that has a RowEditingTemplate. ControlID
            // holds the plain ID that is looked up inside the template.
            Control c = (this._parentCollection != null && this._parentCollection.RowEditing != null) ? this._parentCollection.RowEditing.FindControlInTemplate(this.ControlID) : null;
            // When no control with that ID is found, cid and uid are left out and only the base
            // properties are written.
            if (c != null)
            {
                // The client script finds the element by ClientID, and radio button lists by
                // UniqueID, which is their input name. That is why both IDs are sent.
                this.WriteClientOnlyProperty("cid", c.ClientID);
                this.WriteClientOnlyProperty("uid", c.UniqueID);
            }

            base.SaveClientProperties();
        }

        #endregion // SaveClientProperties

        #region ICollectionObject Implementation

        string ICollectionObject.GetObjectType()
        {
            return "RowEditingClientBinding";
        }

        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            // Cleared on removal, so Index gives -1 and SaveClientProperties can no longer reach
            // the template.
            _parentCollection = null;
        }

        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            _parentCollection = owner as RowEditingClientBindingCollection;
        }

        void ICollectionObject.SetDirty()
        {
        }

        int ICollectionObject.Index
        {
            get
            {
                // IndexOf is a linear search, so this is O(n) in the collection size.
                return (_parentCollection != null) ? _parentCollection.IndexOf(this) : -1;
            }
        }

        #endregion // ICollectionObject Implementation

        private RowEditingClientBindingCollection _parentCollection;
    }
    #endregion // RowEditingClientBinding class

    #region RowEditingClientBindingCollection class

    /// <summary>
    /// Represents the collection of <see cref="RowEditingClientBinding"/> objects.
    /// </summary>
    public class RowEditingClientBindingCollection : ObjectCollection
    {

        #region Ctor

        /// <summary>
        /// Ctor
        /// </summary>
        public RowEditingClientBindingCollection()
            : base()
        {
            // This constructor leaves _editRow null, so bindings in this collection have no
            // RowEditing to search.
            InitStaticFields();
        }


        /// <summary>
        /// Ctor
        /// </summary>
        public RowEditingClientBindingCollection( RowEditingTemplate editRow )
            : base()
        {
            this._editRow = editRow;
            InitStaticFields();
        } 

        #endregion //Ctor

        #region Properties
        /// <summary>
        /// The edit row associated with the collection.
        /// </summary>
        public RowEditingTemplate RowEditing
        {
            get
            {
                return this._editRow;
            }
        } 
	    #endregion //Properties

        #region Methods

        #region InitStaticFields
        private static void InitStaticFields()
        {
            // The maps are static and built once for the whole process from the static arrays.
            // There is no lock, so two threads may both build one. Each build gives the same
            // content, and the last assignment wins.
            if ( _supportedControlMap == null )
            {
                _supportedControlMap = new Hashtable( 10 );

                for ( int i = 0; i < _supportedControls.Length; i++ )
                {
                    // Key is the full type name and value is the row index in _supportedControls.
                    // A duplicate type name would keep the later row.
                    _supportedControlMap[ _supportedControls[ i ][ 0 ] ] = i;
                }
            }

            if ( _excludedControlMap == null )
            {
                _excludedControlMap = new Hashtable( 10 );

                // Only whether a key is present matters; the stored index is never read.
                for ( int i = 0; i < _excludedControls.Length; i++ )
                    _excludedControlMap[ _excludedControls[ i ] ] = i;
            }
        } 
        #endregion //InitStaticFields

        #region JavaScriptGetter
        /// <summary>
        /// Returns the script that reads the value of a control of the specified type.
        /// </summary>
        /// <param name="controlType">Type of the control.</param>
        /// <returns>The getter script, or an empty string if the control type is not supported.</returns>
        public static string JavaScriptGetter( Type controlType )
        {
            // A null type yields an empty string, the same as an unsupported type.
            if ( controlType == null )
                return string.Empty;

            return RowEditingClientBindingCollection.JavaScriptGetter( controlType.FullName );
        } 

        /// <summary>
        /// Returns the script that reads the value of a control of the specified type.
        /// </summary>
        /// <param name="controlTypeName">Full name of the control type.</param>
        /// <returns>The getter script, or an empty string if the control type is not supported.</returns>
        public static string JavaScriptGetter( string controlTypeName )
        {
            // The excluded list is checked first, so a type on both lists yields no script. The
            // lookup is by exact full name, so subclasses of a supported control are not matched.
            InitStaticFields();
            if ( _excludedControlMap[controlTypeName] != null )
                return string.Empty;

            object ob = _supportedControlMap[controlTypeName];
            if ( ob == null )
                return string.Empty;

            // Column 1 of a row is the getter and column 2 the setter. The script still holds the
            // {ClientID}, {UniqueID} and {value} placeholders, which the caller must fill in.
            return _supportedControls[(int)ob][1];
        }
        #endregion //JavaScriptGetter

        #region JavaScriptSetter

        /// <summary>
        /// Returns the script that sets the value of a control of the specified type.
        /// </summary>
        /// <param name="controlType">Type of the control.</param>
        /// <returns>The setter script, or an empty string if the control type is not supported.</returns>
        public static string JavaScriptSetter( Type controlType )
        {
            if ( controlType == null )
                return string.Empty;

            return RowEditingClientBindingCollection.JavaScriptSetter( controlType.FullName );
        }

        /// <summary>
        /// Returns the script that sets the value of a control of the specified type.
        /// </summary>
        /// <param name="controlTypeName">Full name of the control type.</param>
        /// <returns>The setter script, or an empty string if the control type is not supported.</returns>
        public static string JavaScriptSetter( string controlTypeName )
        {
            InitStaticFields();
            if ( _excludedControlMap[controlTypeName] != null )
                return string.Empty;

            object ob = _supportedControlMap[controlTypeName];
            if ( ob == null )
                return string.Empty;

            // A setter writes {value} in place, so a value that is not a script literal must be
            // quoted before it is put into the script.
            return _supportedControls[(int)ob][2];
        }

        #endregion //JavaScriptSetter

        #region SyncWithControls
        /// <summary>
        /// Creates the missing bindings and removes unused bindings.
        /// </summary>
        /// <remarks>
        /// Runtime ability has been removed.
        /// </remarks>
        /// <param name="controls">Controls of the edit row template.</param>
        public void SyncWithControls( ControlCollection controls )
        {
        }


        /// <summary>
        /// Flats the collection of controls and puts them into the specified list.
        /// </summary>
        /// <param name="controls">Collection of controls to be flatted.</param>
        /// <param name="list">List where controls will be injected</param>
        private void StraightenControlCollection( ControlCollection controls, List<WebControl> list )
        {
            foreach ( Control c in controls )
            {
                // Excluded types are skipped, but their children are still visited, so an input
                // inside an excluded Panel is collected.
                if ( c is WebControl && _excludedControlMap[c.GetType().FullName] == null )
                    list.Add( c as WebControl );

                // Recursion depth equals the depth of the control tree.
                this.StraightenControlCollection( c.Controls, list );
            }
        } 
        #endregion //SyncWithControls

        #region GetControlPosition
        /// <summary>
        /// Returns the index of the specified control or -1 if the control is not binded.
        /// </summary>
        /// <param name="control">Web control in the template.</param>
        /// <returns>Index of the control or -1.</returns>
        protected internal int GetControlPosition( WebControl control )
        {
            // We must use the ID of the control, not its ClientID.
            // When EnableClientIDs property is set and ClientID is
            // prefixed, this will throw an exception.
            //
            for ( int i = 0; i < this.Count; i++ )
            {
                // The match is against control.ID, which is unique only within its naming
                // container. Two controls with the same ID in different containers map to the
                // first binding.
                if ( this[i].ControlID == control.ID )
                    return i;
            }

            // -1 also covers a control whose ID is null, unless a binding has a null ControlID;
            // ControlID reads as an empty string when unset.
            return -1;
        }

        #endregion //GetControlPosition

        #endregion //Methods

        #region Overriden methods
        #region CreateCollectionObject
        
        /// <summary>
        /// Creates an object that can be added to this collection given the specified objectType.
        /// </summary>
        /// <param name="objectType">The String representation of the object type:<br/>
        /// "RowEditingClientBinding"</param>
        /// <returns>An ICollectionObject derived object.</returns>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            // This is the type name that ICollectionObject.GetObjectType returns. Any other name
            // gives null.
            if (objectType == "RowEditingClientBinding")
                return new RowEditingClientBinding();
            
            return null;
        } 
        #endregion //CreateCollectionObject

        #region Add
        /// <summary>
        /// Adds a ICollectionObject derived item to the list.
        /// </summary>
        /// <param name="item">ICollectionObject derived item to add to the list</param>
        /// <returns>The index within the list where the new item was inserted</returns>
        public virtual int Add(RowEditingClientBinding item)
        {
            int retValue = this.InternalAdd(item);
            // A collection that already tracks view state makes the new item track too, so changes
            // after Add are saved.
            if (((IStateManager)this).IsTrackingViewState)
                ((IStateManager)item).TrackViewState();

            ((ICollectionObject)item).OnAddedToCollection(this);

            return retValue;
        } 
        #endregion //Add

        #endregion //Overriden methods 

        #region Properties

        #region Indexer
        /// <summary>
        /// Implements the index operator for the collection.
        /// </summary>
        public RowEditingClientBinding this[int index]
        {
            get
            {
                return (RowEditingClientBinding)this.List[index];
            }
            set
            {
                // Assigning through the indexer does not call OnAddedToCollection, so the new item
                // has no parent collection unless that is set elsewhere.
                this.List[index] = value;
            }
        } 

        #endregion //Indexer 

        #region Indexer(string)
        /// <summary>
        /// Returns a specific item in the collection with the given key or null if it is not found.
        /// </summary>
        public RowEditingClientBinding this[string columnKey]
        {
            get
            {
                // Linear search with an exact, case-sensitive string comparison. With duplicate
                // keys the first binding wins; a missing key gives null.
                for ( int i = 0; i < this.Count; i++ )
                    if ( this[i].ColumnKey == columnKey )
                        return this[i];

                return null;
            }
        } 
        #endregion //Indexer(string)

        #endregion //Properties

        #region Data members
        /// <summary>
        /// Each row is type full name, getter script, setter script. Rows are located by position
        /// through _supportedControlMap, so the column order must be kept.
        /// </summary>
        private static string[][] _supportedControls = new string[][] {
					new string[]{ "System.Web.UI.WebControls.TextBox", "$get({ClientID}).value", "$get({ClientID}).value={value} == null ? '' : {value}"},
					new string[]{ "System.Web.UI.WebControls.CheckBox", "$get({ClientID}).checked", "$get({ClientID}).checked={value}"},
					new string[]{ "System.Web.UI.WebControls.Calendar", "$get({ClientID}).value", "$get({ClientID}).value={value}"},

					// added only html controls that holds values
					new string[]{ "System.Web.UI.WebControls.DropDownList", "$get({ClientID}).value", "$get({ClientID}).value={value}"},
					new string[]{ "System.Web.UI.WebControls.ListBox", "$get({ClientID}).value", "$get({ClientID}).value={value}"},
					new string[]{ "System.Web.UI.WebControls.RadioButtonList", 
						"(function(){\r\n" +
						"\tvar r_b_elems=document.getElementsByName({UniqueID});\r\n" +
						"\tfor(var i=0;i<r_b_elems.length;i++)\r\n" +
						"\t\tif(r_b_elems[i].checked)\r\n" +
						"\t\t\treturn r_b_elems[i].value;\r\n" +
						"\treturn null;\r\n" +
						"})()", 
						"{\r\n" +
						"\tvar $rbl$=document.getElementsByName({UniqueID});\r\n" +
						"\tfor(var $i$=0;$i$<$rbl$.length;$i$++)\r\n" +
						"\t\tif($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))\r\n" +
						"\t\t\tbreak;\r\n" +
						"}"},

					// client controls
					new string[]{ "Infragistics.WebUI.WebCombo.WebCombo", "igcmbo_getComboById({ClientID}).getValue()", "igcmbo_getComboById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebDataInput.WebTextEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebDataInput.WebNumericEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebDataInput.WebCurrencyEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebDataInput.WebDateTimeEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebDataInput.WebMaskEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebDataInput.WebPercentEdit", "igedit_getById({ClientID}).getValue()", "igedit_getById({ClientID}).setValue({value})"},
					new string[]{ "Infragistics.WebUI.WebSchedule.WebDateChooser", "igdrp_getComboById({ClientID}).getValue()", "igdrp_getComboById({ClientID}).setValue({value})"},

					// server controls
					new string[]{ "Infragistics.Web.UI.EditorControls.WebTextEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebMaskEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebNumericEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebPercentEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebCurrencyEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebDateTimeEditor", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebDatePicker", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebMonthCalendar", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
					new string[]{ "Infragistics.Web.UI.EditorControls.WebRating", "$find({ClientID}).get_value()", "$find({ClientID}).set_value({value})"},
				};
        /// <summary>
        /// Type names here are skipped when controls are collected, and they get an empty getter
        /// and setter.
        /// </summary>
        private static string[] _excludedControls = new string[] {		
															"System.Web.UI.WebControls.Label",
						// only controls that can't hold values will be specified here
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
															"System.Web.UI.WebControls.ValidationSummary",
															};
        /// <summary>
        /// Static and shared by every collection instance. It is filled on first use
        /// only.
        /// </summary>
        private static Hashtable _supportedControlMap; // list of supported controls, key=name of control, value=index of the control
        private static Hashtable _excludedControlMap; // list of excluded controls, key=name of control, value=index of the control
        private RowEditingTemplate _editRow;
        #endregion //Data members

    }
    #endregion // RowEditingClientBindingCollection class
}
