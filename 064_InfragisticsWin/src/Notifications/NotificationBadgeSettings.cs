namespace Infragistics.Win.Notifications
{
    #region Using directives

    using System;
    using Infragistics.Shared.Serialization;
    using System.Runtime.Serialization;
    using Infragistics.Shared;
    using Infragistics.Win.AppStyling.Runtime;
    using System.ComponentModel;

    #endregion Using directives

    /// <summary>
    /// Represents a collection of formatting settings for the notification badge.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NotificationBadgeSettings : SubObjectBase, ICloneable, ISerializable
    {        
        #region Member Variables

        private AppearanceHolder appearanceHolder;
        private DisplayPosition preferredDisplayPosition;
        private DisplayArea preferredDisplayArea;
        private NotificationBadgeVisibility visibility;
        private DefaultableBoolean displayShadow;
        private UIElementBorderStyle borderStyle;
        private bool isInitializing;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationBadgeSettings"/> class.
        /// </summary>
        public NotificationBadgeSettings() 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationBadgeSettings"/> class with the specified information.
        /// </summary>
        /// <param name="info"><see cref="System.Runtime.Serialization.SerializationInfo"/></param>
        /// <param name="context"><see cref="System.Runtime.Serialization.StreamingContext"/></param>
        protected NotificationBadgeSettings( SerializationInfo info, StreamingContext context )
        {
            // Entries are matched by name, so their order in the stream does not matter and
            // unknown names are ignored. A property that was not written keeps its field default,
            // which is the Default member of its enum.
            foreach ( SerializationEntry entry in info )
            {
                switch (entry.Name)
                {
                    case "BorderStyle":
                        // The property setters check that the value is a defined enum member, so
                        // an undefined stored number throws InvalidEnumArgumentException here.
                        this.BorderStyle = (UIElementBorderStyle)Utils.DeserializeProperty(entry, typeof(UIElementBorderStyle), this.BorderStyle);
                        break;
                    case "Appearance":
                        // The restored holder is hooked to SubObjectPropChangeHandler as the
                        // Appearance getter hooks a holder it creates.
                        this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.appearanceHolder);
                        this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                        break;
                    case "PreferredDisplayArea":
                        this.PreferredDisplayArea = (DisplayArea)Utils.DeserializeProperty(entry, typeof(DisplayArea), this.PreferredDisplayArea);
                        break;
                    case "PreferredDisplayPosition":
                        this.PreferredDisplayPosition = (DisplayPosition)Utils.DeserializeProperty(entry, typeof(DisplayPosition), this.PreferredDisplayPosition);
                        break;
                    case "DisplayShadow":
                        this.DisplayShadow = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.DisplayShadow);
                        break;
                    case "Visibility":
                        this.Visibility = (NotificationBadgeVisibility)Utils.DeserializeProperty(entry, typeof(NotificationBadgeVisibility), this.Visibility);
                        break;
                    case "Tag":
                        // The tag is restored by the base class, so the rules for reading it live
                        // there.
                        this.DeserializeTag( entry );
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion Constructor

        #region Serialization
        
        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the object.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
        /// <param name="context">The destination for this serialization (see <see cref="StreamingContext"/>).</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only values that differ from their defaults are written. On reading, a missing entry
            // leaves the default in place, so the two sides stay consistent.
            if (this.ShouldSerializeBorderStyle())
            {
                Utils.SerializeProperty(info, "BorderStyle", this.BorderStyle);
            }
            if (this.ShouldSerializeAppearance())
            {
                // The holder is written as a whole rather than the appearance alone, so the entry
                // name and type must stay the same as in the deserializing constructor.
                Utils.SerializeProperty(info, "Appearance", this.appearanceHolder);
            }
            if (this.ShouldSerializePreferredDisplayArea())
            {
                Utils.SerializeProperty(info, "PreferredDisplayArea", this.PreferredDisplayArea);
            }
            if (this.ShouldSerializePreferredDisplayPosition())
            {
                Utils.SerializeProperty(info, "PreferredDisplayPosition", this.PreferredDisplayPosition);
            }
            if (this.ShouldSerializeDisplayShadow())
            {
                Utils.SerializeProperty(info, "DisplayShadow", this.DisplayShadow);
            }
            if (this.ShouldSerializeVisibility())
            {
                Utils.SerializeProperty(info, "Visibility", this.Visibility);
            }
            // The tag is written unconditionally, and the base class decides whether anything is
            // added.
            this.SerializeTag( info );
        }

        #endregion Serialization
        
        #region Properties

        #region Appearance

        /// <summary>
        /// Gets or sets the appearance of the badge
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_NotificationBadgeSettings_P_Appearance")]
        public AppearanceBase Appearance
        {
            get
            {
                // The getter creates the holder on first read. Reading Appearance therefore
                // allocates the holder, but HasAppearance only becomes true once the holder
                // reports it.
                if (null == this.appearanceHolder)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    // This subscription is what lets OnSubObjectPropChanged see changes inside the
                    // appearance. Every place that creates a holder must subscribe in the same
                    // way.
                    this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.appearanceHolder.Appearance;
            }
            // Assigning the same appearance is skipped, unless the holder is missing or empty. In
            // that case the value is always stored and a change is raised.
            set 
            { 
                // reset the appearance if different
                if ( (null == this.appearanceHolder || false == this.appearanceHolder.HasAppearance) || 
                     this.appearanceHolder.Appearance != value)
                {
                    // add the holder if it does not exist
                    if (null == this.appearanceHolder)
                    {
                        this.appearanceHolder = new AppearanceHolder();
                        this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    // set the appearance
                    this.appearanceHolder.Appearance = value;

                    // notify
                    if (false == this.isInitializing)
                        this.NotifyPropChange(NotificationSettingsPropertyIds.Appearance);	
                }
            }
        }

        /// <summary>
        /// Returns whether an appearance instance currently exists.
        /// </summary>
        [ Browsable( false ) ]
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public bool HasAppearance
        {
            get
            {
                // The holder alone is not enough. Its own HasAppearance must also be true, so a
                // holder created only by reading Appearance does not count.
                return ( null != this.appearanceHolder ) && this.appearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Returns true if the Appearance instance should be serialized.
        /// </summary>
        /// <returns>Returns true if the Appearance instance should be serialized.</returns>
        protected bool ShouldSerializeAppearance()
        {
            // Both conditions are needed. An appearance can exist yet still be at its defaults,
            // and then nothing is written.
            return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
        }

        /// <summary>
        /// Resets the <see cref="Appearance"/> object to its default settings.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            if ( this.HasAppearance )
            {
                // The holder is reset in place, so it stays subscribed and can be reused.
                this.appearanceHolder.Reset();
                this.NotifyPropChange( NotificationSettingsPropertyIds.Appearance );
            }
        }

        #endregion Appearance

        #region PreferredDisplayPosition
        
        /// <summary>
        /// Returns or sets the preferred position of the notification badge. If not set, it will be resolved from the owner.
        /// </summary>
        [LocalizedDescription("LD_NotificationBadgeSettings_P_PreferredDisplayPosition")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DisplayPosition.Default)]
        public DisplayPosition PreferredDisplayPosition
        {
            get
            {
                return this.preferredDisplayPosition;
            }

            set
            {
                // Enum.IsDefined only accepts declared members, so flag combinations of declared
                // values are rejected.
                if (!Enum.IsDefined(typeof(DisplayPosition), value))
                    throw new InvalidEnumArgumentException();

                // Setting the same value raises no change notification.
                if (value != this.preferredDisplayPosition)
                {
                    this.preferredDisplayPosition = value;
                    // Unlike the Appearance setter, this does not check isInitializing, so it
                    // notifies during initialization as well.
                    this.NotifyPropChange(NotificationSettingsPropertyIds.PreferredDisplayPosition);
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="PreferredDisplayPosition"/> property is not set to the default value.
        /// </summary>
        /// <returns>Returns true if the <see cref="PreferredDisplayPosition"/> property is not set to the default value.</returns>
        public bool ShouldSerializePreferredDisplayPosition()
        {
            // Default means that the value is taken from an owner further up the chain. That is
            // why only other values are worth saving.
            return !(this.PreferredDisplayPosition == DisplayPosition.Default);
        }        

        /// <summary>
        /// Resets the <see cref="PreferredDisplayPosition"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPreferredDisplayPosition()
        {
            // This goes through the setter, so a real change raises PreferredDisplayPosition.
            this.PreferredDisplayPosition = DisplayPosition.Default;
        }
        #endregion PreferredDisplayPosition

        #region PreferredDisplayArea

        /// <summary>
        /// Returns or sets the preferred area of the notification badge. If not set, it will be resolved from the owner.
        /// </summary>
        [LocalizedDescription("LD_NotificationBadgeSettings_P_PreferredDisplayArea")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DisplayArea.Default)]
        public DisplayArea PreferredDisplayArea
        {
            get
            {
                return this.preferredDisplayArea;
            }

            set
            {
                // The same validation applies as for PreferredDisplayPosition: only declared
                // members of DisplayArea are accepted.
                if (!Enum.IsDefined(typeof(DisplayArea), value))
                    throw new InvalidEnumArgumentException();

                if (value != this.preferredDisplayArea)
                {
                    this.preferredDisplayArea = value;
                    this.NotifyPropChange(NotificationSettingsPropertyIds.PreferredDisplayArea);
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="PreferredDisplayArea"/> property is not set to the default value.
        /// </summary>
        /// <returns>Returns true if the <see cref="PreferredDisplayArea"/> property is not set to the default value.</returns>
        public bool ShouldSerializePreferredDisplayArea()
        {
            // Default is resolved from the owner chain, so it is never written.
            return !(this.PreferredDisplayArea == DisplayArea.Default);
        }

        /// <summary>
        /// Resets the <see cref="PreferredDisplayArea"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPreferredDisplayArea()
        {
            this.PreferredDisplayArea = DisplayArea.Default;
        }
        #endregion PreferredDisplayArea

        #region Visibility
        
        /// <summary>
        /// Returns or sets whether the notification badge is visible at the given moment.
        /// </summary>
        [LocalizedDescription("LD_NotificationBadgeSettings_P_Visibility")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(NotificationBadgeVisibility.Default)]
        public NotificationBadgeVisibility Visibility
        {
            get
            {
                return this.visibility;
            }

            set
            {
                // Only declared members are accepted.
                if (!Enum.IsDefined(typeof(NotificationBadgeVisibility), value))
                    throw new InvalidEnumArgumentException();

                if (value != this.visibility)
                {
                    this.visibility = value;
                    this.NotifyPropChange(NotificationSettingsPropertyIds.Visibility);
                }
            }
        }
        
        /// <summary>
        /// Returns true if the <see cref="Visibility"/> property is not set to the default value.
        /// </summary>
        /// <returns>Returns true if the <see cref="Visibility"/> property is not set to the default value.</returns>
        public bool ShouldSerializeVisibility()
        {
            // Default lets the resolver fall back to the parent, and finally to the built-in
            // default visibility.
            return !(this.Visibility == NotificationBadgeVisibility.Default);
        }
        
        /// <summary>
        /// Resets the <see cref="Visibility"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetVisibility()
        {
            this.Visibility = NotificationBadgeVisibility.Default;
        }
        #endregion Visibility

        #region DisplayShadow
        
        /// <summary>
        /// Returns or sets whether a notification badge should display its shadow. If not set, it will be resolved from the owner.
        /// </summary>
        [LocalizedDescription("LD_NotificationBadgeSettings_P_DisplayShadow")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultableBoolean.Default)]
        public DefaultableBoolean DisplayShadow
        {
            get
            {
                return this.displayShadow;
            }

            set
            {
                // DefaultableBoolean accepts only True, False or Default. Default means that the
                // value is resolved from an owner.
                if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                    throw new InvalidEnumArgumentException();

                if (value != this.displayShadow)
                {
                    this.displayShadow = value;
                    this.NotifyPropChange(NotificationSettingsPropertyIds.DisplayShadow);
                }
            }
        }
        
        /// <summary>
        /// Returns true if the <see cref="DisplayShadow"/> property is not set to the default value.
        /// </summary>
        /// <returns>Returns true if the <see cref="DisplayShadow"/> property is not set to the default value.</returns>
        public bool ShouldSerializeDisplayShadow()
        {
            // Only an explicit True or False is saved.
            return !(this.DisplayShadow == DefaultableBoolean.Default);
        }
                
        /// <summary>
        /// Resets the <see cref="DisplayShadow"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDisplayShadow()
        {
            this.DisplayShadow = DefaultableBoolean.Default;
        }
        #endregion DisplayShadow

        #region BorderStyle

        /// <summary>
        /// Gets or sets the border style of the badge.
        /// </summary>
        [LocalizedDescription("LD_NotificationBadgeSettings_P_BorderStyle")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(UIElementBorderStyle.Default)]
        public UIElementBorderStyle BorderStyle
        {
            get
            {
                return this.borderStyle;
            }
            set
            {
                // Only declared border styles are accepted. Default defers to the application
                // style or to the owner, depending on the resolution order.
                if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
                    throw new InvalidEnumArgumentException();

                if (value != this.borderStyle)
                {
                    this.borderStyle = value;
                    this.NotifyPropChange(NotificationSettingsPropertyIds.BorderStyle);
                }
            }
        }

        /// <summary>
        /// Returns true if the <see cref="BorderStyle"/> property is not set to the default value.
        /// </summary>
        /// <returns>Returns true if the <see cref="BorderStyle"/> property is not set to the default value.</returns>
        public bool ShouldSerializeBorderStyle()
        {
            // Default is not written, so that the style and the owners can still supply the
            // border.
            return !(this.BorderStyle == UIElementBorderStyle.Default);
        }

        /// <summary>
        /// Resets the <see cref="BorderStyle"/> to its default value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetBorderStyle() 
        { 
            this.BorderStyle = UIElementBorderStyle.Default; 
        }

        #endregion BorderStyle

        #region Implementation

        /// <summary>
        /// Gets or sets whether the settings are being initialized.
        /// </summary>
        protected bool IsInitializing
        {
            // While this is true, only the Appearance setter stays silent. The other setters
            // ignore this flag.
            get => this.isInitializing;
            set => this.isInitializing = value;
        }

        #endregion Implementation

        #endregion Properties

        #region ICloneable

        /// <summary>
        /// Creates a clone of the current instance.
        /// </summary>
        /// <returns>Returns a clone of the current instance.</returns>
        public virtual object Clone()
        {
            // This builds a base-type instance. A derived class that overrides Clone must create
            // its own type and call CloneBaseSettings itself.
            NotificationBadgeSettings settings = new NotificationBadgeSettings();
            // The tag is not included in what CloneBaseSettings copies.
            CloneBaseSettings(settings);
            return settings;
        }

        #endregion

        #region Methods

        #region ShouldSerialize

        /// <summary>
        /// Returns true if the object should be serialized.
        /// </summary>
        /// <returns>Returns true if the object should be serialized.</returns>
        public virtual bool ShouldSerialize()
        {
            // This returns true if any single part is not at its default. A freshly constructed
            // instance returns false unless the base tag reports otherwise.
            return this.ShouldSerializeBorderStyle() ||
                this.ShouldSerializeAppearance() ||
                this.ShouldSerializePreferredDisplayArea() ||
                this.ShouldSerializePreferredDisplayPosition() ||
                this.ShouldSerializeDisplayShadow() ||
                this.ShouldSerializeVisibility() ||
                this.ShouldSerializeTag();
        }

        #endregion ShouldSerialize

        #region Reset
        /// <summary>
        /// Resets all of the object's settings to their default states.
        /// </summary>
        public virtual void Reset()
        {
            // The appearance is reset directly rather than through ResetAppearance, so no
            // Appearance notification is raised from here. The reset properties below still notify
            // when their values change.
            if (this.HasAppearance)
                this.Appearance.Reset();

            this.ResetBorderStyle();
            this.ResetPreferredDisplayArea();
            this.ResetPreferredDisplayPosition();
            this.ResetDisplayShadow();
            this.ResetVisibility();
            this.ResetTag();
        }

        #endregion Reset
        
        #region CloneBaseSettings
        /// <summary>
        /// Copies the <see cref="NotificationBadgeSettings"/> properties to the specified 
        /// object. This method is used to facilitate the cloning of setting collections.
        /// </summary>
        /// <param name="settings">The <see cref="NotificationBadgeSettings"/> object whose properties should be copied.</param>
        protected void CloneBaseSettings(NotificationBadgeSettings settings)
        {
            if ( this.HasAppearance )
                settings.Appearance = (AppearanceBase)this.Appearance.Clone();

            // Fields are assigned directly, so the target raises no change notifications and skips
            // enum validation. The values already passed validation when they were set here.
            settings.borderStyle = this.borderStyle;
            settings.preferredDisplayArea = this.preferredDisplayArea;
            settings.preferredDisplayPosition = this.preferredDisplayPosition;
            settings.displayShadow = this.displayShadow;
            settings.visibility = this.visibility;
        }
        #endregion CloneBaseSettings

        #region DisposeUnmanagedResources

        /// <summary>
        /// Releases unmanaged resources.
        /// </summary>
        public override void Dispose()
        {
            // The holder is released only when HasAppearance is true. A holder created just by
            // reading Appearance keeps its subscription.
            if ( this.HasAppearance )
            {
                // Unsubscribing first keeps a holder that is still referenced elsewhere from
                // calling back into a disposed object.
                this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appearanceHolder.Collection = null;
                this.appearanceHolder = null;
            }

            base.Dispose();
        }

        #endregion DisposeUnmanagedResources

		#region ToString

		/// <summary>
		/// Returns blank string.
		/// </summary>
		/// <returns>An empty string.</returns>
		public override string ToString()
		{
			// An empty string keeps the property grid from showing a type name next to the
			// expandable node.
			return String.Empty;
		}
		#endregion ToString

        #endregion Methods

        #region Base Overrides

        #region OnSubObjectPropChanged implementation.

		/// <summary>
		/// Called when a sub object has changed.
		/// </summary>
		/// <param name="propChange">Property Change.</param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
            // We need to translate the Appearance prop 
            // change from the holder to the one for these settings.
            //
            if (this.appearanceHolder != null &&
                propChange.Source == this.appearanceHolder.Appearance)
            {
                // The holder's change is wrapped as the Appearance property of these settings,
                // keeping the original change as the inner one. Listeners can then tell which
                // setting changed.
                this.NotifyPropChange(new PropChangeInfo(this, NotificationSettingsPropertyIds.Appearance, propChange));
                // This returns early so that the base class does not forward the same change a
                // second time.
                return;
            }

			//	Call the base class' implementation.
			//
			base.OnSubObjectPropChanged( propChange );
		}
        #endregion  // OnSubObjectPropChanged implementation.

        #endregion // Base Overrides 

    }
}
