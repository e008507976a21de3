/*
 * Wraps a runtime style-editing window (MainForm) as a licensable component. The constructor
 * validates a license and sets up the component container. The window is created lazily by the
 * MainForm property on first use. StyleLibraryName is always stored on the component, but it
 * reaches the window only if the window already exists or when ShowRuntimeApplicationStylingEditor
 * runs. Dispose releases the window, the container and the license.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.AppStyling.Runtime
{	
    [ToolboxBitmap(typeof(AppStylistSupport), "ToolboxBitmaps.CLR2.AppStylistRuntime.bmp")]
    [ToolboxItemFilter("System.Windows.Forms", ToolboxItemFilterType.Allow)]
    [LocalizedDescription("LD_AppStylistRuntime")]
    [UltraLicense("AppStylistRuntime")]
    [LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
    [Designer("Infragistics.Shared.UltraComponentDesigner, Fensarix.Win.v11.2.Design, Version=11.2.20112.2135, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.ComponentModel.Design.IDesigner))]
    public class AppStylistRuntime : Infragistics.Win.UltraComponentBase, Infragistics.Shared.IUltraLicensedComponent
    {
        #region Constructor(s)

        /// <summary>
        /// Adding to a non-null container ties this component's disposal to the container's
        /// disposal.
        /// </summary>
        public AppStylistRuntime(IContainer container)
            : this()
        {
            if (container != null)
                container.Add(this);
        }		

 
        /// <summary>
        /// Constructor
        /// </summary>
        public AppStylistRuntime()
        {
            try
            {
                // LicenseManager.Validate throws when validation fails. The "as" cast gives null
                // if the returned license is not an UltraLicense.
                _license = System.ComponentModel.LicenseManager.Validate(typeof(AppStylistRuntime), this) as Infragistics.Shared.UltraLicense;
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            // Only a FileNotFoundException is swallowed, which leaves _license null. Any other
            // validation exception propagates before the container is created.
            InitializeComponent();
        }

        #endregion

        #region About Property

        [LocalizedDescription("LD_AppStylistRuntime_P_About")]
        [ParenthesizePropertyName(true)]
        [EditorBrowsable(EditorBrowsableState.Never), DesignOnly(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Editor(typeof(AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_Design")]
        public object About
        {
            // Always null. The property exists only so the designer can attach the about-dialog
            // editor to it.
            get { return null; }
        }

        #endregion //About Property	

        #region Public Methods

        /// <summary>
        /// Displays the Runtime Styling Editor
        /// </summary>
        public void ShowRuntimeApplicationStylingEditor( Form owningForm, string mainWindowCaption )
        {
            // Owner and caption are changed only when usable values are passed. A null owner or a
            // null or empty caption keeps the previous setting.
            if ( owningForm != null )
                this.MainForm.Owner = owningForm;

            if ( mainWindowCaption != null && mainWindowCaption.Length > 0 )
                this.MainForm.SetFormInfo( mainWindowCaption );

            // Pushed on every call, because the setter forwards a change only when the window
            // already exists.
            this.MainForm.UpdateStyleLibraryName( styleLibraryName );

            // Settings are reloaded only while the window is hidden. Calling this again on an open
            // window just shows it without reloading.
            if ( this.MainForm.Visible == false )
                this.MainForm.LoadFromStyleManager();

            this.MainForm.Show();
        }

        #endregion //Public Methods

        #region StyleLibraryName Property

		public const string DesignerStyleLibraryName = "AppStylistDesignerStyleLibrary";

        string styleLibraryName = string.Empty;

        [LocalizedDescription("LD_AppStylistRuntime_P_StyleLibraryName")]
        [DefaultValue("")]
        public string StyleLibraryName
        {
            set 
			{
				// Null is normalized to empty, matching the DefaultValue of "". Assigning null
				// then empty does not count as a change.
				if( value == null )
					value = string.Empty;
	
				// Assigning the current value again does nothing, so the window is not updated
				// redundantly.
				if ( value != this.styleLibraryName )
				{
					this.styleLibraryName = value;

                    // Uses the field rather than the MainForm property, so setting the name never
                    // creates the window.
                    if ( _mainForm != null )
                        _mainForm.UpdateStyleLibraryName( value );
				}
			}

            get { return this.styleLibraryName; }
        }

        #endregion //StyleLibraryName Property

        #region CurrentFileName Property

        /// <summary>
        /// Gets the full path and name of the file containing the current selection
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string CurrentFileName
        {
            get
            {
                // Returns null until the editor window has been created by a Show or MainForm
                // call.
                if ( _mainForm == null )
                    return null;

                return _mainForm.CurrentFileName;
            }
        }
        #endregion //CurrentFileName Property

        #region Base Class overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this._mainForm != null)
                    this._mainForm.Dispose();

                if (components != null)
                    components.Dispose();

                if (this._license != null)
                    this._license.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion // Base Class overrides

        #region Properties

		private MainForm MainForm
		{
			get
			{
				// Lazy creation: the window is built and positioned at the top-right screen edge
				// once. Later accesses reuse it wherever it was moved.
				if ( this._mainForm == null )
				{
					this._mainForm = new MainForm();
					Utilities.PositionFormAtTopRightScreenEdge( this._mainForm );
				}

				return this._mainForm;
			}
		}
		
		#endregion //Properties

        #region Private Vars

        Infragistics.Shared.UltraLicense _license;

        private System.ComponentModel.Container components;
        private MainForm _mainForm;

        #endregion // Private Vars

		#region Methods

		/// <summary>
		/// Loads the current settings from Style Manager
		/// </summary>
		public void LoadFromStyleManager()
		{
			// Reloads only an existing window. Calling this before the editor has ever been shown
			// does not create it.
			if ( null != this._mainForm )
				this.MainForm.LoadFromStyleManager();
		}
		#endregion //Methods

        #region IUltraLicensedComponent Member

        /// <summary>
        /// May return null when license validation threw FileNotFoundException.
        /// </summary>
        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get { return _license; }
        }

        #endregion //IUltraLicensedComponent Member

		#region InitializeComponent

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion //InitializeComponent
	}
}
