/*
 * Models an abstract ribbon application menu: it stores tooltip, key tip and notification-badge
 * settings, writes and reads them through custom serialization, and drives a lazily created menu
 * agent that shows and closes the drop-down. Subclasses supply the agent through CreateMenuAgent
 * and declare which FileMenuStyle they represent; DropDown and CloseUp act only when the ribbon's
 * resolved file menu style matches that style. Property setters report changes through
 * NotifyPropChange, and the badge settings object is hooked so its own changes flow through
 * SubObjectPropChangeHandler. For key-tip navigation the menu acts both as a provider, the button
 * that opens it, and as a container whose providers come from GetKeyTipProviders. The
 * deserialization constructor does not call Initialize, so the ribbon reference stays null until
 * Initialize runs.
 */
namespace Infragistics.Win.UltraWinToolbars
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Windows.Forms;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using Infragistics.Shared;
	using Infragistics.Win.Notifications;

	/// <summary>
	/// The base class for the application menu displayed by the <see cref="Ribbon"/>.
	/// </summary>
	/// <seealso cref="Ribbon"/>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class ApplicationMenuBase
		:
		SubObjectBase,
		ISerializable,
		IKeyTipProvider,
		IKeyTipContainer,
		INotificationBadgeSettingsOwner
	{
        /// <summary>
        /// A null key tip is the default; ShouldSerialize and GetObjectData treat only a non-null
        /// key tip as a value worth persisting.
        /// </summary>
        private const string DefaultKeyTip = null;

		#region Private Variables

		/// <summary>
		/// Set only by Initialize; members that dereference Ribbon need it to have run first.
		/// </summary>
		internal Ribbon						ribbon;
		private string						toolTipText			= String.Empty;
		private string						toolTipTextFormatted= String.Empty;
		private string						toolTipTitle		= String.Empty;

		/// <summary>
		/// Only returned by OffsetFromButton for the Scenic and Office2010 styles; other styles
		/// ignore the stored value.
		/// </summary>
		private Point						offsetFromButton	= new Point();

		/// <summary>
		/// Created on first read of MenuAgent and disposed in OnDispose; members that test this
		/// field directly instead of the property avoid creating an agent just to answer a query.
		/// </summary>
		private ApplicationMenuAgentBase	menuAgent;
		private string						keyTip;

        /// <summary>
        /// Stays null until the getter is read, a value is assigned or it is deserialized; null
        /// means default settings and nothing to serialize.
        /// </summary>
        private ToolNotificationBadgeSettings notificationBadgeSettings;

		#endregion Private Variables

		#region Constructor

        internal ApplicationMenuBase(Ribbon ribbon)
		{
			this.Initialize(ribbon);
		}

		#endregion //Constructor

		#region Protected Constructor

		/// <summary>
		/// This constructor is provided to support proper serialization functionality.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ApplicationMenuBase( SerializationInfo info, StreamingContext context )
		{
			// Entries are matched by name and unknown names are ignored, so any missing entry
			// keeps its field initializer: String.Empty for the tooltip strings and null for the
			// key tip.
			foreach ( SerializationEntry item in info )
			{
				switch ( item.Name )
				{
					case "ToolTipText":
						this.toolTipText = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(item, typeof(string), this.toolTipText);
						break;
					case "ToolTipTextFormatted":
						this.toolTipTextFormatted = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(item, typeof(string), this.toolTipTextFormatted);
						break;
					case "ToolTipTitle":
						this.toolTipTitle = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(item, typeof(string), this.toolTipTitle);
						break;
					case "KeyTip":
						this.keyTip = (string)Infragistics.Shared.Serialization.Utils.DeserializeProperty(item, typeof(string), this.keyTip);
						break;
					case "Tag":
						this.DeserializeTag(item);
						break;
                    case "NotificationBadgeSettings":
                        this.notificationBadgeSettings = (ToolNotificationBadgeSettings)Infragistics.Shared.Serialization.Utils.DeserializeProperty(item, typeof(ToolNotificationBadgeSettings), this.notificationBadgeSettings);
                        // Hooks the deserialized instance the same way the property getter and
                        // setter do, so later badge changes are reported through this object.
                        this.notificationBadgeSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                        break;
				} // End Switch
			} // End For
		} // End ApplicationMenuBase()
		#endregion // Protected Constructor

		#region Destructor

		/// <summary>
		/// Called when the the <see cref="UltraToolbarsManager"/> is disposed. Cleans up any resources being used.
		/// </summary>
		protected override void OnDispose()
		{
			// Disposing and nulling the agent makes IsOpen, IsOpening and HasMenuAgent report
			// false, and a later MenuAgent read would build a fresh agent.
			if ( this.menuAgent != null )
			{
				this.menuAgent.Dispose();
				this.menuAgent = null;
			}

			base.OnDispose();
		}

		#endregion //Destructor

		#region Properties

		#region Public Properties

        /// <summary>
        /// Gets or sets the key tip of the application menu.
        /// </summary>
		/// <seealso cref="UltraToolbarsManager.AutoGenerateKeyTips"/>
        [DefaultValue(DefaultKeyTip)]
        [LocalizedDescription("LD_ApplicationMenu_P_KeyTip")]
        [LocalizedCategory("LC_Data")]
        [Localizable(true)]
        public string KeyTip
        {
            get { return this.keyTip; }
            set
            {
                // ValidateKeyTip may rewrite the value by reference, so the comparison and
                // notification use the validated value, not the raw input.
                ToolbarsManagerUtilities.ValidateKeyTip(ref value);
                if (value != this.keyTip)
                {
                    this.keyTip = value;
                    this.NotifyPropChange(PropertyIds.KeyTip);
                }
            }
        }

        /// <summary>
        /// Returns the <see cref="Ribbon"/> that owns the instance.
        /// </summary>
        /// <seealso cref="Ribbon"/>
        /// <seealso cref="Ribbon.ToolbarsManager"/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Ribbon Ribbon
        {
            get { return this.ribbon; }
        }

		/// <summary>
		/// Gets or sets the ToolTip title.
		/// </summary>
		/// <seealso cref="ApplicationMenuBase.ToolTipText"/>
		/// <seealso cref="ApplicationMenuBase.ToolTipTextFormatted"/>
		[ DefaultValue( "" ),
		  LocalizedDescription("LD_ApplicationMenu_P_ToolTipTitle" ),
		  LocalizedCategory("LC_Data"),
		  Localizable(true)
		]
		public string ToolTipTitle 
		{
			get
			{
				return this.toolTipTitle;
			}
			set
			{
				// Null is stored as String.Empty, so the getter never returns null; setting null
				// when the title is already empty raises no notification.
				if (value == null)
					value = String.Empty;

				if ( value != this.toolTipTitle )
				{
					this.toolTipTitle = value;
					this.NotifyPropChange( PropertyIds.ToolTipTitle );
				}
			}
		}

		/// <summary>
		/// Gets or sets the ToolTip text to be displayed in RichText format.
		/// </summary>
		/// <seealso cref="ApplicationMenuBase.ToolTipText"/>
		/// <seealso cref="ApplicationMenuBase.ToolTipTitle"/>
		/// <seealso cref="UltraToolbarsManager.ToolTipZoomDelay"/>
		[ DefaultValue( "" ),
          Editor("Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Fensarix.Win.v16.2.Design, Version=16.2.20162.2182, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
		  LocalizedDescription("LD_ApplicationMenu_P_ToolTipTextFormatted" ),
		  Localizable(true),
		  LocalizedCategory("LC_Data")
		]
		public string ToolTipTextFormatted 
		{
			get
			{
				return this.toolTipTextFormatted;
			}
			set
			{
				// Same null-to-empty rule as ToolTipTitle, which keeps the Length checks in
				// ShouldSerialize and GetObjectData consistent.
				if (value == null)
					value = String.Empty;
				
				if ( value != this.toolTipTextFormatted )
				{
					this.toolTipTextFormatted = value;
					this.NotifyPropChange( PropertyIds.ToolTipTextFormatted );
				}
			}
		}

		/// <summary>
		/// Gets or sets the ToolTip text.
		/// </summary>
		/// <seealso cref="ApplicationMenuBase.ToolTipTitle"/>
		/// <seealso cref="ApplicationMenuBase.ToolTipTextFormatted"/>
		/// <seealso cref="UltraToolbarsManager.ToolTipZoomDelay"/>
		[ DefaultValue( "" ),
		  LocalizedDescription("LD_ApplicationMenu_P_ToolTipText" ),
		  LocalizedCategory("LC_Data"),
		  Localizable(true)
		]
		public string ToolTipText 
		{
			get
			{
				return this.toolTipText;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if ( value != this.toolTipText )
				{
					this.toolTipText = value;
					this.NotifyPropChange( PropertyIds.ToolTipText );
				}
			}
		}

        /// <summary>
        /// Used for specifying the appearance of the notification badge that's displayed in relation to the button.
        /// </summary>
        /// <seealso cref="ToolNotificationBadgeSettings"/>
        /// <seealso cref="ShouldSerializeNotificationBadgeSettings()"/>
        /// <seealso cref="ResetNotificationBadgeSettings()"/>
        [LocalizedDescription("LD_ApplicationMenu_P_NotificationBadgeSettings")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolNotificationBadgeSettings NotificationBadgeSettings
        {
            get
            {
                // Reading the property creates a default instance, after which
                // HasNotificationBadgeSettings reports true even though
                // ShouldSerializeNotificationBadgeSettings may still be false.
                if (this.notificationBadgeSettings == null)
                {
                    this.notificationBadgeSettings = new ToolNotificationBadgeSettings();
                    this.notificationBadgeSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.notificationBadgeSettings;
            }
            set
            {
                // Unhooking the old instance before hooking the new one means only the current
                // settings object reports changes; assigning null drops it, and the next read
                // creates a fresh default.
                if (this.notificationBadgeSettings != value)
                {
                    if (this.notificationBadgeSettings != null)
                        this.notificationBadgeSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                    this.notificationBadgeSettings = value;

                    if (this.notificationBadgeSettings != null)
                        this.notificationBadgeSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

                    this.NotifyPropChange(PropertyIds.NotificationBadgeSettings);
                }
            }
        }

#endregion //Public Properties

		#region Internal Properties

        internal abstract FileMenuStyle FileMenuStyle { get; }

		/// <summary>
		/// Tests the field rather than MenuAgent, so asking never creates the agent.
		/// </summary>
		internal bool HasMenuAgent
		{
			get { return ( null != this.menuAgent ); }
		}

		internal int HeaderHeight
		{
			get 
			{ 
				// Scenic, Office2010 and Office2013 use the ribbon's tab item area height; every
				// other style gets a fixed 14.
				switch (this.Ribbon.Style)
				{
					case RibbonStyle.Scenic:
					case RibbonStyle.Office2010:
					case RibbonStyle.Office2013:
						{
							if (this.Ribbon != null)
								return this.Ribbon.Metrics.TabItemAreaElementHeight;
							return 24;
						}
				} // End Switch

				return 14;
			}
		}

		internal bool IsMenuAgentCreated
		{
			get { return null != this.menuAgent; }
		}

		internal bool IsOpening
		{
			// False when no agent exists, without creating one.
			get { return null != this.menuAgent && this.menuAgent.IsOpening; }
		}

		internal ApplicationMenuAgentBase MenuAgent
		{
			get 
			{ 
				// A newly created agent is filled at once through RefreshDropDownContents, which
				// is empty here and left for subclasses to override.
				if (null == this.menuAgent)
				{
					this.menuAgent = this.CreateMenuAgent();
					this.RefreshDropDownContents();
				}

				return this.menuAgent; 
			}
		}

		/// <summary>
		/// Gets or sets the offset used when displaying the file menu in relation to the button.
		/// </summary>
		internal Point OffsetFromButton
		{
			get
			{ 
				// Scenic and Office2010 return the stored offset, Office2013 returns no offset,
				// and any other style uses the shared FluentOffsetFromButton; the setter stores
				// the value regardless of style.
				switch (this.Ribbon.Style)
				{
					case RibbonStyle.Scenic:
					case RibbonStyle.Office2010:
						return this.offsetFromButton;
					case RibbonStyle.Office2013:
						return Point.Empty;
				} // End Switch

				return ApplicationMenu.FluentOffsetFromButton; 
			}
			set { this.offsetFromButton = value; }
		}

        internal virtual bool ShouldShowToolTipOnFileMenuButton
        {
            get { return true; }
        }

		#endregion //Internal Properties

		#region Public Properties (Non-Browsable)

		/// <summary>
		/// Returns true if the file menu is open.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsOpen
		{
			get { return null != this.menuAgent && this.menuAgent.IsOpen; }
		}

        #endregion //Public Properties (Non-Browsable)

		#endregion //Properties

		#region Methods
		#region Public Methods
		/// <summary>
		/// Resets all properties on the <see cref="ApplicationMenuBase"/> to their default values.
		/// </summary>
		public virtual void Reset()
		{
			this.ResetTag();
			// The chained assignment passes String.Empty through each setter, so only the
			// properties that actually change raise a notification.
			this.ToolTipText = this.ToolTipTextFormatted = this.ToolTipTitle = string.Empty;
			// Goes through the KeyTip setter, so ValidateKeyTip runs on the null default as well.
			this.KeyTip = DefaultKeyTip;
            this.ResetNotificationBadgeSettings();
		}

		/// <summary>
		/// Returns true if this instance contains non-default property values.
		/// </summary>
		/// <returns> True if serializable.</returns>
		public virtual bool ShouldSerialize()
		{
			// Uses the same conditions as GetObjectData, so an object reports serializable exactly
			// when at least one entry would be written.
			return this.ShouldSerializeTag() ||
				(null != this.toolTipText		&& this.toolTipText.Length > 0) ||
				(null != this.toolTipTextFormatted	&& this.toolTipTextFormatted.Length > 0) ||
				(null != this.toolTipTitle		&& this.toolTipTitle.Length > 0) ||
				( null != this.keyTip ) ||
                this.ShouldSerializeNotificationBadgeSettings();
		}

        #region ShouldSerializeNotificationBadgeSettings
        /// <summary>
        /// Indicates whether any settings for <see cref="NotificationBadgeSettings"/> should be serialized
        /// </summary>
        public bool ShouldSerializeNotificationBadgeSettings()
        {
            // Null settings, or settings left at their defaults, are not persisted.
            return this.notificationBadgeSettings != null && this.notificationBadgeSettings.ShouldSerialize();
        }
        #endregion //ShouldSerializeNotificationBadgeSettings

        #region ResetNotificationBadgeSettings
        /// <summary>
        /// Resets <see cref="NotificationBadgeSettings"/> to its default state
        /// </summary>
        public void ResetNotificationBadgeSettings()
        {
            this.NotificationBadgeSettings = null;
        }
        #endregion //ResetNotificationBadgeSettings

        /// <summary>
		/// Expands the file menu.
		/// </summary>
		public virtual void DropDown()
		{
			// A menu whose FileMenuStyle differs from the ribbon's resolved style ignores the
			// call, and an already open menu is not dropped down again.
			FileMenuStyle fileMenuStyle = this.Ribbon.FileMenuStyleResolved;

			// only show the window that is the right style that we're set to use
			if ( fileMenuStyle != this.FileMenuStyle )
				return;
            // the menu is already open, so don't open it a second time
            else if (this.IsOpen)
                return;

			this.MenuAgent.DropDown();
		} // End DropDown

		/// <summary>
		/// Closes the file menu.
		/// </summary>
		public virtual void CloseUp()
		{
			FileMenuStyle fileMenuStyle = this.Ribbon.FileMenuStyleResolved;

			// only show the window that is the right style that we're set to use
			if ( fileMenuStyle != this.FileMenuStyle )
				return;

			// When the menu is not open there is nothing to close; IsOpen does not create an agent
			// to find this out.
			if ( !this.IsOpen )
				return;

			this.MenuAgent.DropDown();
		}

		#endregion // Public Methods

		#region Internal Methods

		/// <summary>
		/// Does nothing until an agent exists; otherwise the collection is cleared and rebuilt from
		/// tools, with oldMenuItems passed to the populate helper.
		/// </summary>
		internal void AddMenuItemsToCollection( MenuItemsCollection menuItems, ToolsCollection tools, MenuItemBase[] oldMenuItems )
		{
			if ( null == this.menuAgent )
				return;

			menuItems.Clear();

			// populate the menuItems with the popupMenu.Tools collection
			ToolbarsManagerUtilities.PopulateMenuItemsCollection(menuItems, tools, oldMenuItems);
		}

		/// <summary>
		/// Opens the menu first if needed and gives up when it still is not open afterwards; tools
		/// owned by a toolbar, tools with no menu item and the already active item are then
		/// skipped, and any other item is activated.
		/// </summary>
		internal void BringIntoView( ToolBase tool )
		{
			if ( !this.IsOpen )
			{
				this.MenuAgent.DropDown();

				// it's still not open so bail
				if ( !this.IsOpen )
					return;
			}

			// ignore toolbar tools since they will not be hosted on the menu
			if ( tool.OwnerIsToolbarInternal )
				return;

			MenuItemBase menuItem = this.MenuAgent.GetMenuItemFromTool( tool );

			if ( null == menuItem )
				return;

			if ( menuItem == this.MenuAgent.ActiveMenuItem )
				return;

			this.MenuAgent.ActivateMenuItem( menuItem );
		}

		/// <summary>
		/// Uses the field so closing never creates an agent that was not already there.
		/// </summary>
		internal virtual void CloseDropDown()
		{
			if (null != this.menuAgent)
				this.menuAgent.CloseDropDown(false);
		}

		/// <summary>
		/// The base menu exposes no key-tip providers; the IKeyTipContainer implementation copies
		/// whatever this returns into an array.
		/// </summary>
		internal virtual System.Collections.Generic.List<IKeyTipProvider> GetKeyTipProviders()
		{
			return new System.Collections.Generic.List<IKeyTipProvider>();
		}

		internal virtual void HookupAllSubObjects()
		{
		}

		internal virtual void Initialize( Ribbon ribbon )
		{
			this.ribbon = ribbon;
		}

		internal virtual void RefreshDropDownContents()
		{
		}

		internal virtual void RefreshDropDownIfToolsWereChanged()
		{
		}

		internal virtual void ResetDropDownVersion()
		{
		}

		#region CreateMenuAgent

		/// <summary>
		/// Called once per agent lifetime from the MenuAgent getter, or again after OnDispose has
		/// cleared the field.
		/// </summary>
		internal abstract ApplicationMenuAgentBase CreateMenuAgent();
		
		#endregion //CreateMenuAgent

		#endregion // Internal Methods

		#region Protected Methods

		/// <summary>
		/// Populates a <see cref="SerializationInfo"/> with the data needed to serialize the object.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
            // Writes only non-default values: a null key tip and empty tooltip strings are
            // omitted, and the deserialization constructor restores those defaults from the field
            // initializers.
            if (this.keyTip != null)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "KeyTip", this.keyTip);

            if (null != this.toolTipText && this.toolTipText.Length > 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "ToolTipText", this.toolTipText);

            if (null != this.toolTipTextFormatted && this.toolTipTextFormatted.Length > 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "ToolTipTextFormatted", this.toolTipTextFormatted);

            if (null != this.toolTipTitle && this.toolTipTitle.Length > 0)
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "ToolTipTitle", this.toolTipTitle);

            this.SerializeTag(info);

            if (this.ShouldSerializeNotificationBadgeSettings())
                Infragistics.Shared.Serialization.Utils.SerializeProperty(info, "NotificationBadgeSettings", this.notificationBadgeSettings);
		} // End GetObjectData() 

		#endregion //Protected Methods

		#region Private Methods

		/// <summary>
		/// Popup menu tools decide through GetDrawAsActiveHelper(false); any other tool must be
		/// drawn active and then counts when it has no menu item, as for a child of an open popup,
		/// or when its menu item is active. A tool drawn active whose menu item is not active
		/// returns false.
		/// </summary>
		protected bool IsToolActive(ToolBase tool)
		{
			PopupMenuTool ptool = tool as PopupMenuTool;

			if ( null != ptool )
			{
				if ( ptool.GetDrawAsActiveHelper( false ) )
					return true;
			}
			else if ( tool.DrawAsActive )
			{
				// Reading MenuAgent here creates the agent if it does not exist yet.
				MenuItemBase menuItem = this.MenuAgent.GetMenuItemFromTool( tool );

				// the menu item won't exist for a child of an open popup tool
				if ( null == menuItem || menuItem.IsActive )
					return true;
			}

			return false;
		}

		#endregion //Private Methods

		#endregion //Methods

		#region IKeyTipProvider Members

        /// <summary>
        /// An open menu reports success without moving focus; otherwise the ribbon focus moves to
        /// the application menu before the drop-down, and the result reflects whether the menu
        /// actually opened.
        /// </summary>
        bool IKeyTipProvider.Activate()
        {
            if (this.IsOpen)
                return true;

            this.Ribbon.SetItemWithFocus(new RibbonItem(RibbonItemType.ApplicationMenu, this));

            this.MenuAgent.DropDown();

            // force a repaint so the panel gets displayed when it was opened with the keyboard
            if (this.MenuAgent.IsOpen)
                this.MenuAgent.PopupControl.Refresh();

            return this.IsOpen;
        }

		ContentAlignment IKeyTipProvider.Alignment
		{
			get
			{ 
				// Scenic places the key tip at the top-left; all other styles center it.
				switch (this.Ribbon.Style)
				{
					case RibbonStyle.Scenic:
						return ContentAlignment.TopLeft;
				} // End Switch

				return ContentAlignment.MiddleCenter;
			}
		}

		string IKeyTipProvider.AutoGeneratePrefix
		{
			get { return null; }
		}

		string IKeyTipProvider.Caption
		{
			get { return null; }
		}

		bool IKeyTipProvider.DeactivateParentContainersOnActivate
		{
			get { return true; }
		}

		bool IKeyTipProvider.Equals(IKeyTipProvider provider)
		{
			return this == provider;
		}

		IKeyTipContainer IKeyTipProvider.GetContainer()
		{
			return this;
		}

		bool IKeyTipProvider.IsEnabled
		{
			// Reading MenuAgent creates the agent if needed, so querying key-tip enablement can
			// build it.
			get { return this.MenuAgent.OkToDropDown; }
		}

		bool IKeyTipProvider.IsVisible
		{
			get { return true; }
		}

		string IKeyTipProvider.KeyTipValue
		{
			get 
			{ 
				// A non-empty explicit key tip wins; otherwise a localized default is used only
				// when auto-generation resolves to on, and null is returned in every other case.
				if (this.keyTip != null && this.keyTip.Length > 0)
					return this.keyTip;

				if (this.Ribbon.ToolbarsManager.AutoGenerateKeyTipsResolved)
					return SR.GetString("ApplicationMenuDefaultKeyTip");

				return null;
			}
		}

		Point IKeyTipProvider.Location
		{
			get 
			{
				// No button element means no position, so Point.Empty is returned.
				UIElement cellUIElement = this.Ribbon.ToolbarsManager.GetUIElement(typeof(ApplicationMenuButtonUIElementBase), null);

				if (cellUIElement == null)
					return Point.Empty;

				// Example: a button at screen Left 10, Right 50, Top 5, Bottom 35 gives (30, 35),
				// its bottom center, for Office2010 and Office2013, and (30, 20), its center, for
				// every other style.
				Rectangle cellScreenRect = cellUIElement.Control.RectangleToScreen(cellUIElement.Rect);
                    
				switch (this.Ribbon.Style)
				{
					case RibbonStyle.Office2010:
					case RibbonStyle.Office2013:
						return new Point((cellScreenRect.Left + cellScreenRect.Right) / 2, cellScreenRect.Bottom);
				} // End Switch

				return new Point( ( cellScreenRect.Left + cellScreenRect.Right ) / 2, ( cellScreenRect.Top + cellScreenRect.Bottom ) / 2 );
			}
		}

		char IKeyTipProvider.Mnemonic
		{
			get { return '\0';}
		}

		Control IKeyTipProvider.OwningControl
		{
			get 
			{
				if (this.Ribbon == null)
					return null;

				// While the ribbon is auto-hidden and its popup is open, key tips belong to the
				// popup's dock area instead of the ribbon container.
				if (ribbon.DisplayModeResolved == RibbonDisplayMode.AutoHide && ribbon.IsAutoHidePopupOpen)
					return ribbon.AutoHideMenuAgent.DockArea;

				return this.Ribbon.RibbonContainer;
			}
		}
		#endregion

		#region IKeyTipContainer Members

		void IKeyTipContainer.Deactivate()
		{
			// Leaving the key-tip container closes the drop-down through the agent's two-flag
			// overload, creating the agent if it does not exist.
			this.MenuAgent.CloseDropDown(false, false);
		}

		IKeyTipProvider[] IKeyTipContainer.GetKeyTipProviders()
		{
			System.Collections.Generic.List<IKeyTipProvider> providers = new System.Collections.Generic.List<IKeyTipProvider>();
			providers.AddRange(this.GetKeyTipProviders());
			return providers.ToArray();
		}

		bool IKeyTipContainer.ReuseParentKeyTips
		{
			get { return false; }
		}
		#endregion

		#region ISerializable Members

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Forwards to the protected virtual method so subclasses can extend serialization by
			// overriding it.
			this.GetObjectData(info, context);
		}

        #endregion //ISerializable Members

        #region INotificationBadgeSettingsOwner Members

        bool INotificationBadgeSettingsOwner.HasNotificationBadgeSettings
        {
            // True as soon as the field exists, including after a plain read of the
            // NotificationBadgeSettings getter.
            get { return this.notificationBadgeSettings != null; }
        }

        NotificationBadgeSettings INotificationBadgeSettingsOwner.NotificationBadgeSettings
        {
            // Goes through the public getter, so asking an owner for its settings creates them
            // when absent.
            get { return this.NotificationBadgeSettings; }
        }

        INotificationBadgeSettingsOwner INotificationBadgeSettingsOwner.Parent
        {
            get { return this.Ribbon; }
        }

        #endregion //INotificationBadgeSettingsOwner Members
    }
}
