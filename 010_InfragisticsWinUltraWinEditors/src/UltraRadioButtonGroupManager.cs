using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;

using Infragistics.Shared;
using Infragistics.Win;
using System.Runtime.Serialization;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Represents a component which manages the grouping behavior of <see cref="UltraRadioButton"/> instances. This class cannot be inherited.
	/// </summary>
	[ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraRadioButtonGroupManager.png")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[Designer("Infragistics.Win.UltraColorPalette.Design.UltraRadioButtonGroupManagerDesigner, " + AssemblyRef.DesignAssemblyRef, typeof(IDesigner))]
	[ToolboxItemFilter("System.Windows.Forms", System.ComponentModel.ToolboxItemFilterType.Allow)] 
    [LocalizedDescription("LD_UltraRadioButtonGroupManager")]
	[UltraLicense("UltraRadioButtonGroupManager")]
    public class UltraRadioButtonGroupManager : UltraComponentBase,
                                                IUltraLicensedComponent,
                                                ISupportInitialize,
                                                IDeserializationCallback
	{


		#region Private Varaibles

		private static readonly object EVENT_SELECTIONCHANGED = new object();

        private UltraLicense license;
		private System.ComponentModel.IContainer container;
		private UltraRadioButtonGroupManagerEventManager eventManager;
		private Infragistics.Win.AppearancesManager appearancesManager;
		private bool allowAllUp;
		private System.Collections.Generic.HashSet<UltraRadioButton> radioButtons;
		private UltraRadioButton selectedRadioButton;

		#endregion Private Variables

	
		#region Constructor/Destructor
	
		/// <summary>
		/// Initializes a new <b>UltraRadioButtonGroupManager</b>
		/// </summary>
		public UltraRadioButtonGroupManager()
		{
			try
			{
                // A missing license file is ignored, so the license stays null instead of the
                // constructor failing.
                this.license = System.ComponentModel.LicenseManager.Validate(typeof(UltraRadioButtonGroupManager), this) as UltraLicense;
			}
			catch(System.IO.FileNotFoundException)
			{
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraRadioButtonGroupManager"/> class. 
		/// </summary>
		/// <param name="container">The <see cref="IContainer"/> instance that contains this <see cref="UltraRadioButtonGroupManager"/>.</param>
		public UltraRadioButtonGroupManager(IContainer container) : this()
		{
			this.container = container;

			if(this.container != null)
			{
				// Adding the manager to the container makes the container dispose it, which in
				// turn detaches every button through its Disposed handler.
				this.container.Add(this);
			}
		}

		#endregion // Constructor/Destructor

		#region Properties
		#region Public

		#region About

		/// <summary>
		/// Returns an about UIEditor to allow users to view about information.
		/// </summary>
        [LocalizedDescription("LD_UltraRadioButtonGroupManager_P_About")]
        [LocalizedCategory("LC_Design")]
        [Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(UITypeEditor))]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ParenthesizePropertyName(true)]
		public object About
		{
			get { return null; }
		}

		#endregion // About

        #region IUltraLicensedComponent.License
        UltraLicense IUltraLicensedComponent.License
        {
            get { return this.license; }
        }
        #endregion //IUltraLicensedComponent.License

		#endregion // Public

		#endregion // Properties

		#region Methods

		#region Protected


		#region Dispose

		/// <summary>
		/// Releases any unmanaged resources which have been allocated by the control
		/// and optionally releases any managed resources
		/// </summary>
		/// <param name="disposing"><b>true</b> if managed resources should be released</param>
		protected override void Dispose(bool disposing)
		{
			// The appearances manager is disposed only if it was ever created; the Appearance
			// getters create it on demand.
			base.Dispose( disposing );

			if ( this.appearancesManager != null )
				this.appearancesManager.Dispose();
		}

		#endregion // Dispose

		#region OnPropertyChanged

        /// <summary>
        /// Called when a property has been changed
        /// </summary>
        /// <param name="e"><see cref="Infragistics.Win.PropertyChangedEventArgs"/> instance</param>
        protected override void OnPropertyChanged(Infragistics.Win.PropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
        }

		#endregion // OnPropertyChanged

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object has been changed
		/// </summary>
		/// <param name="propChange">Information about the change to the sub object</param>
		protected virtual void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// appearances
			if (this.appearancesManager != null && propChange.Source == this.appearancesManager)
			{
				this.NotifyPropChange( (Enum)propChange.PropId, null );
				return;
			}

			this.NotifyPropChange( RadioButtonPropertyIds.GroupManager, propChange );
		}

		#endregion // OnSubObjectPropChanged

		#endregion // Protected

		#region Private

        #region CreateAppearancesManager

        private void CreateAppearancesManager()
		{
			Enum[] types = AppearancesManagerPropIds;

			this.appearancesManager = new Infragistics.Win.AppearancesManager(types);
			this.appearancesManager.SubObjectPropChanged += new SubObjectPropChangeEventHandler(OnSubObjectPropChanged);
        }


		#endregion CreateAppearancesManager

        #region Initialize

        private void Initialize()
        {
        }
       
        #endregion // Initialize

        #region RegisterUnregister

        internal void Register(UltraRadioButton ultraRadioButton)
        {
            // The selection check runs before the button joins the set, so attaching a button that
            // is already checked makes it the selected one and raises SelectionChanged.
            this.VerifySelectedRadioButton(ultraRadioButton);
            ultraRadioButton.CheckedChanged += this.UltraRadioButton_CheckedChanged;
            ultraRadioButton.Disposed += this.UltraRadioButton_Disposed;

            this.RadioButtons.Add(ultraRadioButton);
        }

        internal void Unregister(UltraRadioButton ultraRadioButton)
        {
            // Unregistering a button that was never registered does nothing. The selected button
            // is not cleared here, so SelectedRadioButton can keep pointing at a removed button.
            if ( this.RadioButtons.Contains( ultraRadioButton ) )
            {
                ultraRadioButton.CheckedChanged -= this.UltraRadioButton_CheckedChanged;
                ultraRadioButton.Disposed -= this.UltraRadioButton_Disposed;

                this.RadioButtons.Remove( ultraRadioButton );
            }
        }

		#endregion // RegisterUnregister

		#region GetAllRadioButtonsInGroup

        /// <summary>
        /// Returns all of the <see cref="UltraRadioButton"/> instances that are managed by this manager.
        /// </summary>
        /// <returns>Collection of <see cref="UltraRadioButton"/> instances</returns>
        public IEnumerable<UltraRadioButton> GetAllRadioButtonsInGroup()
        {
            return this.GetAllRadioButtonsInGroup(null);
        }

        /// <summary>
        /// Returns all of the <see cref="UltraRadioButton"/> instances that are in this group.
        /// </summary>
        /// <param name="excludedUltraRadioButton">Specific instance of <see cref="UltraRadioButton"/> to exclude from this collection.</param>
        /// <returns>Collection of <see cref="UltraRadioButton"/> instances</returns>
        internal IEnumerable<UltraRadioButton> GetAllRadioButtonsInGroup(UltraRadioButton excludedUltraRadioButton)
        {
            // Create a new HashSet so that the consumer can't modify our internal collection.
            HashSet<UltraRadioButton> result = new HashSet<UltraRadioButton>(this.RadioButtons);

            if (excludedUltraRadioButton != null && result.Contains(excludedUltraRadioButton))
                    result.Remove(excludedUltraRadioButton);

            return result;
        }

		#endregion // GetAllRadioButtonsInGroup

		#region Reset

		/// <summary>
		/// Resets <see cref="AllowAllUp"/> to its default value, appearances, CheckedImage and GlyphState.
		/// </summary>
		public void Reset()
		{
			this.ResetAllowAllUp();
			this.ResetAppearance();
			this.ResetHotTrackingAppearance();
			this.ResetCheckedAppearance();
		}

		#endregion // Reset

		#endregion // Private

		#endregion // Methods

		#region Nested Classes/Structures

		private enum AppearanceIds
		{
			Appearance = 0,
			HotTrackingAppearance = 1,
			CheckedAppearance = 2
		}

		#region AppearancesManager / AppearanceID related 

		private Infragistics.Win.AppearancesManager AppearancesManager
		{
			get
			{
				if(this.appearancesManager == null) 
				{
					this.CreateAppearancesManager();
				}

				return this.appearancesManager;
			}
		}

		private static Enum[] AppearancesManagerPropIds
		{
			get
			{
				Enum[] ret = new Enum[3];
				
				// The array is indexed by AppearanceIds, so the position of each property id must
				// match that enum's value; the AppearancesManager slots depend on it.
				ret[(int)UltraRadioButtonGroupManager.AppearanceIds.Appearance] = RadioButtonGroupManagerPropertyIds.Appearance;
				ret[(int)UltraRadioButtonGroupManager.AppearanceIds.HotTrackingAppearance] = RadioButtonGroupManagerPropertyIds.HotTrackingAppearance;
				ret[(int)UltraRadioButtonGroupManager.AppearanceIds.CheckedAppearance] = RadioButtonGroupManagerPropertyIds.CheckedAppearance;
				
				return ret;
			}

		}

		#endregion

		#endregion // Nested Classes/Structures

		#region RadioButtons

		private HashSet<UltraRadioButton> RadioButtons
		{
			get
			{
				if (this.radioButtons == null)
					this.radioButtons = new HashSet<UltraRadioButton>();

				return this.radioButtons;
			}
		}

		#endregion // RadioButtons

		/// <summary>
		/// Returns/sets whether every <see cref="UltraRadioButton"/> in the group may be unchecked at the same time.
		/// </summary>
		[LocalizedDescription("LD_UltraRadioButtonGroupManager_P_AllowUp")]
		[LocalizedCategory("LC_Behavior")]
		public bool AllowAllUp
		{
			get
			{
				return this.allowAllUp;
			}

			set
			{
				if (this.allowAllUp == value)
				{
					return;
				}

				this.allowAllUp = value;
				this.NotifyPropChange(RadioButtonGroupManagerPropertyIds.AllowAllUp);
			}
		}

		/// <summary>
		/// Returns whether "allow all up" flag should be serialized or not.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeAllowAllUp()
		{
			// AllowAllUp is serialized only when it differs from the false default.
			return this.allowAllUp;
		}

		/// <summary>
		/// Resets the allow all up to false.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAllowAllUp()
		{
			this.AllowAllUp = false;
		}

		#region Appearance

		/// <summary>
		/// Returns/sets a customized <see cref="AppearanceBase"/> instance that controls the appearance of each <see cref="UltraRadioButton"/> instance that is attached to this manager.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> This property uses lazy instantiation and therefore the <see cref="Appearance"/> object doesn't exist until it is explicitly referred to at least once.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraRadioButtonGroupManager_P_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase Appearance
		{
			get
			{
				return this.AppearancesManager.GetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.Appearance));
			}
			set
			{
				this.AppearancesManager.SetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.Appearance), value);
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="Appearance"/> object exists, returns true if it does.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> This property uses lazy instantiation and therefore the <see cref="Appearance"/> object doesn't exist until it is explicitly referred to at least once.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)] 
		public bool HasAppearance 
		{
			get
			{
				return this.AppearancesManager.HasAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.Appearance));
			}
		}

		/// <summary>
		/// Used in designer serialization to indicate whether the contents of the <see cref="Appearance"/> property should must be persisted.
		/// </summary>
		/// <returns>Returns true if the <see cref="Appearance"/> object exists and its value has been set and needs to be persisted.</returns>
		protected bool ShouldSerializeAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.Appearance));
		}

		/// <summary>
		/// Resets the contents of the <see cref="Appearance"/> object.
		/// </summary>
		public void ResetAppearance()
		{
			this.AppearancesManager.ResetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.Appearance));
		}

		#endregion // Appearance
      
		#region HotTrackingAppearance

		/// <summary>
		/// Returns/sets a customized <see cref="AppearanceBase"/> instance that controls the appearance of each <see cref="UltraRadioButton"/> as the mouse hovers over the <see cref="UltraRadioButton"/>'s visible area, if either the <see cref="UltraRadioButton"/> or its manager <b>HotTracking</b> property is set to <tt>true</tt>.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> This property uses lazy instantiation and therefore the <see cref="HotTrackingAppearance"/> object doesn't exist until it is explicitly referred to at least once.</p>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraRadioButtonGroupManager_P_HotTrackingAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase HotTrackingAppearance 
		{
			get
			{
				return this.AppearancesManager.GetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.HotTrackingAppearance));
			}
			set
			{
				this.AppearancesManager.SetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.HotTrackingAppearance), value);
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="HotTrackingAppearance"/> object exists, returns true if it does.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> This property uses lazy instantiation and therefore the <see cref="HotTrackingAppearance"/> object doesn't exist until it is explicitly referred to at least once.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)] 
		public bool HasHotTrackingAppearance 
		{
			get
			{
				return this.AppearancesManager.HasAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.HotTrackingAppearance));
			}
		}

		/// <summary>
		/// Used in designer serialization to indicate whether the contents of the <see cref="HotTrackingAppearance"/> property should must be persisted.
		/// </summary>
		/// <returns>Returns true if the <see cref="HotTrackingAppearance"/> object exists and its value has been set and needs to be persisted.</returns>
		protected bool ShouldSerializeHotTrackingAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.HotTrackingAppearance));
		}

		/// <summary>
		/// Resets the contents of the <see cref="HotTrackingAppearance"/> object.
		/// </summary>
		public void ResetHotTrackingAppearance()
		{
			this.AppearancesManager.ResetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.HotTrackingAppearance));
		}

		#endregion // HotTrackingAppearance

		#region CheckedAppearance
		[LocalizedDescription("LD_UltraRadioButtonGroupManager_P_CheckedAppearance")]
		[LocalizedCategory("LC_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase CheckedAppearance 
		{
			get
			{
				return this.AppearancesManager.GetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.CheckedAppearance));
			}
			set
			{
				this.AppearancesManager.SetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.CheckedAppearance), value);
			}
		}

		/// <summary>
		/// Indicates whether the <see cref="CheckedAppearance"/> object exists, returns true if it does.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note:</b> This property uses lazy instantiation and therefore the <see cref="CheckedAppearance"/> object doesn't exist until it is explicitly referred to at least once.</p>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		[Browsable(false)] 
		public bool HasCheckedAppearance 
		{
			get
			{
				return this.AppearancesManager.HasAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.CheckedAppearance));
			}
		}

		/// <summary>
		/// Used in designer serialization to indicate whether the contents of the <see cref="CheckedAppearance"/> property should must be persisted.
		/// </summary>
		/// <returns>Returns true if the <see cref="CheckedAppearance"/> object exists and its value has been set and needs to be persisted.</returns>
		protected bool ShouldSerializeCheckedAppearance()
		{
			return this.AppearancesManager.ShouldSerializeAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.CheckedAppearance));
		}

		/// <summary>
		/// Resets the contents of the <see cref="CheckedAppearance"/> object.
		/// </summary>
		public void ResetCheckedAppearance()
		{
			this.AppearancesManager.ResetAppearance((int)(UltraRadioButtonGroupManager.AppearanceIds.CheckedAppearance));
		}

		#endregion // CheckedAppearance

		#region EventManager

		/// <summary>
		/// Returns the event manager that is used to manage the events on the object's collections.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraRadioButtonGroupManagerEventManager EventManager
		{
			get
			{
				if(this.eventManager == null)
					this.eventManager = new UltraRadioButtonGroupManagerEventManager(this);

				return this.eventManager;
			}
        }

		#endregion // EventManager

        #region SelectedRadioButton

        /// <summary>
        /// Returns the <see cref="UltraRadioButton"/> that is currently selected or null if there is no <see cref="UltraRadioButton"/> selected.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_UltraRadioButtonGroupManager_P_SelectedRadioButton")]
		[LocalizedCategory("LC_Appearance")]
        public UltraRadioButton SelectedRadioButton
        {
            get
            {
                return this.selectedRadioButton;
            }
        }

        #endregion // SelectedRadioButton

		#region FireEvents

		/// <summary>
		/// Fires the event specified with specified parameters
		/// </summary>
		/// <param name="id">Identifies the event to fire.</param>
		/// <param name="e">The event args</param>
		internal void FireEvent(UltraRadioButtonGroupManagerEventIds id, EventArgs e)
		{
			// The event is skipped while the event manager blocks it or when the id is not a
			// defined value; the in-progress count is always decremented in finally, even if a
			// handler throws.
			if(!this.EventManager.CanFireEvent(id)) 
				return;

			if(!Enum.IsDefined(typeof(UltraRadioButtonGroupManagerEventIds), id))
				return;

			this.EventManager.IncrementInProgress(id);
			
			try
			{
				switch(id)
				{
					case UltraRadioButtonGroupManagerEventIds.SelectionChanged:
						this.OnSelectionChanged( e as RadioButtonGroupManagerSelectionChangedEventArgs );
						break;				
				}
			}
			finally
			{
				this.EventManager.DecrementInProgress(id);
			}
		}
        #endregion // FireEvents

        #region SelectionChanged

        /// <summary>
        /// This event will be fired when the selected ultraradiobutton changes.
        /// </summary>
        [LocalizedDescription("LD_UltraRadioButtonGroupManager_E_SelectionChanged")]
        public event EventHandler<Infragistics.Win.UltraWinEditors.RadioButtonGroupManagerSelectionChangedEventArgs> SelectionChanged
        {
            add { this.Events.AddHandler(EVENT_SELECTIONCHANGED, value); }
            remove { this.Events.RemoveHandler(EVENT_SELECTIONCHANGED, value); }
        }

        /// <summary>
        /// Called when [selection changed].
        /// </summary>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinEditors.RadioButtonGroupManagerSelectionChangedEventArgs"/> instance containing the event data.</param>
        protected internal virtual void OnSelectionChanged(RadioButtonGroupManagerSelectionChangedEventArgs e)
        {
            // FireEvent passes the args through an "as" cast, so args of the wrong type arrive
            // here as null and throw.
            if (e == null)
                throw new ArgumentNullException("e");

			EventHandler<RadioButtonGroupManagerSelectionChangedEventArgs> handler = (EventHandler<RadioButtonGroupManagerSelectionChangedEventArgs>)this.Events[EVENT_SELECTIONCHANGED];

			if (handler != null)
				handler(this, e);
		}

        #endregion // SelectionChanged

		#region UltraRadioButton_CheckedChanged

		private void UltraRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			UltraRadioButton radioButton = (UltraRadioButton)sender;

			this.VerifySelectedRadioButton(radioButton);
		} 
		#endregion // UltraRadioButton_CheckedChanged

		#region UltraRadioButton_Disposed
		/// <summary>
		/// A disposed button removes itself from the set, so the set never holds disposed buttons;
		/// SelectedRadioButton is not reset.
		/// </summary>
		private void UltraRadioButton_Disposed(object sender, System.EventArgs e)
		{
			UltraRadioButton radioButton = (UltraRadioButton)sender;

			this.Unregister(radioButton);
		} 
		#endregion // UltraRadioButton_Disposed

		#region VerifySelectedRadioButton
		/// <summary>
		/// Selection changes when a button other than the selected one becomes checked, or, with
		/// AllowAllUp on, when the selected button is unchecked, which leaves no selection.
		/// Unchecking a button in any other case changes nothing.
		/// </summary>
		private void VerifySelectedRadioButton(UltraRadioButton ultraRadioButton)
        {
            // Either a different item was checked
            if ( (this.selectedRadioButton != ultraRadioButton && ultraRadioButton.Checked) ||
                // OR, AllowAllUp is true, and we unselected the previously selected item
                ( this.AllowAllUp && 
                  this.selectedRadioButton == ultraRadioButton && 
                  !ultraRadioButton.Checked)
               )
            {
                // If it's checked, use it. Otherwise AllowAllUp must be true so
                // we'll allow it to be deselected (and the selectedRadioButton to be null)
                UltraRadioButton selected = ultraRadioButton.Checked ? ultraRadioButton : null;

                // The args are built before the field is updated so they carry the old selection;
                // handlers then see the new value in SelectedRadioButton.
                RadioButtonGroupManagerSelectionChangedEventArgs e = new RadioButtonGroupManagerSelectionChangedEventArgs(this.selectedRadioButton, selected);

                this.selectedRadioButton = selected;

                this.FireEvent(UltraRadioButtonGroupManagerEventIds.SelectionChanged, e);
            }

        } 
		#endregion // VerifySelectedRadioButton


        #region ISupportInitialize Members

        /// <summary>
        /// Called when initialization begins.
        /// </summary>
        protected virtual void OnBeginInit()
		{
		}

        void ISupportInitialize.BeginInit()
        {
			this.OnBeginInit();
		}

        /// <summary>
        /// Called when initialization ends.
        /// </summary>
        protected virtual void OnEndInit()
		{
		}

		void ISupportInitialize.EndInit()
        {
			this.OnEndInit();
		}
        #endregion

		#region IDeserializationCallback Members
		/// <summary>
		/// Called when [deserialization].
		/// </summary>
		protected virtual void OnDeserialization()
		{

		}
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.OnDeserialization();
		}
		#endregion // IDeserializationCallback Members
		
    }
}
