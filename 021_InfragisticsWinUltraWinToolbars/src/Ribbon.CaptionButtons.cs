using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Runtime.Versioning;
using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UIAutomation;
using Infragistics.Win.AppStyling;
using System.Collections.Generic;
using Infragistics.Win.AppStyling.Runtime;

using Infragistics.Win.Notifications;

namespace Infragistics.Win.UltraWinToolbars
{
	#region Ribbon Class

	/// <summary>
	/// Object defining the ribbon associated with a <see cref="UltraToolbarsManager"/>
	/// </summary>
    public partial class Ribbon : Infragistics.Shared.SubObjectBase, ISerializable, System.Runtime.Serialization.IDeserializationCallback, IKeyTipContainer, INotificationBadgeSettingsOwner, IProvideUIAutomation
	{
        #region Methods

        #region Public Methods

        #region GetGdiDrawStringFlagsForCaption

        /// <summary>
        /// Updates the passed in GdiDrawStringFlags (used for caption) with NoPrefix Flag if the Ribbon is merged within a topmost form with ShowKeyboardCues set true.
        /// </summary>
        /// <param name="baseFlags">Base Flags</param>
        /// <returns>Final Flags after adding NoPrefix if merged within a topmost Form</returns>
        internal GdiDrawStringFlags GetGdiDrawStringFlagsForCaption(GdiDrawStringFlags baseFlags)
        {
            // NoPrefix stops the ampersand in the caption text being drawn as an underlined
            // access-key marker. It is applied only when the manager has a glass area and its
            // DockWithinContainer is a Form; otherwise baseFlags is returned unchanged.
            if (this.ToolbarsManager != null && this.ToolbarsManager.HasGlassArea)
            {
                Form topmostForm = (this.ToolbarsManager.DockWithinContainer as Form);
                if (topmostForm != null)
                {
                    // Before Windows 7, a maximized form keeps prefix processing; from Windows 7
                    // on, the flag is added whatever the window state.
                    bool isNotMaximized = 
                        ToolbarsManagerUtilities.IsWindows7OrLater 
                        ? true              // On Win7+, we always avoid Prefix processing
                        : topmostForm.WindowState != FormWindowState.Maximized;
                    
                    if (isNotMaximized)
                    {
                        baseFlags = baseFlags | GdiDrawStringFlags.NoPrefix;
                    }
                }
            }

            return baseFlags;
        }

        #endregion //GetGdiDrawStringFlagsForCaption

        #endregion //Public Methods

        #region Internal/Protected/Private methods

        #region DisposeTabManager

        /// <summary>
        /// Safe to call more than once: after the first call tabManager is null and the body is
        /// skipped.
        /// </summary>
        internal void DisposeTabManager()
        {
            if (null != this.tabManager)
            {
                // The handlers are removed before Dispose so that no event raised while the tab
                // manager is torn down can reach this ribbon; removing a handler that was never
                // attached is a no-op.
                this.tabManager.SelectedTabItemChanging -= new TabManager.SelectedTabItemChangingEventHandler(this.OnSelectedTabItemChanging);
                this.tabManager.SelectedTabItemChanged -= new TabManager.SelectedTabItemChangedEventHandler(this.OnSelectedTabItemChanged);
                this.tabManager.TabScrolling -= new TabScrollingEventHandler(this.OnTabScrolling);
                this.tabManager.TabScrolled -= new TabScrolledEventHandler(this.OnTabScrolled);
                this.tabManager.TabItemMoving -= new TabManager.TabItemMovingEventHandler(this.OnTabItemMoving);

                
                this.tabManager.Dispose();
                // Cleared so later code sees that no tab manager exists and does not use a
                // disposed one.
                this.tabManager = null;
            }
        }

        #endregion //DisposeTabManager

        #endregion // Internal/Protected/Private methods

        #endregion // Methods

        #region CaptionButtonsAppearances
        #region ToolbarsManager CaptionButtonsAppearances

        /// <summary>
        /// Gets an object that allows user to set the appearance of the caption system buttons when the mouse is not hovering over them, and when the main forms on the containing screen are in the 'Active' state.
        /// </summary>
        /// <remarks>
        /// <para class="body">If specific appearances are not set for a <see cref="CaptionButtonsAppearances"/> (<see cref="CaptionButtonsAppearances.DefaultAppearance"/>, <see cref="CaptionButtonsAppearances.CloseButtonAppearance"/>, <see cref="CaptionButtonsAppearances.MinimizeButtonAppearance"/>, <see cref="CaptionButtonsAppearances.RestoreButtonAppearance"/>, <see cref="CaptionButtonsAppearances.MaximizeButtonAppearance"/>, or <see cref="CaptionButtonsAppearances.HelpButtonAppearance"/>), then the <see cref="UltraToolbarsManager.DefaultCaptionButtonsAppearances"/> are checked to see if they have been set. If there are no default caption button appearances, then the default appearances will be derived from the <see cref="UltraToolbarsManager.Appearance"/>.</para>
        /// <para class="body">To set the appearance of the caption buttons when the containing screen's main form is not active, use the <see cref="UltraToolbarsManager.InactiveCaptionButtonsAppearances"/> property.</para>
        /// <para class="body">To set the appearance of the caption buttons when the containing screen's main form is active and its child window is in its maximized state, use the <see cref="UltraToolbarsManager.MaximizedMdiChildFormCaptionButtonsAppearances"/>.</para>
        /// </remarks>
        [LocalizedDescription("LD_UltraToolbarsManager_P_CaptionButtonsAppearances")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CaptionButtonsAppearances CaptionButtonsAppearances { get { return this.GetCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager); } }

        /// <summary>
        /// Indicates whether the <see cref="UltraToolbarsManager.CaptionButtonsAppearances"/> is is not empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasCaptionButtonsAppearances { get { return this.GetHasCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager); } }

        /// <summary>
        /// Returns true if the <b>CaptionButtonsAppearances</b> property should be serialized.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeCaptionButtonsAppearances()
        {
            // Each public property is a thin wrapper over a shared helper; the role value selects
            // which of the three settings sets, manager, default or maximized MDI child, is read,
            // serialized or reset.
            return this.GetShouldSerializeCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager);
        }

        /// <summary>
        /// Resets the <b>CaptionButtonsAppearances</b> to default values.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetCaptionButtonsAppearances()
        {
            this.ResetCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager);
        }
        #endregion // ToolbarsManager CaptionButtonsAppearances

        #region ToolbarsManager DefaultCaptionButtonsAppearances

        /// <summary>
        /// Gets an object that allows user to set the default appearance of the system buttons drawn in the title bar of the main forms in instances.
        /// </summary>
        /// <remarks>
        /// <para class="body">If specific appearances are not set for a <see cref="CaptionButtonsAppearances"/> (<see cref="CaptionButtonsAppearances.DefaultAppearance"/>, <see cref="CaptionButtonsAppearances.CloseButtonAppearance"/>, <see cref="CaptionButtonsAppearances.MinimizeButtonAppearance"/>, <see cref="CaptionButtonsAppearances.RestoreButtonAppearance"/>, <see cref="CaptionButtonsAppearances.MaximizeButtonAppearance"/>, or <see cref="CaptionButtonsAppearances.HelpButtonAppearance"/>), then the appearances are derived from the <see cref="UltraToolbarsManager.Appearance"/>.</para>
        /// <para class="body">To set the appearance of the caption buttons when the containing screen's main form is not active, use the <see cref="UltraToolbarsManager.InactiveCaptionButtonsAppearances"/> property.</para>
        /// <para class="body">To set the appearance of the caption buttons when the containing screen's main form is active and its child window is in its maximized state, use the <see cref="UltraToolbarsManager.MaximizedMdiChildFormCaptionButtonsAppearances"/>.</para>
        /// </remarks>
        [LocalizedDescription("LD_UltraToolbarsManager_P_DefaultCaptionButtonsAppearances")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CaptionButtonsAppearances DefaultCaptionButtonsAppearances { get { return this.GetCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_Default); } }

        /// <summary>
        /// Indicates whether the <see cref="UltraToolbarsManager.DefaultCaptionButtonsAppearances"/> is is not empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasDefaultCaptionButtonsAppearances { get { return this.GetHasCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_Default); } }

        /// <summary>
        /// Returns true if the <b>DefaultCaptionButtonsAppearances</b> property should be serialized.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeDefaultCaptionButtonsAppearances()
        {
            return this.GetShouldSerializeCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_Default);
        }

        /// <summary>
        /// Resets the <b>DefaultCaptionButtonsAppearances</b> to default values.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDefaultCaptionButtonsAppearances()
        {
            this.ResetCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_Default);
        }
        #endregion // ToolbarsManager DefaultCaptionButtonsAppearances

        #region ToolbarsManager MaximizedMdiChildFormCaptionButtonsAppearances

        /// <summary>
        /// Gets an object that allows user to set the appearance of the caption system buttons when the screen's main form has an MDI child window that is maximized.
        /// </summary>
        /// <remarks>
        /// <para class="body">If specific appearances are not set for a <see cref="CaptionButtonsAppearances"/> (<see cref="CaptionButtonsAppearances.DefaultAppearance"/>, <see cref="CaptionButtonsAppearances.CloseButtonAppearance"/>, <see cref="CaptionButtonsAppearances.MinimizeButtonAppearance"/>, <see cref="CaptionButtonsAppearances.RestoreButtonAppearance"/>, <see cref="CaptionButtonsAppearances.MaximizeButtonAppearance"/>, or <see cref="CaptionButtonsAppearances.HelpButtonAppearance"/>), then the <see cref="UltraToolbarsManager.CaptionButtonsAppearances"/> are checked to see if they have been set. If there are no caption button appearances, then the default appearances are checked for non-Empty appearances, then the default appearances will be derived from the <see cref="UltraToolbarsManager.Appearance"/>.</para>
        /// <para class="body">To set the appearance of the caption buttons when the containing screen's main form is not active, use the <see cref="UltraToolbarsManager.InactiveCaptionButtonsAppearances"/> property.</para>
        /// </remarks>
        [LocalizedDescription("LD_UltraToolbarsManager_P_MaximizedMdiChildFormCaptionButtonsAppearances")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CaptionButtonsAppearances MaximizedMdiChildFormCaptionButtonsAppearances { get { return this.GetCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_MaximizedMdiChild); } }

        /// <summary>
        /// Indicates whether the <see cref="UltraToolbarsManager.MaximizedMdiChildFormCaptionButtonsAppearances"/> is not empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasMaximizedMdiChildFormCaptionButtonsAppearances { get { return this.GetHasCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_MaximizedMdiChild); } }

        /// <summary>
        /// Returns true if the <b>MaximizedMdiChildFormCaptionButtonsAppearances</b> property should be serialized.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		protected bool ShouldSerializeMaximizedMdiChildFormCaptionButtonsAppearances()
        {
            return this.GetShouldSerializeCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_MaximizedMdiChild);
        }

        /// <summary>
        /// Resets the <b>MaximizedMdiChildFormCaptionButtonsAppearances</b> to default values.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMaximizedMdiChildFormCaptionButtonsAppearances()
        {
            this.ResetCaptionButtonsAppearances((int)CaptionButtonAppearancesRoleType.ForManager_MaximizedMdiChild);
        }
        #endregion // ToolbarsManager MaximizedMdiChildFormCaptionButtonsAppearances

        #endregion // CaptionButtonsAppearances

        #region SuppressGlowDictionary
        /// <summary>
        /// Created on first read, so callers never get null; entries are keyed by system button.
        /// </summary>
        internal Dictionary<SystemButtonId, bool> SuppressGlowDictionary 
        {
            get
            {
                if (this.suppressGlowDictionary == null)
                {
                    this.suppressGlowDictionary = new Dictionary<SystemButtonId, bool>();
                }

                return this.suppressGlowDictionary; 
            }
        } 
        #endregion //SuppressGlowDictionary

        #region Appearance Resolution

        internal void ResolveCaptionButtonAppearance(
            ref AppearanceData appearance,
            ref AppearancePropFlags requestedProps, 
            AppStyling.UIRole role,
            bool drawAsActive, bool drawAsPressed,
            bool isActiveTool, bool isMaximizedMdiChild,
            UIElementButtonStyle buttonStyle,
            int menuID)
        {
            // quick out
            if (requestedProps == AppearancePropFlags.None)
                return;

            // Always null here, so the ToolOwner phase never consults an owner role through this
            // entry point; both owner-role steps in that phase are skipped.
            UIRole ownerRole = null;

            // One phase-info value is reused for every step; only its phase changes between calls,
            // so the state flags and the SystemButtonId cast from menuID stay fixed for the whole
            // resolution.
            ResolveCaptionButtonAppearancePhaseInfo phaseInfo = new ResolveCaptionButtonAppearancePhaseInfo(role, ownerRole, drawAsActive, drawAsPressed, isActiveTool, isMaximizedMdiChild, (SystemButtonId) menuID, buttonStyle);
            
            // cache off and mask the unit conversion props.
            AppearancePropFlags unitConvProps = requestedProps & AppearancePropFlags.FontSizeDelta;
            // FontSizeDelta is held back through the Initial, Pressed, HotTrack and Tool phases
            // and only added back before ToolOwner, so those four phases never resolve it; per the
            // existing note, initializing it early would disturb the FontData version data that
            // resolution relies on.
            requestedProps &= ~(AppearancePropFlags.FontSizeDelta); // We can't Initialize/OR FontSizeDelta until we check if they've all been resolved since initialization goofs up the FontData.VersionXXX which is needed for the resolution.
            
            // set initial state only if we need to
            if (requestedProps != AppearancePropFlags.None)
            {
                // Each step runs only while some requested flag is still unresolved; every phase
                // clears the flags it fills, so once requestedProps reaches None the later phases
                // are skipped.
                phaseInfo.SetPhase(CaptionButtonAppearanceResolutionPhase.Initial);
                this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
            }
            
            // Pressed state?
            if (drawAsPressed && requestedProps != AppearancePropFlags.None)
            {
                // Pressed is resolved before HotTrack, so when a button is both pressed and
                // hovered the pressed values take precedence for any property both states set.
                phaseInfo.SetPhase(CaptionButtonAppearanceResolutionPhase.Pressed);
                this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
            }

            // is active?
            if (drawAsActive && requestedProps != AppearancePropFlags.None)
            {
                // HotTrack runs whenever drawAsActive is set, whether or not the button is also
                // pressed; it only fills properties the Pressed phase left unset.
                phaseInfo.SetPhase(CaptionButtonAppearanceResolutionPhase.HotTrack);
                this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
            }

            // is tool ?
            if (requestedProps != AppearancePropFlags.None)
            {
                // The Tool phase always runs if anything is still requested; it supplies the
                // Normal-state values that back up the state-specific phases above.
                phaseInfo.SetPhase(CaptionButtonAppearanceResolutionPhase.Tool);
                this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
            }

            // restore unit conversion props
            requestedProps |= unitConvProps;

            // is tool with parent?
            if (requestedProps != AppearancePropFlags.None)
            {
                // Runs with FontSizeDelta requested again, so this is the earliest phase that can
                // resolve it.
                phaseInfo.SetPhase(CaptionButtonAppearanceResolutionPhase.ToolOwner);
                this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
            }

            // check defaults?
            if (requestedProps != AppearancePropFlags.None)
            {
                // Last chance for any property still unresolved; with the default argument this
                // only applies the phase defaults.
                phaseInfo.SetPhase(CaptionButtonAppearanceResolutionPhase.Final);
                this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
            }
        }

        /// <summary>
        /// Resolves one phase into appearance, clearing from requestedProps every flag it fills so
        /// later layers cannot override it. Within a phase the order is: theme style before,
        /// control-level caption-button settings, theme style after, then defaults;
        /// ResolutionOrderInfo decides which of the style and control steps take part. Passing
        /// resolveDefaults as false leaves out every defaults step, which makes the Initial and
        /// Final phases do nothing.
        /// </summary>
        internal void ResolveCaptionButtonAppearancePhase(
            ref ResolveCaptionButtonAppearancePhaseInfo phaseInfo,
            ref AppearanceData appearance, ref AppearancePropFlags requestedProps, 
            bool resolveDefaults = true)
        {
            // resolve appearance for control element from theming infrastructure
            ResolutionOrderInfo resolutionOrder = this.ToolbarsManager.ComponentRole.GetResolutionOrderInfo();

            UIRole role = phaseInfo.UIRole;
            switch (phaseInfo.Phase)
            {
                case CaptionButtonAppearanceResolutionPhase.Initial:

                    // apply defaults at the beginning
                    if (resolveDefaults)
                        this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);

                    break;

                case CaptionButtonAppearanceResolutionPhase.HotTrack:
                    {
                        if (resolutionOrder.UseStyleBefore)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.MouseOver);
                        }

                        // merge control-level appearance if enabled
                        if (resolutionOrder.UseControlInfo)
                        {
                            // For a maximized MDI child only the maximized-child settings are
                            // consulted; the manager-level CaptionButtonsAppearances are skipped
                            // entirely rather than used as a fallback, while the default settings
                            // below still apply in both cases.
                            if (phaseInfo.IsMaximizedMdiChild)
                            {
                                if (this.HasMaximizedMdiChildFormCaptionButtonsAppearances)
                                    this.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps);
                            }
                            else if (this.HasCaptionButtonsAppearances)
                                this.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps);

                            // Default settings are merged after the specific settings, so they
                            // only fill properties the specific settings left unset.
                            if (this.HasDefaultCaptionButtonsAppearances)
                                this.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.HotTrack, ref appearance, ref requestedProps);
                        }

                        if (resolutionOrder.UseStyleAfter)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.MouseOver);
                        }
                        // reset defaults at the end if we are using control info
                        if (resolveDefaults)
                            this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);
                    }
                    break;

                case CaptionButtonAppearanceResolutionPhase.Pressed:
                    {
                        if (resolutionOrder.UseStyleBefore)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Pressed);
                        }
                        // merge control-level appearance if enabled

                        if (resolutionOrder.UseControlInfo)
                        {
                            // Same layering as HotTrack, using RoleState.Pressed and the Pressed
                            // phase of each settings object.
                            if (phaseInfo.IsMaximizedMdiChild)
                            {
                                if (this.HasMaximizedMdiChildFormCaptionButtonsAppearances)
                                    this.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps);
                            }
                            else if (this.HasCaptionButtonsAppearances)
                                this.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps);

                            if (this.HasDefaultCaptionButtonsAppearances)
                                this.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.Pressed, ref appearance, ref requestedProps);
                        }

                        if (resolutionOrder.UseStyleAfter)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Pressed);
                        }

                        // reset defaults at the end if we are using control info
                        if (resolveDefaults)
                            this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);
                    }
                    break;

                case CaptionButtonAppearanceResolutionPhase.Tool:
                    {
                        // The Selected role state is resolved whenever either style flag is set,
                        // ahead of every other Tool-phase source, so theme values for the active
                        // state win over the Normal-state layers that follow.
                        if (phaseInfo.DrawAsActive)
                        {
                            if ( resolutionOrder.UseStyleBefore ||
                                resolutionOrder.UseStyleAfter)
                            {
                                role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Selected);
                            }
                        }

                        // reset defaults at the end if we are using control info
                        if (resolveDefaults)
                            this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);

                        // The defaults step above runs between the Selected and Normal lookups, so
                        // anything it fills is no longer requested when the Normal-state theme and
                        // control settings are checked.
                        if (resolutionOrder.UseStyleBefore)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
                        }

                        // merge control-level appearance if enabled
                        if (resolutionOrder.UseControlInfo)
                        {
                            if (phaseInfo.IsMaximizedMdiChild)
                            {
                                if (this.HasMaximizedMdiChildFormCaptionButtonsAppearances)
                                    this.MaximizedMdiChildFormCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.Tool, ref appearance, ref requestedProps);
                            }
                            else if (this.HasCaptionButtonsAppearances)
                                this.CaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.Tool, ref appearance, ref requestedProps);

                            if (this.HasDefaultCaptionButtonsAppearances)
                                this.DefaultCaptionButtonsAppearances.ResolveCaptionButtonAppearance(phaseInfo.MenuId, CaptionButtonAppearanceResolutionPhase.Tool, ref appearance, ref requestedProps);
                        }

                        if (resolutionOrder.UseStyleAfter)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
                        }
                    }
                    break;
                case CaptionButtonAppearanceResolutionPhase.ToolOwner:
                    {
                        // resolve appearance for parent control element from theming infrastructure
                        if (resolutionOrder.UseStyleAfter)
                        {
                            role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
                        }

                        // apply defaults before resolving after
                        if (resolveDefaults)
                            this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);

                        // cache off and mask the unit conversion props.
                        AppearancePropFlags unitConvProps = requestedProps & 
                            (AppearancePropFlags.FontData |
                            AppearancePropFlags.BorderColor |
                            AppearancePropFlags.BorderColor2 );

                        requestedProps &= ~unitConvProps;

                        // resolve appearance for element from theming infrastructure
                        if (resolutionOrder.UseStyleBefore && phaseInfo.OwnerUIRole != null)
                        {
                            // Need to resolve from before and after at this level, because we used the defaults to reset the base props afterwards.
                            phaseInfo.OwnerUIRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
                        }

                        if (resolutionOrder.UseStyleAfter && phaseInfo.OwnerUIRole != null)
                        {
                            // Need to resolve from before and after at this level, because we used the defaults to reset the base props afterwards.
                            phaseInfo.OwnerUIRole.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
                        }

                        // restore unit conversion props
                        requestedProps |= unitConvProps;
                    }
                    break;

                case CaptionButtonAppearanceResolutionPhase.Final:

                    // apply defaults at the end if we are at the last phase
                    if (resolveDefaults)
                        this.ResolveCaptionButtonAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);
                    break;
            }
        }
        #endregion Appearance Resolution

	}

	#endregion Ribbon Class
}
