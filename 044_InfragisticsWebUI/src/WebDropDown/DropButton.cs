namespace Infragistics.WebUI.WebDropDown
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Globalization;
    using System.Web;
    using System.Web.UI;

    using Infragistics.WebUI.Shared;
    using Infragistics.WebUI.WebSchedule;

    /// <summary>
    /// Summary description for DropButton.
    /// </summary>
    /// 
    public class DropButton : IStateManager
    {
        #region Constructor
        /// <summary>
        /// Class constructor.
        /// </summary>
        public DropButton()
        {
        }
        #endregion

        #region Data Members
        private Style style;
        private Style hoverStyle;
        internal object owner;
        internal const string Image1Name = "igsch_xpblueup.gif";
        internal const string Image2Name = "igsch_xpbluedn.gif";
        internal const string AltTextDefault = "[Default]";
        internal const string DefImageUp = "";
        internal const string DefImageDown = "";
        internal const string DefImageHover = "";
        internal const string DefImageDisabled = "";
        #endregion Data Members

        #region Public Properties
        #region AlternateText
        /// <summary>
        /// Gets or sets a value indicating the tooltip (mouseover) text for the drop down button.
        /// </summary>
        [
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_AlternateText"),
        DefaultValue(AltTextDefault)
        ]
        public string AlternateText
        {
            get
            {
                object oAlt = ViewState["alt"];
                return (oAlt is string) ? (string)oAlt : AltTextDefault;
            }
            set
            {
                ViewState["alt"] = value;
            }
        }
        #endregion // AlternateText

        #region ImageUrl1
        /// <summary>
        /// Gets or sets a value indicating the URL of the image that will appear on the drop down button when the 
        /// drop down is closed.
        /// </summary>
        [
        LocalizedCategory("LC_Images"),
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_ImageUrl1"),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        DefaultValue("")
        ]
        public string ImageUrl1
        {
            get
            {
                object o = ViewState["ImageUrl1"];
                return (o is string) ? (string)o : "";
            }
            set
            {
                ViewState["ImageUrl1"] = value;
            }
        }
        #endregion // ImageUrl1

        #region ImageUrl2
        /// <summary>
        /// Gets or sets a value indicating the URL of the image that will appear on the drop down button when the 
        /// drop down is opened.
        /// </summary>
        [
        LocalizedCategory("LC_Images"),
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_ImageUrl2"),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        DefaultValue("")
        ]
        public string ImageUrl2
        {
            get
            {
                object o = ViewState["ImageUrl2"];
                return (o is string) ? (string)o : "";
            }
            set
            {
                ViewState["ImageUrl2"] = value;
            }
        }
        #endregion // ImageUrl2

        #region ImageUrlHover
        /// <summary>
        /// Gets or sets a value indicating the URL of the image that will appear on the drop down button when the 
        /// user hovers the mouse over the drop down.
        /// </summary>
        [
        LocalizedCategory("LC_Images"),
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_ImageUrlHover"),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        DefaultValue("")
        ]
        public string ImageUrlHover
        {
            get
            {
                object o = ViewState["ImageUrlHover"];
                return (o is string) ? (string)o : "";
            }
            set
            {
                ViewState["ImageUrlHover"] = value;
            }
        }
        #endregion // ImageUrlHover

        #region ImageUrlDisabled
        /// <summary>
        /// Gets or sets the URL of the image that will appear on the dropbutton when it is disabled.
        /// </summary>
        [
        LocalizedCategory("LC_Images"),
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_ImageUrlDisabled"),
        Editor("Infragistics.WebUI.Design.FilePathUIEditor, Fensarix.WebUI.Design.v11.2, Version=11.2.20112.2086, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
        UrlProperty(),
        DefaultValue("")
        ]
        public string ImageUrlDisabled
        {
            get
            {
                object o = ViewState["ImageUrlDisabled"];
                return (o is string) ? (string)o : "";
            }
            set
            {
                ViewState["ImageUrlDisabled"] = value;
            }
        }
        #endregion // ImageUrlDisabled

        #region Style
        /// <summary>
        /// Gets or sets a value indicating the Style of the drop down button.
        /// </summary>
        [
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_Style"),
        PersistenceMode(PersistenceMode.InnerProperty),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public Style Style
        {
            get
            {
                if (this.style == null)
                {
                    this.style = new Style();
                    if (IsTrackingViewState) ((IStateManager)this.style).TrackViewState();
                }
                return this.style;
            }
            set
            {
                style = value;
                if (IsTrackingViewState && style != null) ((IStateManager)this.style).TrackViewState();
            }
        }

        /// <summary>
        /// For Code DOM use
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        protected bool ShouldSerializeStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(style);
        }

        /// <summary>
        /// For Code DOM use
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public void ResetStyle()
        {
            if (style != null)
            {
                style.Reset();
                this.UpdateDesigner();
            }
        }
        #endregion // Style

        #region HoverStyle
        /// <summary>
        /// Gets or sets a value indicating the HoverStyle of the drop down button.
        /// </summary>
        [
        NotifyParentProperty(true),
        LocalizedDescription("LD_DropButton_P_HoverStyle"),
        PersistenceMode(PersistenceMode.InnerProperty),
        DefaultValue(null),
        TypeConverter(typeof(ExpandableObjectConverter)),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public Style HoverStyle
        {
            get
            {
                if (this.hoverStyle == null)
                {
                    this.hoverStyle = new Style();
                    if (IsTrackingViewState) ((IStateManager)this.hoverStyle).TrackViewState();
                }
                return this.hoverStyle;
            }
            set
            {
                hoverStyle = value;
                if (IsTrackingViewState && hoverStyle != null) ((IStateManager)this.hoverStyle).TrackViewState();
            }
        }

        /// <summary>
        /// For Code DOM use
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        protected bool ShouldSerializeHoverStyle()
        {
            return Infragistics.WebUI.Shared.Style.HasData(hoverStyle);
        }

        /// <summary>
        /// For Code DOM use
        /// </summary>
        [
        EditorBrowsable(EditorBrowsableState.Never)
        ]
        public void ResetHoverStyle()
        {
            if (hoverStyle != null)
            {
                hoverStyle.Reset();
                this.UpdateDesigner();
            }
        }
        #endregion // HoverStyle
        #endregion // Public Properties

        #region Public Methods
        #region ToString
        /// <summary>
        /// Summary description for ToString.
        /// </summary>
        public override string ToString() 
        {
            string retVal = string.Empty;

            if ( HasData() )
            {
                try
                {
                    retVal = SR.GetString("ToString_HasData");
                }
                catch (System.Resources.MissingManifestResourceException)
                {

                }
            }

            return retVal;
        }
        #endregion // ToString

        internal bool HasData()
        {
            return 
                (
                !this.ImageUrl1.ToLower( CultureInfo.InvariantCulture ).Equals( "".ToLower( CultureInfo.InvariantCulture ) )
                || !this.ImageUrl2.ToLower( CultureInfo.InvariantCulture ).Equals( "".ToLower( CultureInfo.InvariantCulture ) )
                || WebUI.Shared.Style.HasData( style )
                || WebUI.Shared.Style.HasData( hoverStyle )
                );
        }

        #region Reset
        /// <summary>
        /// Reset the object to original values
        /// </summary>
        public void Reset()
        {
            if (viewState != null) viewState.Clear();
            if (style != null) style.Reset();
            if (hoverStyle != null) hoverStyle.Reset();
        }
        #endregion // Reset

        /// <summary>
        /// Calls current web component's updater function.
        /// </summary>
        internal void UpdateDesigner()
        {
            // Instead of accessing the TypeDescriptor ourselves and then getting all of the props
            // and then finding the appropriate property descriptor, just call on the common routine.
            Shared.Style.UpdateDesigner( owner, "DropButton" );
        }
        #endregion //Public Methods

        #region IStateManager Members
        #region IsTrackingViewState
        /// <summary>
        /// Holds the flag determining if the view state is being tracked. The value is true if 
        /// view state is being tracked by this object. Changes to the state settings of the object 
        /// are not persisted in means of view state unless this value is set to true. 
        /// This is an implementation requirement for IStateManager interface. 
        /// </summary>
        protected bool IsTrackingViewState
        {
            get
            {
                return this.isTrackingViewState;
            }
            set
            {
                this.isTrackingViewState = value;
            }
        }
        private bool isTrackingViewState;
        #endregion // IsTrackingViewState

        #region ViewState
        /// <summary>
        /// Holds the state bag holding the state information of the object.
        /// </summary>
        [
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        protected StateBag ViewState
        {
            get
            {
                if (this.viewState == null)
                {
                    this.viewState = new StateBag(false);
                    if (IsTrackingViewState) ((IStateManager)this.viewState).TrackViewState();
                }
                return this.viewState;
            }
        }
        private StateBag viewState;

        #region SetDirty
        /// <summary>
        /// Sets dirty all data in view state
        /// </summary>
        internal void SetDirty()
        {
            if (!(this.viewState == null))
            {
                
                    ICollection keys = viewState.Keys;

                    foreach( string currentKey in keys )
                    {
                        viewState.SetItemDirty(currentKey, true);
                    }
            }
        }
        #endregion // SetDirty

        #endregion // ViewState

        #region IStateManager.IsTrackingViewState
        bool IStateManager.IsTrackingViewState
        {
            get
            {
                return this.IsTrackingViewState;
            }
        }
        #endregion // IStateManager.IsTrackingViewState

        #region IStateManager.LoadViewState
        void IStateManager.LoadViewState(object savedState)
        {
            if (savedState == null)
                return;

            object[] o = null;

            o = (object[])savedState;

            if (o[0] != null) ((IStateManager)this.ViewState).LoadViewState(o[0]);

            if (o[1] != null) ((IStateManager)this.Style).LoadViewState(o[1]);

            if (o[2] != null) ((IStateManager)this.HoverStyle).LoadViewState(o[2]);
        }
        #endregion // IStateManager.LoadViewState

        #region IStateManager.SaveViewState
        object IStateManager.SaveViewState()
        {
            object[] o = new object[3];

            if (this.viewState != null) o[0] = ((IStateManager)this.viewState).SaveViewState();

            if (this.style != null) o[1] = ((IStateManager)this.Style).SaveViewState();

            if (this.hoverStyle != null) o[2] = ((IStateManager)this.HoverStyle).SaveViewState();

            return o;
        }
        #endregion // IStateManager.SaveViewState

        #region IStateManager.TrackViewState
        void IStateManager.TrackViewState()
        {
            this.IsTrackingViewState = true;

            if (this.viewState != null)
                ((IStateManager)this.viewState).TrackViewState();

            if (this.style != null) ((IStateManager)this.Style).TrackViewState();

            if (this.hoverStyle != null) ((IStateManager)this.HoverStyle).TrackViewState();
        }

        #endregion // IStateManager.TrackViewState
        #endregion // IStateManager Members
    }
}
