using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Framework.Data
{
    /// <summary>
    /// Base class for data binding: it chooses a DataBot from the kind of data source and runs the
    /// binding against the owning control.
    /// </summary>
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public abstract class DataBindingManager : ObjectBase
    {
        #region Member Variables
        private WebControl                  _control;
        private object                      _dataSource;
        private DataSourceType              _dataSourceType;
        /// <summary>
        /// The default of -1 presumably means no limit on binding depth; what the value means is
        /// left to the derived managers and bots.
        /// </summary>
        private int                         _maxDataBindDepth = -1;

        private IHierarchicalDataObject     _rootWebObject;
        private bool                        _enableAjax;

        #endregion // Member Variables

        #region Constructor
        public DataBindingManager( WebControl control )
        {
            this._control = control;
        }
        #endregion // Constructor

        #region Abstract Methods/Properties
        /// <summary>
        /// Creates and returns a collection instance of some derived type for this particular manager.
        /// </summary>
        /// <param name="parent">An owner of the newly created collection.</param>
        protected internal abstract IList CreateCollection( IDataObject parent );

        /// <summary>
        /// Creates a new IDataObject instance based on a given collection.
        /// </summary>
        protected internal abstract IDataObject CreateWebObject( IList collection );

        /// <summary>
        /// Must be implemented by derived managers to provide a default binding information.
        /// </summary>
        public abstract DataBinding GetDefaultBinding();

        #endregion // Abstract Methods/Properties

        #region Properties

        #region Public
        /// <summary>
        /// Returns the collection of DataBinding objects stored in this manager.
        /// </summary>
        public virtual DataBindingCollection DataBindings
        {
            get
            {
                // The base class has no binding collection; derived managers that support bindings
                // override this.
                return null;
            }
        }

        #region MaxDataBindDepth
        /// <summary>
        /// Returns/sets the number of levels of components to DataBind in a hierarchical DataSource such as XML.
        /// </summary>
        [DefaultValue(-1)]
        public virtual int MaxDataBindDepth
        {
            get
            {
                return this._maxDataBindDepth;
            }
            set
            {
                this._maxDataBindDepth = value;
            }
        }
        #endregion // MaxDataBindDepth

        #endregion // Public

        #region Protected/Internal
        /// <summary>
        /// Returns a reference to the control this manager is bound to.
        /// </summary>
        protected WebControl Control
        {
            get
            {
                return this._control;
            }
        }

        /// <summary>
        /// Retunrs a currently assignd DataSource object.
        /// </summary>
        protected object DataSource
        {
            get
            {
                return this._dataSource;
            }
        }

        /// <summary>
        /// Returns a currently assigned type of the data source.
        /// </summary>
        protected DataSourceType DataSourceType
        {
            get
            {
                return this._dataSourceType;
            }
        }

        /// <summary>
        /// Returns/sets whether the manager operates with ajax enabled.
        /// </summary>
        protected internal bool EnableAjax
        {
            get
            {
                return this._enableAjax;
            }
            set
            {
                this._enableAjax = value;
            }
        }

        /// <summary>
        /// Returns a root IHiearchicalDataObject that gets created by CreateRootObject() method.
        /// </summary>
        protected internal IHierarchicalDataObject RootWebObject
        {
            get
            {
                return this._rootWebObject;
            }
            set
            {
                this._rootWebObject = value;
            }
        }

        /// <summary>
        /// Indicates whether the control is being serviced by a web server.
        /// </summary>
        protected internal bool DesignMode
        {
            get
            {
                // Treated as design time whenever there is no HTTP context, which also covers code
                // running outside a request.
                return ( HttpContext.Current == null );
            }
        }
        #endregion // Protected/Internal
        #endregion // Properties

        #region Methods
        #region Public

        #region DataBind
        /// <summary>
        /// Performs the data source put and get operations 
        /// </summary>
        public virtual void DataBind( object dataSource )
        {
            #region Data Binding Operation

            // A null source leaves the manager and the control untouched, and the existing data
            // items are kept.
            if ( dataSource == null )
                return;

            this._dataSource = dataSource;
            // The source type is stored before the bot is created, so a derived
            // CreateDataBindingBot can read DataSourceType.
            this._dataSourceType = DataBot.AnalyzeDataSource( this._dataSource );

            // Create data bot
            DataBot dataBindingBot = this.CreateDataBindingBot( this._control, dataSource, this._dataSourceType );

            // A source whose type no bot handles throws, but only after _dataSource and
            // _dataSourceType have already been overwritten.
            if ( dataBindingBot == null )
                throw new InvalidOperationException( SR.GetString( "DataBot_UnknownDataSourceType", this._control.ID ) );

            // The control must implement IDataBoundControl; otherwise the cast gives null and the
            // next call throws.
            IDataBoundControl boundControl = this._control as IDataBoundControl;

            // on data binding remove all data items
            boundControl.ClearDataItems();

            // fire PopulateDataBindings event so that (at the control level) we can expose any databinding expressions
            this.PopulateDataBindings();

            // databind
            dataBindingBot.DataBind();

            #endregion // Data Binding Operation
        }
        #endregion // DataBind

        #endregion // Public

        #region Protected/Internal

        #region CreateDataBindingBot
       protected virtual DataBot CreateDataBindingBot( WebControl control, object dataSource, DataSourceType type )
        {
            // Maps each source type to its bot; types not listed here fall through to null.
            if ( type == DataSourceType.DataSourceObject )
                return new DSDataBot( control, dataSource, this );
            else if ( type == DataSourceType.IListSource )
                return new FlatDataBot( control, dataSource, this );
            else if ( type == DataSourceType.IEnumerable )
                return new EnumDataBot( control, dataSource as IEnumerable, this );
            else if ( type == DataSourceType.IHierarchicalEnumerable || type == DataSourceType.IHierarchicalDataSource || type == DataSourceType.INavigateUIData )
                return new HierarchicalDataBot( control, dataSource, this );

            return null;
        }

        #endregion // CreateDataBindingBot

        #region CreateDataSourceSelectArguments
        protected internal DataSourceSelectArguments CreateDataSourceSelectArguments()
        {
            IDataBoundControl boundControl = this._control as IDataBoundControl;
            // Same requirement as DataBind: the control must implement IDataBoundControl.
            return boundControl.CreateDataSourceSelectArguments();
        }
        #endregion // CreateDataSourceSelectArguments

        #region CreateRootObject
        /// <summary>
        /// When databinding a DataSourceObject this method must return a root level IHierarchicalDataObject.
        /// </summary>
        protected internal virtual IDataObject CreateRootObject()
        {
            return null;
        }
        #endregion // CreateRootObject

        #region OnItemBound
        /// <summary>
        /// Is called when data object has successfully been databound.
        /// </summary>
        protected internal virtual void OnItemBound( IDataObject dataObject )
        {
        }
        #endregion // OnItemBound

        #region PopulateDataBindings

        /// <summary>
        /// Default implementation is provided. This method is called by DataBind() just before the data is bound. By overriding this method
        /// in the control class, the control will have the ability expose simple databinding expressions that have been defined on the control.
        /// This gives complex binding controls the opportunity to expose simple databinding expressions like DataValueField=
        /// &lt;%# Database_Login.Columns["Country"].Value %&gt; instead of only complex bindings like DataSourceID=...
        /// </summary>
        protected virtual void PopulateDataBindings()
        {
        }

        #endregion // PopulateDataBindings
        #endregion // Protected/Internal
        #endregion // Methods
    }
}
