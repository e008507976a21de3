using System.ComponentModel;
using System.Drawing.Design;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents the containing set of client-side (JavaScript) events associated with the <strong>Activation</strong> class.
    /// </summary>
    public class ActivationClientEvents : BehaviorClientEventsBase
    {
        #region Member variables and Constants

        /// <summary>
        /// These IDs continue the base class numbering. They must match the order of the names that
        /// the constructor appends, so ActiveCellChanging is 3 and ActiveCellChanged is 4.
        /// </summary>
        private const int ActiveCellChangingID = 3;
        private const int ActiveCellChangedID = 4;

        private const int NumberOfPropertiesLocal = 2;
        /// <summary>
        /// Counts the inherited properties plus the two local ones, which gives 5. Derived classes
        /// build on this total, so it must change whenever an event is added here.
        /// </summary>
        protected const int NumberOfProperties = 5;
        /// <summary>
        /// The order must match the ID constants above. A swap would pair each property with the
        /// other event's name.
        /// </summary>
        private static string[] _namesLocal = new string[] { "ActiveCellChanging", "ActiveCellChanged" };

        private Activation _activation;
        #endregion // Member variables and Constants

        #region Constructors

        /// <summary>
        /// Creates an instance of the <see cref="ActivationClientEvents"/> class.
        /// </summary>
        /// <param name="owner">The parent WebDataGrid instance.</param>
        /// <param name="activation">The parent Activation instance.</param>
        /// <param name="trackViewState">Whether to keep track of the view state of the object.</param>
        public ActivationClientEvents(WebDataGrid owner, Activation activation, bool trackViewState)
            : base(owner, trackViewState)
        {
            // The names are registered before anything reads them through GetProperty or
            // SetProperty.
            this.AddNames(ActivationClientEvents._namesLocal);

            this._activation = activation;
        }

        #endregion //Constructors
 
        #region Properties

        /// <summary>
        /// The grid is reached through the Activation instance rather than the owner passed to the
        /// base class, so a null activation makes PostBackAction throw.
        /// </summary>
        private WebDataGrid Grid { get { return this._activation.Grid; } }

        /// <summary>
        /// The name of the client-side JavaScript function that is called when the value of the <strong>WebDataGrid.ActiveCell</strong> property is about to change.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ActiveCellChangingEventArgs" })]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_ActiveCellChanging")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string ActiveCellChanging
        {
            get
            {
                return this.GetProperty(ActivationClientEvents.ActiveCellChangingID);
            }
            set
            {
                this.SetProperty(ActivationClientEvents.ActiveCellChangingID, value);
            }
        }

        /// <summary>
        /// The name of the client-side JavaScript function to call when the value of the <strong>WebDataGrid.ActiveCell</strong> property changes.
        /// </summary>
        [ClientSideEventArguments(new string[] { "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.ActiveCellChangedEventArgs" })]
        [Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v11.2, Version=11.2.20112.2225, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
        [LocalizedDescription("LD_CV_ActiveCellChanged")]
        [NotifyParentProperty(true)]
        [SwitchToDesignView(true)]
        public string ActiveCellChanged
        {
            get
            {
                return this.GetProperty(ActivationClientEvents.ActiveCellChangedID);
            }
            set
            {
                this.SetProperty(ActivationClientEvents.ActiveCellChangedID, value);
            }
        }

        #endregion // Properties

        #region Methods

        override protected AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only ActiveCellChanged can cause a postback here. ActiveCellChanging, like any other
            // index, falls through to the base class.
            if (indexOfClientEventName == ActivationClientEvents.ActiveCellChangedID)
            {
                if(!this._activation.AutoPostBackFlags.ActiveCellChanged)
                {
                    return AutoPostBackFlag.Off;
                }

                // Posts back only when the ActiveCellChanged flag is on. It is an asynchronous
                // postback when the grid has Ajax enabled and a full postback otherwise.
                return this.Grid.EnableAjax ? AutoPostBackFlag.Async : AutoPostBackFlag.On;
            }

            return base.PostBackAction(indexOfClientEventName);
        }

        #endregion
    }
}
