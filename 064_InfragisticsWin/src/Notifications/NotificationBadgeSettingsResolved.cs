using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using System.ComponentModel;
using System.Drawing;

namespace Infragistics.Win.Notifications
{
    /// <summary>
    /// Represents the notification badge formatting settings that are resolved from the owner.
    /// </summary>
    public class NotificationBadgeSettingsResolved : System.IDisposable
    {
        #region Private Members

        /// <summary>
        /// The provider supplies both the start of the owner chain and the component role. It is
        /// cleared in Dispose, and any resolve call after that throws.
        /// </summary>
        INotificationBadgeProvider provider;


        /// <summary>
        /// The cache is a struct. IsEmpty stays true until a component role exists, so the lookup
        /// is retried on every access until then.
        /// </summary>
        private UIRoleCache roleCache;

        #endregion //Private Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationBadgeSettingsResolved"/> class.
        /// </summary>
        /// <param name="provider">An object that implements <see cref="INotificationBadgeProvider"/>.</param>
        public NotificationBadgeSettingsResolved(INotificationBadgeProvider provider)
        {
            this.provider = provider;

            // These built-in defaults are the last fallback in every resolve chain. Derived
            // classes can replace them, because the properties are virtual and settable.
            this.DefaultBorderStyle = UIElementBorderStyle.Rounded3;
            this.DefaultPreferredDisplayArea = DisplayArea.IconArea;
            this.DefaultPreferredDisplayPosition = DisplayPosition.TopRight;
            this.DefaultDisplayShadow = DefaultableBoolean.False;
            this.DefaultVisibility = NotificationBadgeVisibility.NonNullOrEmpty;
            // This name selects the application style role for the badge. It must be set before
            // the first UIRole access, because the role is cached after that.
            this.DefaultUIRoleName = "NotificationBadge";
        }

        #endregion //Constructor

        #region Public Members

        #region Properties

        #region Resolved Properties

        #region PreferredDisplayPosition
        /// <summary>
        /// Returns the resolved value of the PreferredDisplayPosition.
        /// </summary>
        public virtual DisplayPosition PreferredDisplayPosition
        {
            get
            {
                // The owner chain is walked on every read, and nothing is cached, so changes made
                // on an owner appear at once.
                return this.ResolvePreferredDisplayPosition(this.provider.NotificationBadgeOwner);
            }
        }
        #endregion PreferredDisplayPosition

        #region PreferredDisplayArea
        /// <summary>
        /// Returns the resolved value of the PreferredDisplayArea.
        /// </summary>
        public virtual DisplayArea PreferredDisplayArea
        {
            get
            {
                return this.ResolvePreferredDisplayArea(this.provider.NotificationBadgeOwner);
            }
        }
        #endregion PreferredDisplayArea

        #region Visibility
        /// <summary>
        /// Returns the resolved value of the Visibility.
        /// </summary>
        public virtual NotificationBadgeVisibility Visibility 
        {
            get
            {
                return this.ResolveVisibility(this.provider.NotificationBadgeOwner);
            }
        }
        #endregion Visibility

        #region DisplayShadow

        /// <summary>
        /// Returns the resolved value of the DisplayShadow.
        /// </summary>
        public virtual DefaultableBoolean DisplayShadow
        {
            get
            {
                return this.ResolveDisplayShadow(this.provider.NotificationBadgeOwner);
            }
        }
        #endregion DisplayShadow

        #region BorderStyle

        /// <summary>
        /// Returns the resolved value of the BorderStyle.
        /// </summary>
        public virtual UIElementBorderStyle BorderStyle
        {
            get
            {
                //Get resolution order flags
                UIRole notificationBadgeRole = this.UIRole;
                ComponentRole componentRole = this.provider.ComponentRole;
                // Without a component role, only the owner chain and the built-in defaults take
                // part.
                ResolutionOrderInfo ri = componentRole == null ? ResolutionOrderInfo.ControlOnly : componentRole.GetResolutionOrderInfo();

                UIElementBorderStyle resolvedValue = UIElementBorderStyle.Default;
                // In style-before order, the style role's value wins. Owners are consulted only if
                // the style leaves the value at Default.
                if (ri.UseStyleBefore)
                    resolvedValue = notificationBadgeRole.BorderStyle;

                // The owner chain ends in Default rather than in DefaultBorderStyle. This lets the
                // style-after step still apply before the built-in default is used.
                if (ri.UseControlInfo &&
                    resolvedValue == UIElementBorderStyle.Default)
                    resolvedValue = this.ResolveBorderStyle(this.provider.NotificationBadgeOwner);

                if (ri.UseStyleAfter &&
                    resolvedValue == UIElementBorderStyle.Default)
                    resolvedValue = notificationBadgeRole.BorderStyle;

                // For example, with no style and no owner value, the result is Rounded3.
                if (resolvedValue == UIElementBorderStyle.Default)
                    resolvedValue = this.DefaultBorderStyle;

                return resolvedValue;
            }
        }

        #endregion BorderStyle

        #region ResolvedUIRole

        /// <summary>
        /// Returns the <see cref="Infragistics.Win.AppStyling.UIRole"/> object used by the notification badge. 
        /// </summary>
        /// <value><see cref="Infragistics.Win.AppStyling.UIRole"/> object.</value>
        /// <remarks>
        /// <para class="body">The UIRole object is obtained using the DefaultUIRoleName property and the ComponentRole object
        /// and then cached.  If the ComponentRole object is null, null is returned.</para>
        /// </remarks>
        protected internal virtual Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // The role is looked up once per cache and then reused. A change to
                // DefaultUIRoleName after that has no effect on this instance.
                if (this.roleCache.IsEmpty)
                {
                    ComponentRole cr = this.provider.ComponentRole;
                    // The cache is not filled here, so a component role that appears later is
                    // still picked up.
                    if (null == cr)
                        return null;

                    // This builds the cache from a second read of ComponentRole, not from cr.
                    this.roleCache = new UIRoleCache(this.provider.ComponentRole, this.DefaultUIRoleName);
                }

                return this.roleCache.Role;
            }
        }

        #endregion ResolvedUIRole

        #endregion //Resolved Properties

        #region Public Overrideable Properties

        #region DefaultUIRoleName
        /// <summary>
        /// Returns the name of the UIRole object used by the notification badge.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual string DefaultUIRoleName { get; set; }
        #endregion DefaultUIRoleName

        #region DefaultVisibility
        /// <summary>
        /// Returns a value depending on the current default visibility.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual NotificationBadgeVisibility DefaultVisibility
        {
            // This is initialized to NonNullOrEmpty in the constructor and returned when no owner
            // in the chain sets a visibility.
            get;
            set;
        }
        #endregion DefaultVisibility

        #region DefaultBorderStyle
        /// <summary>
        /// Returns the default BorderStyle value.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual UIElementBorderStyle DefaultBorderStyle { get; set; }
        #endregion DefaultBorderStyle

        #region DefaultPreferredDisplayArea
        /// <summary>
        /// Returns the default value of DisplayArea.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual DisplayArea DefaultPreferredDisplayArea { get; set; }
        #endregion DefaultPreferredDisplayArea

        #region DefaultPreferredDisplayPosition
        /// <summary>
        /// Returns the default value of PreferredDisplayPosition.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual DisplayPosition DefaultPreferredDisplayPosition { get; set; }
        #endregion DefaultPreferredDisplayPosition

        #region DefaultDisplayShadow
        /// <summary>
        /// Returns a value depending on the current default DisplayShadow.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public virtual DefaultableBoolean DefaultDisplayShadow { get; set; }
        #endregion DefaultDisplayShadow

        #endregion Public Overrideable Properties

        #endregion //Properties

        #endregion //Public Members

        #region Protected/Internal Members

        #region Properties

        #region Internal

        /// <summary>
        /// Returns the <see cref="INotificationBadgeProvider"/>.
        /// </summary>
        internal protected INotificationBadgeProvider Provider { get { return this.provider; } }

        #endregion //Internal

        #endregion //Properties

        #region Methods


        #region ResolveAppearance

        /// <summary>
        /// When overridden in a derived class, resolves and stores the appearance in the appearance then merges the appearance with the specified flags in specified order.
        /// </summary>
        /// <param name="target">The target appearance into which data is merged.</param>
        /// <param name="flags">Specifies the properties being resolved.</param>
        public virtual void ResolveAppearance(ref AppearanceData target, ref AppearancePropFlags flags)
        {
            //Get resolution order flags
            Infragistics.Win.AppStyling.UIRole notificationBadgeRole = this.UIRole;
            ComponentRole componentRole = this.provider.ComponentRole;
            // The ControlOnly order skips both style steps, so a null role is never used when no
            // component role exists.
            ResolutionOrderInfo ri = componentRole == null ? ResolutionOrderInfo.ControlOnly : componentRole.GetResolutionOrderInfo();

            //If ui role is marked to be applied before control info, merge ui role appearance
            if (ri.UseStyleBefore)
            {
                // Whatever the role supplies is cleared from flags. Later sources fill only the
                // properties that are still unset.
                notificationBadgeRole.ResolveAppearance(ref target, ref flags, RoleState.Normal);
            }

            //Has control but not ui role, merge control only
            //Walk up parent's chain to see if we can resolve property from parent
            if (ri.UseControlInfo && flags != AppearancePropFlags.NotSet)
            {
                INotificationBadgeSettingsOwner owner = this.provider.NotificationBadgeOwner;

                // The walk goes from the nearest owner to its parents, so the closest owner that
                // sets a property wins for that property.
                while (owner != null)
                {
                    this.ResolveAppearanceForOwner(owner, ref target, ref flags);
                    // This returns immediately, skipping the style-after and default steps, which
                    // would have nothing left to fill.
                    if (flags == AppearancePropFlags.NotSet)
                        return;

                    owner = owner.Parent;
                }
            }

            //If ui role is marked to be applied after control info, merge ui role appearance
            if (ri.UseStyleAfter && flags != AppearancePropFlags.NotSet)
            {
                notificationBadgeRole.ResolveAppearance(ref target, ref flags, RoleState.Normal);
            }

            //If flags are still left, merge the default appearance
            if (flags != AppearancePropFlags.NotSet)
            {
                // Only the properties that no role or owner supplied receive built-in values.
                this.MergeDefaultAppearance(ref target, ref flags);
            }
        }

        #region ResolveAppearanceForOwner

        /// <summary>
        /// Resolves appearance for object that implements INotificationBadgeSettingsOwner.
        /// </summary>
        /// <param name="owner">An object that implements INotificationBadgeSettingsOwnerObject.</param>
        /// <param name="target">The target appearance into which data is merged.</param>
        /// <param name="flags">Specifies the properties being resolved.</param>
        protected virtual void ResolveAppearanceForOwner(INotificationBadgeSettingsOwner owner, ref AppearanceData target, ref AppearancePropFlags flags)
        {
            if (owner == null)
                return;

            // Owners without settings, or without an appearance, are passed over. The caller then
            // continues with the parent.
            if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.HasAppearance)
                owner.NotificationBadgeSettings.Appearance.MergeData(ref target, ref flags);
        }

        #endregion ResolveAppearanceForOwner
        #endregion ResolveAppearance

        #region Resolved Properties

        #region ResolvePreferredDisplayPosition

        /// <summary>
        /// Returns the resolved value for the PreferredDisplayPosition property from the specified INotificationBadgeSettingsOwner.
        /// </summary>
        protected DisplayPosition ResolvePreferredDisplayPosition(INotificationBadgeSettingsOwner owner)
        {
            // Reaching the top of the chain without finding a value yields the built-in default.
            // The result is therefore never Default, unless the default property is set to it.
            if (owner == null)
                return this.DefaultPreferredDisplayPosition;
            if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.PreferredDisplayPosition != DisplayPosition.Default)
                return owner.NotificationBadgeSettings.PreferredDisplayPosition;
            
            // The recursion depth equals the length of the parent chain, and a cycle in Parent
            // would never end.
            return ResolvePreferredDisplayPosition(owner.Parent);
        }
        #endregion ResolvePreferredDisplayPosition

        #region ResolvePreferredDisplayArea

        /// <summary>
        /// Returns the resolved value for the DisplayArea property from the specified INotificationBadgeSettingsOwner.
        /// </summary>
        protected DisplayArea ResolvePreferredDisplayArea(INotificationBadgeSettingsOwner owner)
        {
            if (owner == null)
                return this.DefaultPreferredDisplayArea;
            if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.PreferredDisplayArea != DisplayArea.Default)
                return owner.NotificationBadgeSettings.PreferredDisplayArea;

            return ResolvePreferredDisplayArea(owner.Parent);
        }
        #endregion ResolveDisplayArea

        #region ResolveVisibility

        /// <summary>
        /// Returns the resolved value for the Visibility property from the specified INotificationBadgeSettingsOwner.
        /// </summary>
        protected NotificationBadgeVisibility ResolveVisibility(INotificationBadgeSettingsOwner owner)
        {
            if (owner == null)
                return this.DefaultVisibility;
            if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.Visibility != NotificationBadgeVisibility.Default)
                return owner.NotificationBadgeSettings.Visibility;

            return ResolveVisibility(owner.Parent);
        }
        #endregion ResolveVisibility

        #region ResolveDisplayShadow

        /// <summary>
        /// Returns the resolved value for the DisplayShadow property from the specified INotificationBadgeSettingsOwner.
        /// </summary>
        protected DefaultableBoolean ResolveDisplayShadow(INotificationBadgeSettingsOwner owner)
        {
            if (owner == null)
                return this.DefaultDisplayShadow;
            if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.DisplayShadow != DefaultableBoolean.Default)
                return owner.NotificationBadgeSettings.DisplayShadow;

            return ResolveDisplayShadow(owner.Parent);
        }
        #endregion ResolveDisplayShadow

        #region ResolveBorderStyle

        /// <summary>
        /// Returns the resolved value for the BorderStyle property from the specified INotificationBadgeSettingsOwner.
        /// </summary>
        protected UIElementBorderStyle ResolveBorderStyle(INotificationBadgeSettingsOwner owner)
        {
            // Unlike the other resolvers, this returns Default rather than DefaultBorderStyle. The
            // BorderStyle getter can then still try the style role after the owners.
            if (owner == null)
                return UIElementBorderStyle.Default;
            if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.BorderStyle != UIElementBorderStyle.Default)
                return owner.NotificationBadgeSettings.BorderStyle;

            return ResolveBorderStyle(owner.Parent);
        }
        #endregion ResolveBorderStyle



        #endregion Resolved Properties

        #region Merge Default/UIRole Appearance

        #region MergeDefaultAppearance

        /// <summary>
        /// Populates the the target appearance with the default theme appearance.
        /// </summary>
        /// <param name="target">The target appearance into which data is merged.</param>
        /// <param name="flags">Specifies the properties being resolved.</param>
        protected virtual void MergeDefaultAppearance(ref AppearanceData target, ref AppearancePropFlags flags)
        {
            // Each default clears its flag, so that the caller sees which properties were handled.
            if (flags.HasFlag(AppearancePropFlags.BackColor))
            {
                target.BackColor = Color.Red;
                flags = flags & ~AppearancePropFlags.BackColor;
            }
            if (flags.HasFlag(AppearancePropFlags.ForeColor))
            {
                target.ForeColor = Color.White;
                flags = flags & ~AppearancePropFlags.ForeColor;
            }
            
            // Don't merge defaults for image.
            
            if (flags.HasFlag(AppearancePropFlags.FontBold))
            {
                target.FontData.Bold = DefaultableBoolean.True;
                flags = flags & ~AppearancePropFlags.FontBold;
            }
            
            // This runs after BackColor, so the border takes whichever back color is already in
            // target. That can be the red default or one from an earlier source. It is not read
            // back from the final back color.
            if (flags.HasFlag(AppearancePropFlags.BorderColor))
            {
                target.BorderColor = target.BackColor;
                flags = flags & ~AppearancePropFlags.BorderColor;
            }
            if (flags.HasFlag(AppearancePropFlags.FontSize))
            {
                // Seven points is the size used when nothing else sets the size.
                target.FontData.SizeInPoints = 7;
                flags = flags & ~AppearancePropFlags.FontSize;
            }
            if (flags.HasFlag(AppearancePropFlags.BorderColor3DBase))
            {
                target.BorderColor3DBase = Color.Gray;
                flags = flags & ~AppearancePropFlags.BorderColor3DBase;
            }
            if (flags.HasFlag(AppearancePropFlags.TextHAlign))
            {
                target.TextHAlign = Infragistics.Win.HAlign.Center;
                flags = flags & ~AppearancePropFlags.TextHAlign;
            }

            if (flags.HasFlag(AppearancePropFlags.TextVAlign))
            {
                target.TextVAlign = Infragistics.Win.VAlign.Middle;
                flags = flags & ~AppearancePropFlags.TextVAlign;
            }
        }
        #endregion //MergeDefaultAppearance   

        #endregion // Merge Default/UIRole Appearance

        #endregion //Methods

        #endregion Protected/Internal Members

        #region IDisposable Implementation

        /// <summary>
        /// Releases all resources used by NotificationBadgeSettingsResolved.
        /// </summary>
        public void Dispose()
        {
            // Only the reference is dropped, and the role cache is kept. Any resolved property
            // read after this throws, because the provider is null.
            provider = null;
        }
        #endregion //IDisposable Implementation
    }
}
