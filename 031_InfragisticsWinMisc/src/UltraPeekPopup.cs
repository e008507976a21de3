/*
 * Implements a popup component that shows a caller-supplied Content control inside a lazily
 * created PeekControl, placed next to an exclusion rectangle taken from a point, an element, a
 * rectangle or the mouse position. Every Show overload ends in Show(PopupInfo, PeekLocation),
 * which raises Opening, records the owner, source control, exclusion rectangle and per-call
 * location, then asks the PeekControl to display through the IPeekOwner members. Closing flows
 * back through IPeekOwner.OnPeekClosed into OnDropDownManagerCloseUp, which clears that per-show
 * state and raises Closed. Appearance resolution merges style roles, the component's own
 * appearances and style-dependent defaults. A static table maps each displayed Content control to
 * its popup so that FromControl can find the popup from any control inside it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc.PeekPopup.Internal;
using Infragistics.Win.Peek;

namespace Infragistics.Win.Misc
{
 /// <summary>
 /// A component, not a window of its own: it owns the settings and the appearance objects, and it
 /// hands them to the PeekControl through IPeekOwner when the peek is shown or when UpdatePeek is
 /// raised.
 /// </summary>
 [LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider))]
 [Designer("Infragistics.Win.Misc.Design.UltraPeekPopupDesigner, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner))]
 [UltraLicense("UltraPeekPopup")]
 [DefaultEvent("Opening")]
 [ToolboxBitmap(typeof(Infragistics.Win.ControlBase), "ToolboxBitmaps.CLR2.UltraPeekPopup.png")]
 [LocalizedDescription("LD_UltraPeekPopup")]
 [ToolboxItemFilter("System.Windows.Forms", System.ComponentModel.ToolboxItemFilterType.Allow)]
    [DefaultProperty("Content")]
 public class UltraPeekPopup : Infragistics.Win.UltraComponentControlManagerBase, 
                               IPopupItemProvider,
                               IPopupItem,
                               Infragistics.Win.Peek.IPeekOwner,
                               System.ComponentModel.ISupportInitialize,
                               Infragistics.Shared.IUltraLicensedComponent
    {
        #region Private Variables
        
        /// <summary>
        /// Created on first access to Appearance; holds the popup's main appearance and is linked
        /// to the Appearances collection so that named appearances resolve.
        /// </summary>
        private AppearanceHolder appearanceHolder = null;
        /// <summary>
        /// Named appearances shared by Appearance and CaptionAppearance; created lazily by the
        /// Appearances getter.
        /// </summary>
        private AppearancesCollection appearances;        
        /// <summary>
        /// Milliseconds; must be zero or greater, with zero as the default.
        /// </summary>
        private int autoHideDelay = 0;
        private UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default;
        private string caption;
        /// <summary>
        /// Same lazy pattern as appearanceHolder, but for the caption area.
        /// </summary>
        private AppearanceHolder captionAppearanceHolder;
        private PeekCaptionButtonsCollection captionButtonsLeft = null;
        private PeekCaptionButtonsCollection captionButtonsRight = null;
        /// <summary>
        /// Null means "not set"; the resolved margin then depends on whether a caption exists.
        /// </summary>
        private System.Nullable<Padding> captionMargin = null;
        private System.ComponentModel.IContainer container = null;
        private System.Windows.Forms.Control content = null;
        /// <summary>
        /// Null means "not set"; see ContentMarginResolved for the fallbacks.
        /// </summary>
        private System.Nullable<Padding> contentMargin = null;
        /// <summary>
        /// True only between a successful Show and the close-up; Close clears it before it asks the
        /// drop-down manager to close.
        /// </summary>
        private bool isDisplayed;
        private bool isInitializing;
        /// <summary>
        /// The rectangle passed to the most recent Show; when it is empty, IPeekOwner.ExclusionRect
        /// falls back to the source control's bounds.
        /// </summary>
        private Rectangle exclusionRect = Rectangle.Empty;
        private UltraLicense license = null;
        /// <summary>
        /// An off-screen form that is created only when Show gets no owner; it is closed and
        /// released in OnDropDownManagerCloseUp.
        /// </summary>
        private Form nullOwnerForm = null;
        private PeekControl peekControl;
        private PeekLocation peekLocation = PeekLocation.Default;
        /// <summary>
        /// The location passed to the current Show call; it takes precedence over the PeekLocation
        /// property until the popup closes.
        /// </summary>
        private PeekLocation peekLocationShowProvided = PeekLocation.Default;
        /// <summary>
        /// The control that the drop-down is shown for: either the caller's owner or nullOwnerForm.
        /// </summary>
        private Control popupOwner = null;
        private Control sourceControl = null;
        private PeekStyle style = PeekStyle.Default;
        /// <summary>
        /// Cached by the SubObjectPropChangeHandler property, so every sub-object subscribes and
        /// unsubscribes with the same delegate instance.
        /// </summary>
        private SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;
        
        #endregion // Private Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="UltraPeekPopup"/>
        /// </summary>
        public UltraPeekPopup() 
        {
         // Validates the license as soon as the component is built; the result is exposed through
         // IUltraLicensedComponent.License.
         this.license = Utilities.ValidateLicense(typeof(UltraPeekPopup), this);
        }

        /// <summary>
        /// Initializes a new instance of <see cref="UltraPeekPopup"/>
        /// </summary>
        /// <param name="container">The container of this component</param>
        public UltraPeekPopup(System.ComponentModel.IContainer container)
            : this()
        {
            // Adding the component to a non-null container ties it to that container's lifetime,
            // as with designer-generated components.
            this.container = container;

            if (null != this.container)
                this.container.Add(this);
        }

        #endregion //Constructors

        #region Methods

        #region Protected
        /// <summary>
        /// Reading PeekControl creates the peek control if it does not exist yet, so enabling or
        /// disabling the component always reaches a real control.
        /// </summary>
        protected override void ChangeControlsEnabledState()
        {
            this.PeekControl.Enabled = this.Enabled;
        }

        /// <summary>
        /// The popup is shown and hidden only through Show and Close, and the Visible setter
        /// throws, so no visibility is forwarded here.
        /// </summary>
        protected override void ChangeControlsVisibleState()
        {
        }

        protected override ComponentRole CreateComponentRole()
        {
            return new UltraPeekPopupComponentRole(this);
        }

        /// <summary>
        /// Invalidates only when the window handle already exists; this avoids creating the peek
        /// control, or its handle, merely to repaint it.
        /// </summary>
        protected override void DirtyChildElements()
        {
            if (null != this.peekControl && this.peekControl.IsHandleCreated)
                this.peekControl.Invalidate();
        }

        /// <summary>
        /// Releases resources in a fixed order: first a visible popup is closed so the close-up
        /// cleanup runs while every object still exists, then each sub-object is unhooked from the
        /// shared change handler before it is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Close triggers the drop-down close path, which removes the content from the
                // static table and disposes of any temporary owner form.
                if (this.isDisplayed)
                {
                    this.Close();
                }

                if ( this.peekControl != null )
                {
                    // The mouse handlers are removed before disposal so the disposed control holds
                    // no reference back to this component.
                    this.peekControl.MouseEnterElement -= this.OnControlMouseEnterElement;
                    this.peekControl.MouseLeaveElement -= this.OnControlMouseLeaveElement;
                    this.peekControl.Dispose();
                    this.peekControl = null;
                }

                if (null != this.appearanceHolder)
                {
                    // The holders are only dropped, not disposed; unhooking them keeps later
                    // changes to their appearances from reaching this disposed component.
                    this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.appearanceHolder = null;
                }

                if (null != this.captionAppearanceHolder)
                {
                    this.captionAppearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.captionAppearanceHolder = null;
                }

                if (null != this.appearances)
                {
                    this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

                    this.appearances.Dispose();
                    this.appearances = null;
                }

                if (null != this.captionButtonsLeft)
                {
                    this.captionButtonsLeft.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.captionButtonsLeft.Dispose();
                    this.captionButtonsLeft = null;
                }

                if (null != this.captionButtonsRight)
                {
                    this.captionButtonsRight.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                    this.captionButtonsRight.Dispose();
                    this.captionButtonsRight = null;
                }
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Same guard as DirtyChildElements: nothing is repainted until the peek control has a
        /// handle.
        /// </summary>
        protected override void InvalidateControls()
        {
            if (null != this.peekControl && this.peekControl.IsHandleCreated)
                this.peekControl.Invalidate();
        }

        /// <summary>
        /// Event raised when popup has opened
        /// </summary>
        [LocalizedCategory("LC_Action")]
        [LocalizedDescription("LD_UltraPeekPopup_E_Opened")]
        public event System.EventHandler Opened
        {
            // Handlers are stored in the component's Events list under a private static key, so no
            // delegate field is needed per instance.
            add
            {
                this.Events.AddHandler(UltraPeekPopup.EventOpened, value);
            }
            remove
            {
                this.Events.RemoveHandler(UltraPeekPopup.EventOpened, value);
            }
        }

        /// <summary>
        /// Event raised when popup is about to display
        /// </summary>
        [LocalizedCategory("LC_Action")]
        [LocalizedDescription("LD_UltraPeekPopup_E_Opening")]
        public event System.ComponentModel.CancelEventHandler Opening
        {
            add
            {
                this.Events.AddHandler(UltraPeekPopup.EventOpening, value);
            }
            remove
            {
                this.Events.RemoveHandler(UltraPeekPopup.EventOpening, value);
            }
        }

        /// <summary>
        /// Identity-only keys for the Events list; each static object is unique, so the keys never
        /// collide with keys of other events.
        /// </summary>
        private static readonly object EventOpening = new object();
        private static readonly object EventOpened = new object();

        /// <summary>
        /// Runs two independent dispatches. The first converts the property id to a peek-popup id:
        /// ids of other enum types become null and are ignored, and AutoHideDelay is skipped, while
        /// any other peek-popup change raises UpdatePeek so an open peek refreshes. The second
        /// copies inherited filter and styling settings onto the peek control. The base method is
        /// called last.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            switch (e.ChangeInfo.PropId as PeekPopupPropertyIds?)
            {
                // AutoHideDelay does not trigger a redraw; IPeekOwner.AutoHideDelay reads the
                // current value straight from the field.
                case PeekPopupPropertyIds.AutoHideDelay:
                case null:
                    break;
                default:
                    this.FireUpdatePeekEvent();
                    break;
            }

            // The peek control receives these settings once, when it is created in the PeekControl
            // getter; later changes to them reach it only through this switch.
            switch (e.ChangeInfo.PropId as UltraControlPropIds?)
            {
                case UltraControlPropIds.CreationFilter:
                    this.PeekControl.CreationFilter = base.CreationFilter;
                    break;
                case UltraControlPropIds.CursorFilter:
                    this.PeekControl.CursorFilter = base.CursorFilter;
                    break;
                case UltraControlPropIds.DrawFilter:
                    this.PeekControl.DrawFilter = base.DrawFilter;
                    break;
                case UltraControlPropIds.StyleLibraryName:
                    this.PeekControl.StyleLibraryName = base.StyleLibraryName;
                    break;
                case UltraControlPropIds.StyleSetName:
                    this.PeekControl.StyleSetName = base.StyleSetName;
                    break;
                case UltraControlPropIds.TextRenderingMode:
                    this.PeekControl.TextRenderingMode = base.TextRenderingMode;
                    break;
                case UltraControlPropIds.UseAppStyling:
                    this.PeekControl.UseAppStyling = base.UseAppStyling;
                    break;
            }

            base.OnPropertyChanged(e);
        }
        #endregion //Protected

        #region Public
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override bool Visible
        {
            get { return base.Visible; }
            // The popup's visibility is controlled by Show and Close, so assigning Visible always
            // throws NotSupportedException.
            set { throw new System.NotSupportedException(); }
        }
        #endregion //Public

        #region Private                   
        
        #region OnControlMouseEnterElement
             
        /// <summary>
        /// Re-raises the element events of the peek control as events of this component, so
        /// listeners attach to the popup instead of to its internal control.
        /// </summary>
        private void OnControlMouseEnterElement(object sender, UIElementEventArgs e)
        {
            ((IUltraControl)this).FireMouseEnterElement( e );
        }
        #endregion OnControlMouseEnterElement

        #region OnControlMouseLeaveElement
        
        private void OnControlMouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ( (IUltraControl)this ).FireMouseLeaveElement( e );
        }
        #endregion OnControlMouseLeaveElement

        /// <summary>
        /// Resets all per-show state in one place: the displayed flag, the per-call location
        /// override, the owner and the static table entry. It then closes the temporary owner form,
        /// unless that form is already being disposed or is disposed. Closed is raised last, so
        /// handlers see the popup in its fully closed state.
        /// </summary>
        private void OnDropDownManagerCloseUp(object sender, EventArgs e)
        {
         this.isDisplayed = false;
         // Resetting to Default makes the PeekLocation property apply again on the next Show that
         // passes no explicit location.
         this.peekLocationShowProvided = PeekLocation.Default;
         this.popupOwner = null;

            RemoveFromDropDownList(this, this.content);

            if (this.nullOwnerForm != null)
            {
                if (!this.nullOwnerForm.Disposing && !this.nullOwnerForm.IsDisposed)
                {
                    this.nullOwnerForm.Close();
                }

                // The reference is cleared even when the form was already disposed, so the next
                // Show without an owner creates a fresh form.
                this.nullOwnerForm = null;
            }

            this.OnClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Method that raises the Opening event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        /// <see cref="Opening"/>
        protected virtual void OnOpening(System.ComponentModel.CancelEventArgs e)
        {
            // The handler is fetched from the Events list; a null result means that no one has
            // subscribed.
            System.ComponentModel.CancelEventHandler eh = (System.ComponentModel.CancelEventHandler)this.Events[UltraPeekPopup.EventOpening];

            if (null != eh)
                eh(this, e);
        }

        /// <summary>
        /// Method that raises the Opened event.
        /// </summary>
        /// <param name="e">Event arguments</param>
        /// <see cref="Opened"/>
        protected virtual void OnOpened(System.EventArgs e)
        {
            System.EventHandler eh = (System.EventHandler)this.Events[UltraPeekPopup.EventOpened];

            if (null != eh)
                eh(this, e);
        }

        /// <summary>
        /// Identifies which sub-object changed and forwards the change under the matching property
        /// id. Changes from the Appearances collection map to Appearances, changes from either
        /// holder's root appearance map to Appearance or CaptionAppearance, and every other source,
        /// such as the caption button collections, is forwarded as None with the original change
        /// info attached.
        /// </summary>
        protected void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
        {
            object source = null != propChange ? propChange.Source : null;
            var propertyId = PeekPopupPropertyIds.None;

            if (source == this.appearances)
                propertyId = PeekPopupPropertyIds.Appearances;
            else if (null != this.appearanceHolder
                && this.appearanceHolder.HasAppearance
                && source == this.appearanceHolder.RootAppearance)
                propertyId = PeekPopupPropertyIds.Appearance;
            else if (null != this.captionAppearanceHolder
                && this.captionAppearanceHolder.HasAppearance
                && source == this.captionAppearanceHolder.RootAppearance)
                propertyId = PeekPopupPropertyIds.CaptionAppearance;

            //  if the source was not appearanceholders we assume a collection has been
            // dirtied, we can tell now so fire the event
            //
            this.NotifyPropChange(propertyId, propChange);
        }


        #region ResolveAppearance
        /// <summary>
        /// Fills the requested properties in priority order. The style role comes first when the
        /// resolution order puts styles before control settings, then the component's own
        /// Appearance, then the style role again when the order puts styles after, and finally
        /// fixed defaults. Each step fills only what is still requested, so an earlier source wins
        /// over a later one.
        /// </summary>
        internal void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            RoleState uiState = RoleState.Normal;
         ComponentRole owner = this.ComponentRole;
         ResolutionOrderInfo order = ComponentRole.GetResolutionOrderInfo(owner);
         Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetRole(owner, StyleUtils.Role.UltraPeekPopup);
            if (role != null && order.UseStyleBefore)
            {
                role.ResolveAppearance(ref appearance, ref requestedProps, uiState);
            }

            if (order.UseControlInfo)
            {
                // HasAppearance is true only when the holder has an appearance that would be
                // serialized, so an appearance that exists but is unmodified is skipped.
                if ( this.HasAppearance)
                {
                    this.Appearance.MergeData(ref appearance, ref requestedProps);
                }

            }

            if (role != null && order.UseStyleAfter)
            {
                role.ResolveAppearance(ref appearance, ref requestedProps, uiState);
            }

            this.ResolveDefaultAppearance(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Follows the same order as ResolveAppearance, using the caption role and
        /// CaptionAppearance, then caption defaults, and then the popup's full resolution for
        /// whatever is still requested. For example, when BackColor and ForeColor are requested and
        /// neither is set anywhere, the caption defaults make BackColor transparent and clear that
        /// bit, and ForeColor is resolved from the popup's appearance, role or defaults.
        /// </summary>
        internal void ResolveCaptionAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            RoleState uiState = RoleState.Normal;
         ComponentRole owner = this.ComponentRole;
            ResolutionOrderInfo order = ComponentRole.GetResolutionOrderInfo(owner);
         Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetRole(owner, StyleUtils.Role.UltraPeekPopupCaption);
            if (role != null && order.UseStyleBefore)
            {
                role.ResolveAppearance(ref appearance, ref requestedProps, uiState);
            }

            if (order.UseControlInfo)
            {
                if (HasCaptionAppearance)
                {
                    this.CaptionAppearance.MergeData(ref appearance, ref requestedProps);
                }

            }

            if (role != null && order.UseStyleAfter)
            {
                role.ResolveAppearance(ref appearance, ref requestedProps, uiState);
            }

            this.ResolveDefaultCaptionAppearance(ref appearance, ref requestedProps);

            // Fallback to popup appearance
            this.ResolveAppearance(ref appearance, ref requestedProps);
        }

        /// <summary>
        /// Supplies style-dependent colors and centered text alignment for any requested property
        /// that no earlier source has set.
        /// </summary>
        private void ResolveDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            MicrosoftColorTable colorTable = this.ColorTable;
            AppearancePropFlags requestFlag;

            requestFlag = AppearancePropFlags.BackColor;

            // The property is filled only when it is both still requested and not yet set.
            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.BackColor = colorTable.OfficeNavBarPeekBackColor;

                // The request bit is cleared only when the assigned color actually counts as set,
                // so a color from the table that does not register leaves the property open for
                // later resolution.
                if (appearance.HasPropertyBeenSet(requestFlag))
                    requestedProps &= ~requestFlag;
            }

            requestFlag = AppearancePropFlags.BorderColor;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.BorderColor = colorTable.OfficeNavBarPeekBorderColor;

                if (appearance.HasPropertyBeenSet(requestFlag))
                    requestedProps &= ~requestFlag;
            }

            requestFlag = AppearancePropFlags.TextHAlign;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.TextHAlign = HAlign.Center;
                // Alignment defaults are fixed values, so the request bit is always cleared once
                // they are applied.
                requestedProps &= ~requestFlag;
            }

            requestFlag = AppearancePropFlags.TextVAlign;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~requestFlag;
            }
        }

        /// <summary>
        /// Caption defaults are transparent back and border colors with centered text; these
        /// properties therefore never reach the popup's BackColor or BorderColor defaults during
        /// caption resolution.
        /// </summary>
        private void ResolveDefaultCaptionAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            AppearancePropFlags requestFlag;

            requestFlag = AppearancePropFlags.BackColor;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.BackColor = Color.Transparent;
                requestedProps &= ~requestFlag;
            }

            requestFlag = AppearancePropFlags.BorderColor;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.BorderColor = Color.Transparent;
                requestedProps &= ~requestFlag;
            }

            requestFlag = AppearancePropFlags.TextHAlign;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.TextHAlign = HAlign.Center;
                requestedProps &= ~requestFlag;
            }

            requestFlag = AppearancePropFlags.TextVAlign;

            if (!appearance.HasPropertyBeenSet(requestFlag) && 0 != (requestedProps & requestFlag))
            {
                appearance.TextVAlign = VAlign.Middle;
                requestedProps &= ~requestFlag;
            }
        }
        #endregion ResolveAppearance
        #endregion //Private
        #endregion // Methods
        #region IPeekOwner Implementation

        #region Properties

        #region ColorTable
        /// <summary>
        /// Picks the color table that matches the resolved style; any style without its own case,
        /// including the resolved default, uses the table in the default branch.
        /// </summary>
        internal Infragistics.Win.Misc.PeekPopup.Internal.MicrosoftColorTable ColorTable
        {
            get
            {
                switch (this.StyleResolved)                
                {
                    case PeekStyle.Office2003:
                        return Infragistics.Win.Misc.PeekPopup.Internal.Office2003ColorTable.Colors;
                    case PeekStyle.Office2007:
                        return Infragistics.Win.Misc.PeekPopup.Internal.Office2007ColorTable.Colors;
                    case PeekStyle.Office2010:
                        return Infragistics.Win.Misc.PeekPopup.Internal.Office2010ColorTable.Colors;
                    case PeekStyle.ScenicRibbon:
                        return Infragistics.Win.Misc.PeekPopup.Internal.ScenicRibbonColorTable.Colors;
                    case PeekStyle.VisualStudio2005:
                        return Infragistics.Win.Misc.PeekPopup.Internal.VisualStudio2005ColorTable.Colors;
                    case PeekStyle.WindowsVista:
                        return Infragistics.Win.Misc.PeekPopup.Internal.WindowsVistaColorTable.Colors;
                    default:
                        return Infragistics.Win.Misc.PeekPopup.Internal.Office2013ColorTable.Colors;
                }
            }
        }
        #endregion ColorTable

        #region IsInitializing

        internal bool IsInitializing
        {
            get { return this.isInitializing; }
        }

        #endregion IsInitializing

        #region PeekControl
        /// <summary>
        /// Creates the peek control on first use, with the component role and both role names so
        /// that the control can resolve styling, then hooks its element events and copies every
        /// inherited filter and style setting. OnPropertyChanged keeps these settings in sync
        /// afterwards.
        /// </summary>
        internal PeekControl PeekControl
        {
            get
            {
                if (this.peekControl == null)
                {
                    this.peekControl = new PeekControl(this.ComponentRole, StyleUtils.GetRoleName(StyleUtils.Role.UltraPeekPopup), StyleUtils.GetRoleName(StyleUtils.Role.UltraPeekPopupCaption));

                    this.peekControl.MouseEnterElement += this.OnControlMouseEnterElement;
                    this.peekControl.MouseLeaveElement += this.OnControlMouseLeaveElement;
                    this.peekControl.CreationFilter = base.CreationFilter;
                    this.peekControl.CursorFilter = base.CursorFilter;
                    this.peekControl.DrawFilter = base.DrawFilter;
                    this.peekControl.StyleLibraryName = base.StyleLibraryName;
                    this.peekControl.StyleSetName = base.StyleSetName;
                    this.peekControl.TextRenderingMode = base.TextRenderingMode;
                    this.peekControl.UseAppStyling = base.UseAppStyling;
                }

                return this.peekControl;
            }
        }
        #endregion //PeekControl

        #endregion Properties
        
        #region IPeekOwner Members

        /// <summary>
        /// The peek control calls this when it closes, so every close, whether it comes from Close
        /// or from the drop-down manager, runs the same cleanup.
        /// </summary>
        void IPeekOwner.OnPeekClosed()
        {
            this.OnDropDownManagerCloseUp(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised for each peek-popup property change except AutoHideDelay, telling the peek
        /// control to re-read its owner's settings.
        /// </summary>
        internal void FireUpdatePeekEvent()
        {
            EventHandler eh = (EventHandler)this.Events[UltraPeekPopup.EventUpdatePeek];

            if (null != eh)
                eh(this, EventArgs.Empty);
        }

        /// <summary>
        /// Implemented explicitly, so only code holding the IPeekOwner interface, such as the peek
        /// control, can subscribe.
        /// </summary>
        event EventHandler IPeekOwner.UpdatePeek
        {
            add
            {
                this.Events.AddHandler(UltraPeekPopup.EventUpdatePeek, value);
            }
            remove
            {
                this.Events.RemoveHandler(UltraPeekPopup.EventUpdatePeek, value);
            }
        }

        private static readonly object EventUpdatePeek = new object();

        #region ResolveAppearance

        /// <summary>
        /// The role argument is ignored; the component resolves against its own roles through
        /// ResolveAppearance.
        /// </summary>
        void IPeekOwner.ResolvePeekAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole)
        {
            this.ResolveAppearance(ref appearance, ref requestedProps);
        }

        void IPeekOwner.ResolvePeekCaptionAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole)
        {
            this.ResolveCaptionAppearance(ref appearance, ref requestedProps);
        }

        #endregion ResolveAppearance
        #endregion IPeekOwner Members

        #region IPopupItemProvider Members

        /// <summary>
        /// The component exposes exactly one popup item, so it returns itself for any key, null
        /// included.
        /// </summary>
        IPopupItem IPopupItemProvider.GetPopupItem(string key)
        {
            return this;
        }

        /// <summary>
        /// Always returns a single-element array: the content's site name when the content is
        /// sited, else its Name, else null when there is no content.
        /// </summary>
        string[] IPopupItemProvider.GetPopupList()
        {
            string name = null;
            if (null != this.content)
            {
                if (null != this.content.Site)
                    name = this.content.Site.Name;
                else
                    name = this.content.Name;
            }

            return new string[] { name };
        }

        /// <summary>
        /// Ignores the key passed in and returns the one valid key, computed in the same way as in
        /// GetPopupList.
        /// </summary>
        string IPopupItemProvider.VerifyPopupItemKey(string key)
        {
            string name = null;
            if (null != this.content)
            {
                if (null != this.content.Site)
                    name = this.content.Site.Name;
                else
                    name = this.content.Name;
            }

            return name;
        }

        #endregion

        #region IPopupItem Members

        /// <summary>
        /// Closes the <see cref="UltraPeekPopup"/> if it is currently in view.
        /// </summary>
        public virtual void Close()
        {
            // Calling Close when nothing is shown does nothing and raises no events.
            if (!this.IsDisplayed)
                return;

            // The flag is cleared before the drop-down closes; the remaining cleanup and the
            // Closed event come from OnDropDownManagerCloseUp.
            this.isDisplayed = false;
            DropDownManager.CloseDropDown(this.popupOwner);
        }

        /// <summary>
        /// Show the item as a specific location.
        /// </summary>
        /// <param name="info"><see cref="PopupInfo"/> specifies the position of the item</param>
        public virtual void Show(PopupInfo info)
        {
            // The IPopupItem entry point; it keeps the PeekLocation property unless the caller
            // uses the overload that takes a location.
            this.Show(info, PeekLocation.Default);
        }
        #endregion

        #region Closed

        /// <summary>
        /// Occurs when the <see cref="UltraPeekPopup"/> has been closed.
        /// </summary>
        [LocalizedCategory("LC_Action")]
        [LocalizedDescription("LD_UltraPeekPopup_E_Closed")]
        public event System.EventHandler Closed
        {
            add
            {
                this.Events.AddHandler(UltraPeekPopup.EventClosed, value);
            }
            remove
            {
                this.Events.RemoveHandler(UltraPeekPopup.EventClosed, value);
            }
        }

        /// <summary>
        /// Method that raises the <see cref="Closed"/> event.
        /// </summary>
        protected virtual void OnClosed(System.EventArgs e)
        {
            // Raised at the very end of OnDropDownManagerCloseUp, after all per-show state has
            // been cleared.
            System.EventHandler eh = (System.EventHandler)this.Events[UltraPeekPopup.EventClosed];
            if (eh != null)
                eh(this, e);
        }
        private static readonly object EventClosed = new object();

        #endregion

        #region IsDisplayed

        /// <summary>
        /// If true, specifies whether <see cref="UltraPeekPopup"/> is currently shown on the screen.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDisplayed
        {
            get
            {
                return this.isDisplayed;
            }
        }
        #endregion

        #region IPopupItem.IsDisplayed

        bool IPopupItem.IsDisplayed
        {
            get { return this.IsDisplayed; }
        }
        #endregion 

        #region IPopupItem.SourceControl

        /// <summary>
        /// Set in Show from PopupInfo.SourceControl and not cleared on close, so it keeps the last
        /// source control after the popup is hidden.
        /// </summary>
        Control IPopupItem.SourceControl
        {
            get { return this.sourceControl; }
        }
        #endregion 
        #region SourceControl
        /// <summary>
        /// Returns the control that was clicked to display popup.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Control SourceControl
        {
            get
            {
                return sourceControl;
            }
        }
        #endregion
        #endregion

        #region ISupportInitialize Members

        /// <summary>
        /// Only toggles the IsInitializing flag and calls the virtual hook; nothing in this
        /// component defers work while the flag is set.
        /// </summary>
        void System.ComponentModel.ISupportInitialize.BeginInit()
        {
            this.isInitializing = true;
            this.OnBeginInit();
        }

        void System.ComponentModel.ISupportInitialize.EndInit()
        {
            this.isInitializing = false;
            this.OnEndInit();
        }

        /// <summary>
        /// Called by BeginInit, so it can be customized by derived types
        /// </summary>
        protected virtual void OnBeginInit()
        {
        }

        /// <summary>
        /// Called by EndInit, so it can be customized by derived types
        /// </summary>
        protected virtual void OnEndInit()
        {
        }

        #endregion

        #region Appearance

        /// <summary>
        /// Returns or sets the appearance settings used to display the peek popup.
        /// </summary>
        /// <seealso cref="ResetAppearance"/>
        /// <seealso cref="ShouldSerializeAppearance"/>
        [LocalizedDescription("LD_UltraPeekPopup_P_Appearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase Appearance
        {
            // Creates the holder on first access and links it to the Appearances collection, so
            // reading Appearance is enough to start receiving its change notifications.
            get
            {
                if (null == this.appearanceHolder)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                if (null == this.appearanceHolder.Collection)
                    this.appearanceHolder.Collection = this.Appearances;

                return this.appearanceHolder.Appearance;
            }
            set
            {
                if (null == this.appearanceHolder)
                {
                    this.appearanceHolder = new AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                if (null == this.appearanceHolder.Collection)
                    this.appearanceHolder.Collection = this.Appearances;

                // A notification is raised only on a real change, so assigning the current
                // appearance again raises nothing.
                if (value != this.appearanceHolder.Appearance)
                {
                    this.appearanceHolder.Appearance = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.Appearance);
                }
            }
        }

        /// <summary>
        /// Returns whether the <see cref="Appearance"/> property should be persisted
        /// </summary>
        /// <seealso cref="ResetAppearance"/>
        /// <seealso cref="Appearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeAppearance()
        {
            // All three conditions must hold: a holder exists, it has an appearance, and that
            // appearance has something worth saving.
            return (null != this.appearanceHolder && this.appearanceHolder.HasAppearance && this.appearanceHolder.ShouldSerialize());
        }

        /// <summary>
        /// Resets the appearance to its default value
        /// </summary>
        /// <seealso cref="ResetAppearance"/>
        /// <seealso cref="Appearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            // Resets and notifies only when there is something to reset, so calling it on a
            // default appearance is a no-op.
            if (this.ShouldSerializeAppearance())
            {
                this.appearanceHolder.Reset();
                this.NotifyPropChange(PeekPopupPropertyIds.Appearance);
            }
        }

        /// <summary>
        /// Resolution uses the serialization test, so an untouched appearance is treated the same
        /// as no appearance.
        /// </summary>
        internal bool HasAppearance
        {
            get
            {
                return this.ShouldSerializeAppearance();
            }
        }

        #endregion

        #region Appearances
        /// <summary>
        /// Returns a collection of named <see cref="Appearance"/> objects
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_Appearances")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearancesCollection Appearances
        {
            get
            {
                if (this.appearances == null)
                {
                    // The collection is built with a null argument and is subscribed to the shared
                    // change handler.
                    this.appearances = new AppearancesCollection(null);
                    this.appearances.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.appearances;
            }
        }

        /// <summary>
        /// Returns whether the items in the Appearances collection should be serialized
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeAppearances()
        {
            return (null != this.appearances && this.appearances.Count > 0);
        }

        /// <summary>
        /// Resets collection to the default state
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public virtual void ResetAppearances()
        {
            // Unhooks and drops the collection; the next access to Appearances creates a new,
            // empty one.
            if (this.appearances != null)
            {
                this.appearances.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.appearances = null;
            }
        }
        #endregion

        #region AutoHideDelay

        /// <summary>
        /// Specifies the duration in milliseconds that the popup will stay before hiding.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The default value is 0.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_UltraPeekPopup_P_AutoHideDelay")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(0)]
        public int AutoHideDelay
        {
            get { return this.autoHideDelay; }
            set
            {
                // Zero is allowed; a negative value throws before any state changes.
                if (value < 0)
                {
                    throw new ArgumentException(SR.GetString("LE_AutoHideDelayMustBeZeroOrGreater"));
                }

                if (value != this.autoHideDelay)
                {
                    this.autoHideDelay = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.AutoHideDelay);
                }
            }
        }
        #endregion AutoHideDelay

        #region ButtonStyle

        /// <summary>
        /// Returns/sets border style for graphical elements
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_ButtonStyle")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(UIElementButtonStyle.Default)]
        public UIElementButtonStyle ButtonStyle
        {
            get { return this.buttonStyle; }
            set
            {
                // The enum is checked only when the value differs, before it is stored.
                if (value != this.buttonStyle)
                {
                    Utilities.VerifyIsValidEnum(typeof(UIElementButtonStyle), (int)value);

                    this.buttonStyle = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.ButtonStyle);
                }
            }
        }
        #endregion ButtonStyle

        #region Caption

        /// <summary>
        /// Returns/sets the caption of the <see cref="UltraPeekPopup"/>.     
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_Caption")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        [System.ComponentModel.Editor("Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        public string Caption
        {
            get
            {
                return caption;
            }
            set
            {
                // Ordinal string equality, so assigning an identical caption raises no
                // notification.
                if (value == this.caption)
                    return;

                this.caption = value;
                this.NotifyPropChange(PeekPopupPropertyIds.Caption);
            }
        }
        #endregion Caption

        #region CaptionAppearance
        /// <summary>
        /// Returns or sets the appearance settings used to display the caption of the peek popup.
        /// </summary>
        /// <seealso cref="ResetCaptionAppearance"/>
        /// <seealso cref="ShouldSerializeCaptionAppearance"/>
        [LocalizedDescription("LD_UltraPeekPopup_P_CaptionAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase CaptionAppearance
        {
            get
            {
                if (null == this.captionAppearanceHolder)
                {
                    this.captionAppearanceHolder = new AppearanceHolder();
                    this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                if (null == this.captionAppearanceHolder.Collection)
                    this.captionAppearanceHolder.Collection = this.Appearances;

                return this.captionAppearanceHolder.Appearance;
            }
            set
            {
                if (null == this.captionAppearanceHolder)
                {
                    this.captionAppearanceHolder = new AppearanceHolder();
                    this.captionAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                // Same lazy creation and collection linking as the Appearance setter.
                if (null == this.captionAppearanceHolder.Collection)
                    this.captionAppearanceHolder.Collection = this.Appearances;

                if (value != this.captionAppearanceHolder.Appearance)
                {
                    this.captionAppearanceHolder.Appearance = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.CaptionAppearance);
                }
            }
        }

        /// <summary>
        /// Returns whether the <see cref="CaptionAppearance"/> property should be persisted
        /// </summary>
        /// <seealso cref="ResetCaptionAppearance"/>
        /// <seealso cref="CaptionAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        protected bool ShouldSerializeCaptionAppearance()
        {
            // Mirrors ShouldSerializeAppearance for the caption holder.
            return (null != this.captionAppearanceHolder && this.captionAppearanceHolder.HasAppearance && this.captionAppearanceHolder.ShouldSerialize());
        }

        /// <summary>
        /// Resets the appearance to its default value
        /// </summary>
        /// <seealso cref="ResetCaptionAppearance"/>
        /// <seealso cref="CaptionAppearance"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCaptionAppearance()
        {
            // Does nothing when the caption appearance would not be serialized.
            if (this.ShouldSerializeCaptionAppearance())
            {
                this.captionAppearanceHolder.Reset();
                this.NotifyPropChange(PeekPopupPropertyIds.CaptionAppearance);
            }
        }

        internal bool HasCaptionAppearance
        {
            get
            {
                return this.ShouldSerializeCaptionAppearance();
            }
        }
        #endregion CaptionAppearance

        #region CaptionButtonsLeft

        /// <summary>
        /// Returns a collection of <see cref="PeekCaptionButton"/> used to set caption buttons.
        /// </summary>
        /// <seealso cref="ResetCaptionButtonsLeft"/>
        /// <seealso cref="ShouldSerializeCaptionButtonsLeft"/>
        [LocalizedDescription("LD_UltraPeekPopup_P_CaptionButtonsLeft")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [DefaultValue(null)]
        public PeekCaptionButtonsCollection CaptionButtonsLeft
        {
            get
            {
                if (null == this.captionButtonsLeft)
                {
                    // Created on first read and hooked to the shared handler; HasCaption reads
                    // this property too, so resolving margins can create it.
                    this.captionButtonsLeft = new PeekCaptionButtonsCollection();
                    this.captionButtonsLeft.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.captionButtonsLeft;
            }
        }

        /// <summary>
        /// Returns whether the <see cref="CaptionButtonsLeft"/> collection has been created and items in it should be persisted
        /// </summary>
        /// <seealso cref="CaptionButtonsLeft"/>
        /// <seealso cref="ResetCaptionButtonsLeft"/>
        protected bool ShouldSerializeCaptionButtonsLeft()
        {
            // An existing but empty collection is not persisted.
            return null != this.captionButtonsLeft && this.captionButtonsLeft.Count > 0;
        }

        /// <summary>
        /// Resets the collection to its default (empty) state.
        /// </summary>
        /// <seealso cref="CaptionButtonsLeft"/>
        /// <seealso cref="ShouldSerializeCaptionButtonsLeft"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCaptionButtonsLeft()
        {
            // Clears the items but keeps the collection instance and its subscription.
            if (this.captionButtonsLeft != null)
                this.captionButtonsLeft.Clear();
        }

        /// <summary>
        /// Returns whether button collection is not empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasButtonsLeft
        {
            get
            {
                // Reads the field directly, so unlike HasCaption this check never creates the
                // collection.
                return null != this.captionButtonsLeft && this.captionButtonsLeft.Count > 0;
            }
        }
        #endregion CaptionButtonsLeft

        #region CaptionButtonsRight
        /// <summary>
        /// Returns a collection of <see cref="PeekCaptionButton"/> used to set caption buttons.
        /// </summary>
        /// <seealso cref="ResetCaptionButtonsRight"/>
        /// <seealso cref="ShouldSerializeCaptionButtonsRight"/>
        [LocalizedDescription("LD_UltraPeekPopup_P_CaptionButtonsRight")]
        [LocalizedCategory("LC_Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PeekCaptionButtonsCollection CaptionButtonsRight
        {
            get
            {
                if (null == this.captionButtonsRight)
                {
                    // Same lazy creation and subscription as CaptionButtonsLeft.
                    this.captionButtonsRight = new PeekCaptionButtonsCollection();
                    this.captionButtonsRight.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }

                return this.captionButtonsRight;
            }
        }

        /// <summary>
        /// Returns whether the <see cref="CaptionButtonsRight"/> collection has been created and items in it should be persisted
        /// </summary>
        /// <seealso cref="CaptionButtonsRight"/>
        /// <seealso cref="ResetCaptionButtonsRight"/>
        protected bool ShouldSerializeCaptionButtonsRight()
        {
            return null != this.captionButtonsRight && this.captionButtonsRight.Count > 0;
        }

        /// <summary>
        /// Resets the collection to its default (empty) state.
        /// </summary>
        /// <seealso cref="CaptionButtonsRight"/>
        /// <seealso cref="ShouldSerializeCaptionButtonsRight"/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCaptionButtonsRight()
        {
            // Clears the items but keeps the collection instance and its subscription.
            if (this.captionButtonsRight != null)
                this.captionButtonsRight.Clear();
        }

        /// <summary>
        /// Returns whether button collection is not empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasButtonsRight
        {
            get
            {
                return null != this.captionButtonsRight && this.captionButtonsRight.Count > 0;
            }
        }
        #endregion CaptionButtonsRight

        #region CaptionMargin

        /// <summary>
        /// Returns/sets the margin for the <see cref="UltraPeekPopup.Caption"/>. This property will not do anything
        /// if the <see cref="UltraPeekPopup.Caption"/> is not set.
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_CaptionMargin")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(null)]
        public Nullable<Padding> CaptionMargin
        {
            get { return this.captionMargin; }
            set
            {
                // Comparing nullable values means that changing from null to an explicit
                // Padding.Empty counts as a change and raises a notification.
                if ( this.captionMargin != value )
                {
                    this.captionMargin = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.CaptionMargin);
                }
            }
        }

        /// <summary>
        /// An explicit margin always wins. With no caption text and no caption buttons the margin
        /// is Padding.Empty; otherwise the default caption margin applies.
        /// </summary>
        private Padding CaptionMarginResolved
        {
            get
            {
                if ( this.captionMargin.HasValue )
                    return this.captionMargin.Value;

                if ( !this.HasCaption )
                    return Padding.Empty;

                return Infragistics.Win.Misc.PeekPopup.Internal.Constants.Default_PeekCaptionMargin;
            }
        }
        #endregion CaptionMargin

        #region Content

        /// <summary>
        /// Specifies the <see cref="Control"/> that will be displayed by the content panel in the <see cref="UltraPeekPopup"/>.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The Content must be specified.
        /// </para>
        /// <para class="body">
        /// The content cannot be changed while the <see cref="UltraPeekPopup"/> is displayed otherwise an exception will be thrown.
        /// </para>
        /// </remarks>
        [LocalizedDescription("LD_UltraPeekPopup_P_Content")]
        [LocalizedCategory("LC_Data")]
        [DefaultValue(null)]
        [TypeConverter("Infragistics.Win.Design.Misc.UltraPeekPopupContentConverter, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
        public Control Content
        {
            get
            {
                return this.content;
            }
            set
            {
                // Reassigning the same control returns early, before the displayed check, so this
                // never throws.
                if (value == this.content)
                    return;

                // The content cannot change while the popup is displayed, because the static table
                // is keyed by the content shown.
                if (this.isDisplayed)
                    throw new InvalidOperationException(SR.GetString("LE__Exception_7"));

                this.content = value;
                // The new content is hidden straight away; it is expected to appear only inside
                // the peek. A null value is ignored by HideControl.
                this.HideControl(value);

                this.NotifyPropChange(PeekPopupPropertyIds.Content);
            }
        }
        #endregion Content

        #region ContentMargin

        /// <summary>
        /// Returns/sets the margin for the <see cref="UltraPeekPopup.Content"/>.
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_ContentMargin")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(null)]
        public Nullable<Padding> ContentMargin
        {
            get { return this.contentMargin; }
            set
            {
                // Uses the same nullable comparison rules as CaptionMargin.
                if ( this.contentMargin != value )
                {
                    this.contentMargin = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.ContentMargin);
                }
            }
        }

        /// <summary>
        /// An explicit margin always wins; otherwise the default depends on HasCaption, so adding a
        /// caption or a caption button changes the content margin.
        /// </summary>
        private Padding ContentMarginResolved
        {
            get
            {
                if ( this.contentMargin.HasValue )
                    return this.contentMargin.Value;

                if ( !this.HasCaption )
                    return Infragistics.Win.Misc.PeekPopup.Internal.Constants.Default_PeekContentNoCaptionMargin;

                return Infragistics.Win.Misc.PeekPopup.Internal.Constants.Default_PeekContentMargin;
            }
        }
        #endregion ContentMargin

        /// <summary>
        /// A caption area exists when there is non-empty caption text or at least one caption
        /// button on either side. Reading the button properties creates the collections when they
        /// are missing, and the collections are used through their EditorButtonsCollection base
        /// type.
        /// </summary>
        private bool HasCaption
        {
            get
            {
                if ( null != this.Caption && 0 != this.Caption.Length )
                    return true;

                Infragistics.Win.UltraWinEditors.EditorButtonsCollection buttons = this.CaptionButtonsRight;

                if ( null != buttons && buttons.Count > 0 )
                    return true;

                buttons = this.CaptionButtonsLeft;

                if ( null != buttons && buttons.Count > 0 )
                    return true;

                return false;
            }
        }

        #region PeekLocation

        /// <summary>
        /// Determines where the <see cref="PeekControl"/> will be positioned in relation to the provided location.
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_PeekLocation")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(PeekLocation.Default)]
        public PeekLocation PeekLocation
        {
            get { return this.peekLocation; }
            set
            {
                if ( value != this.peekLocation )
                {
                    // The enum is validated only when the value differs, before it is stored.
                    Utilities.VerifyIsValidEnum(typeof(PeekLocation), (int)value);

                    this.peekLocation = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.PeekLocation);
                }
            }
        }

        /// <summary>
        /// Maps Default to BelowExclusion; any other value is used as set.
        /// </summary>
        private PeekLocation PeekLocationResolved
        {
            get
            {
                if ( this.peekLocation != PeekLocation.Default )
                    return this.peekLocation;

                return PeekLocation.BelowExclusion;
            }
        }
        #endregion PeekLocation

        #region Style
        /// <summary>
        /// Returns/sets the style to use for peek when sizing and drawing the control
        /// </summary>
        [LocalizedDescription("LD_UltraPeekPopup_P_Style")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(PeekStyle.Default)]
        public PeekStyle Style
        {
            get { return this.style; }
            set
            {
                // Unlike PeekLocation and ButtonStyle, the value is validated before the equality
                // check, so an invalid value throws even when nothing would change.
                Utilities.VerifyIsValidEnum(typeof(PeekStyle), (int)value);

                if ( value != this.style )
                {
                    this.style = value;
                    this.NotifyPropChange(PeekPopupPropertyIds.Style);
                }
            }
        }

        /// <summary>
        /// Maps Default to the fixed style that ColorTable's default branch also uses.
        /// </summary>
        internal PeekStyle StyleResolved
        {
            get
            {
                if ( this.style != PeekStyle.Default )
                    return this.style;

                return PeekStyle.Office2013;
            }
        }
        #endregion Style

        /// <summary>
        /// Built once and reused, so every subscription and unsubscription uses the same delegate
        /// instance.
        /// </summary>
        private SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                if (null == this.subObjectPropChangeHandler)
                    this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler(this.OnSubObjectPropChanged);

                return this.subObjectPropChangeHandler;
            }
        }

        /// <summary>
        /// Displays the About dialog at design time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ParenthesizePropertyName(true)]
        [Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [MergableProperty(false)]
        [LocalizedCategory("LC_Design")]
        [DesignOnly(true)]
        [LocalizedDescription("LD_UltraPeekPopup_P_About")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object About
        {
            // Exists only to host the design-time About editor; the value itself is always null.
            get
            {
                return null;
            }
        }

        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get
            {
                return this.license;
            }
        }

        /// <summary>
        /// Exposes the raw field; AutoHideDelay changes do not raise UpdatePeek, so the peek
        /// control reads the value when it needs it.
        /// </summary>
        int Infragistics.Win.Peek.IPeekOwner.AutoHideDelay
        {
            get { return this.autoHideDelay; }
        }

        UIElementButtonStyle Infragistics.Win.Peek.IPeekOwner.ButtonStyle
        {
            get { return this.buttonStyle; }
        }

        string Infragistics.Win.Peek.IPeekOwner.Caption
        {
            get { return this.caption; }
        }

        PeekCaptionButtonsCollection Infragistics.Win.Peek.IPeekOwner.CaptionButtonsLeft
        {
            get { return this.CaptionButtonsLeft; }
        }

        PeekCaptionButtonsCollection Infragistics.Win.Peek.IPeekOwner.CaptionButtonsRight
        {
            get { return this.CaptionButtonsRight; }
        }

        /// <summary>
        /// Hands the peek control the resolved margin rather than the nullable property.
        /// </summary>
        Padding Infragistics.Win.Peek.IPeekOwner.CaptionMargin
        {
            get { return this.CaptionMarginResolved; }
        }

        Control Infragistics.Win.Peek.IPeekOwner.Content
        {
            get { return this.content; }
        }

        Padding Infragistics.Win.Peek.IPeekOwner.ContentMargin
        {
            get { return this.ContentMarginResolved; }
        }

        /// <summary>
        /// Uses the rectangle given to Show when it is not empty; otherwise the source control's
        /// display area in screen coordinates; otherwise Rectangle.Empty. For example, Show(owner)
        /// passes Point.Empty, which becomes Rectangle.Empty, so the owner's DisplayRectangle
        /// converted to screen coordinates is used.
        /// </summary>
        Rectangle Infragistics.Win.Peek.IPeekOwner.ExclusionRect
        {
            get
            {
                if ( this.exclusionRect.IsEmpty )
                {
                    if ( this.sourceControl != null )
                        return this.sourceControl.RectangleToScreen( this.sourceControl.DisplayRectangle );

                    return Rectangle.Empty;
                }

                return this.exclusionRect;
            }
        }

        Control Infragistics.Win.Peek.IPeekOwner.Owner
        {
            get { return this.popupOwner; }
        }

        /// <summary>
        /// The location given to Show wins, then the PeekLocation property, then BelowExclusion.
        /// For example, with the property left at Default, Show(owner) yields BelowExclusion.
        /// </summary>
        Infragistics.Win.Peek.PeekLocation Infragistics.Win.Peek.IPeekOwner.PreferredLocation
        {
            get 
            {
                if (this.peekLocationShowProvided != Infragistics.Win.Peek.PeekLocation.Default)
                    return this.peekLocationShowProvided;

                return this.PeekLocationResolved;
            }
        }

        /// <summary>
        /// Shared by all instances: it maps each displayed content control to the popup that shows
        /// it, and is filled in Show and emptied on close-up.
        /// </summary>
        private static Hashtable dropDownTable = null;

        private static Hashtable DropDownList
        {
            get
            {
                if (dropDownTable == null)
                {
                    // Created lazily with a small initial capacity, since only a few popups are
                    // open at once.
                    dropDownTable = new Hashtable(4);
                }

                return dropDownTable;
            }
        }

        /// <summary>
        /// determines the drop down popup control from the current control in which the control lies.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static UltraPeekPopup FromControl(Control control)
        {
            // Checking the field first avoids creating the table just to search it.
            if (dropDownTable != null && DropDownList.Count > 0)
            {

                System.Collections.ICollection keys = dropDownTable.Keys;
                // Returns the popup whose content is the given control or one of its descendants
                // at any depth; with no match, or a null control, the result is null.
                foreach (Control dropDown in keys)
                {
                    if (((object)control == (object)dropDown) || UltraPeekPopup.IsChildControl(dropDown, control))
                        return DropDownList[dropDown] as UltraPeekPopup;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search through the Controls collections; it returns true as soon as the
        /// child is found at any nesting level.
        /// </summary>
        private static bool IsChildControl(Control control, Control childControl)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                Control child = control.Controls[i];
                if ((object)childControl == (object)child)
                    return true;

                if (IsChildControl(child, childControl))
                    return true;
            }

            return false;
        }

        private static void AddToDropDownList(UltraPeekPopup popup, Control droppedDownControl)
        {
            // Hashtable.Add throws ArgumentException if the content is already a key.
            DropDownList.Add(droppedDownControl, popup);
        }

        private static void RemoveFromDropDownList(UltraPeekPopup popup, Control droppedDownControl)
        {
            // Hashtable.Remove does nothing when the key is absent.
            DropDownList.Remove(droppedDownControl);
        }

        /// <summary>
        /// A SecurityException while building the tool-window form is caught, and a plain Form
        /// without the tool-window style is used instead.
        /// </summary>
        private Form CreateNullOwnerForm()
        {
            try
            {
                return this.CreateNullOwnerFormUnsafe();
            }
            catch (System.Security.SecurityException)
            {
                return new Form();
            }
        }

        private Form CreateNullOwnerFormUnsafe()
        {
            return new ToolWindow();
        }

        /// <summary>
        /// Sets Visible through the TypeDescriptor property when one exists, so a designer that
        /// filters Visible sees the change. Direct assignment is the fallback.
        /// </summary>
        private void HideControl( Control control )
        {
            if ( control != null )
            {
                PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( control );
                PropertyDescriptor visible = properties == null ? null : properties[ "Visible" ];

                if ( visible != null )
                {
                    visible.SetValue( control, false );
                }
                else
                {
                    control.Visible = false;
                }
            }
        }

        /// <summary>
        /// Displays the control relative to the current <see cref="Control.MousePosition"/>.
        /// </summary>
        /// <overloads>
        /// <summary>
        /// Displays the control.
        /// </summary>
        /// </overloads>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        public void Show(PeekLocation peekLocation = PeekLocation.Default)
        {
            // Uses the cursor position in screen coordinates, with no owner, so Show creates the
            // off-screen owner form.
            this.Show(Control.MousePosition, peekLocation);
        }

        /// <summary>
        /// Displays the control relative to the location specified.
        /// </summary>
        /// <param name="location"><see cref="Point"/> specifying a location to be used as the exclusion rect.</param>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        public void Show(Point location, PeekLocation peekLocation = PeekLocation.Default)
        {
            // A null owner makes Show(PopupInfo, PeekLocation) create the temporary owner form.
            this.Show(null, location, peekLocation);
        }

        /// <summary>
        /// Displays the control relative to the specified owner control.
        /// </summary>
        /// <param name="owner">The control that will display this control's dropped down UI.</param>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        public void Show(Control owner, PeekLocation peekLocation = PeekLocation.Default)
        {
            // Point.Empty becomes Rectangle.Empty, so the owner's own bounds act as the exclusion
            // area.
            this.Show(owner, Point.Empty, peekLocation);
        }

        /// <summary>
        /// Displays the control relative to the specified owner element.
        /// </summary>
        /// <param name="owningElement">The element that is displaying this control's the dropped down UI.</param>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        /// <remarks>
        /// <para class="note"><b>Note:</b> the bounds of the owning element are used as an exclusion rect.</para>
        /// </remarks>
        public void Show(UIElement owningElement, PeekLocation peekLocation = PeekLocation.Default)
        {
            // A null element falls back to showing at the mouse position with the Default
            // location.
            if (null == owningElement)
            {
                this.Show(PeekLocation.Default);
                return;
            }
            Control control = owningElement.Control;

            // An element that is not hosted in a control shows nothing and raises no events.
            if (null == control)
                return;

            // DrawingRect is in the control's client coordinates and is converted to the screen
            // coordinates used for placement.
            Rectangle rect = control.RectangleToScreen(owningElement.DrawingRect);

            this.Show(control, rect, peekLocation);
        }

        /// <summary>
        /// Displays the control relative to the specified owner control and <see cref="Point"/>.
        /// </summary>
        /// <param name="owner">The control that will display this control's dropped down UI</param>
        /// <param name="location"><see cref="Point"/> specifying a location to be used as the exclusion rect.</param>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        /// <remarks>
        /// <para class="note"><b>Note:</b> the specified location will be used to as an exclusion rect between the owner control and the dropped down UI of this control.</para>
        /// </remarks>
        public void Show(Control owner, Point location, PeekLocation peekLocation = PeekLocation.Default)
        {
            // A point becomes a 1 by 1 rectangle, so (100, 50) becomes (100, 50, 1, 1). Point (0,
            // 0) counts as empty and falls back to the source control's bounds.
            this.Show(owner, location.IsEmpty ? Rectangle.Empty : new Rectangle(location, new Size(1, 1)), peekLocation);
        }

        /// <summary>
        /// Displays the control relative to the specified owner control and <see cref="Rectangle"/>.
        /// </summary>
        /// <param name="owner">The control that will display this control's dropped down UI.</param>
        /// <param name="exclusionRect"><see cref="Rectangle"/> specifying a rectangle to be used as an exclusion area.</param>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        public void Show(Control owner, Rectangle exclusionRect, PeekLocation peekLocation = PeekLocation.Default)
        {
            // The owner is used as both the drop-down owner and the source control, so
            // ExclusionRect can fall back to its bounds.
            PopupInfo info = new PopupInfo(owner);
            info.ExclusionRect = exclusionRect;
            info.SourceControl = owner;

            this.Show(info, peekLocation);
        }

        /// <summary>
        /// Displays the control using the specified <see cref="PopupInfo"/> for peak location and sizing.
        /// </summary>
        /// <param name="info">The <see cref="PopupInfo"/> containing the location and size information.</param>
        /// <param name="peekLocation">Determines where the control is positioned in relation to the exclusion rect.</param>
        public void Show(PopupInfo info, PeekLocation peekLocation)
        {
            // A visible popup is closed first, so its Closed event fires before the next Opening.
            if (this.IsDisplayed)
                this.Close();

            // Fire the Opening event to allow the display to be cancelled.
            CancelEventArgs e = new CancelEventArgs();
            this.OnOpening(e);

            if (e.Cancel)
                return;

            // This check comes after Opening, so Opening handlers run even when a null info or
            // missing content then prevents the display, and no Opened or Closed follows.
            if (null == info || null == this.content)
                return;

            Control owner = info.Owner;

            // Without an owner, a topmost form placed far off-screen is shown and activated to act
            // as the drop-down owner; it is remembered so that close-up can close it.
            if (owner == null)
            {
                Form form = this.CreateNullOwnerForm();
                owner = form;

                this.nullOwnerForm = form;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(-10000, -10000);
                form.TopMost = true;
                form.Show();
                form.Activate();

            }

            this.popupOwner = owner;
            this.sourceControl = info.SourceControl;
            this.exclusionRect = info.ExclusionRect;
            // Per-call state is stored before ShowPeek, because the peek control reads it through
            // the IPeekOwner members while it lays itself out.
            this.peekLocationShowProvided = peekLocation;

            this.PeekControl.ShowPeek(this);

            // The popup counts as displayed only when the drop-down manager reports that the owner
            // is dropped down; only then is the content registered and Opened raised.
            this.isDisplayed = DropDownManager.IsDroppedDown(this.popupOwner);

            if (this.isDisplayed)
            {
                AddToDropDownList(this, content);

                this.OnOpened(EventArgs.Empty);
            }
        }

        #region ToolWindow
        /// <summary>
        /// The form used as owner when Show gets none.
        /// </summary>
        private class ToolWindow : System.Windows.Forms.Form
        {
            /// <summary>
            /// The extended window style that marks a window as a tool window, which keeps it off
            /// the taskbar.
            /// </summary>
            private const int WS_EX_TOOLWINDOW = 0x80;

            // This allows us to prevent the background from becoming disabled
            // when the mouse is over this form. The form is created by us when the owner control is null.
            // Do not remove it accidentally or you'll see the inactive background color.
            // 
            protected override System.Windows.Forms.CreateParams CreateParams
            {
                get
                {
                    System.Windows.Forms.CreateParams createParams = base.CreateParams;

                    createParams.ExStyle |= WS_EX_TOOLWINDOW;
                    return createParams;
                }
            }	
        }
        #endregion ToolWindow
        /// <summary>
        /// Connects the popup to application styling: it supplies the component name, the role
        /// names and a synchronizing object, and it repaints the popup when the style changes.
        /// </summary>
        private class UltraPeekPopupComponentRole : ComponentRole
        {
            internal UltraPeekPopupComponentRole(UltraPeekPopup ultraPeekPopup) : base(ultraPeekPopup, StyleUtils.GetComponentName(StyleUtils.ComponentType.UltraPeekPopup))
            {

            }

            internal Infragistics.Win.Misc.UltraPeekPopup PeekPopup
            {
                get { return (Infragistics.Win.Misc.UltraPeekPopup)this.Component; }
            }

            protected override ISynchronizeInvoke SynchronizingObject
            {
                // Uses the Content control for invoking work on the UI thread; this is null when
                // no content is set.
                get { return this.PeekPopup.Content; }
            }

            protected override void OnStyleChanged()
            {
                // A style change only needs a repaint; InvalidateControls does nothing until the
                // peek control has a handle.
                this.PeekPopup.InvalidateControls();
            }

            /// <summary>
            /// Returns collection of role names associated with this component
            /// </summary>
            protected override string[] GetRoleNames()
            {
                // The role-name array is computed once per role instance and reused on every later
                // call.
                if (this.cachedRoleNames == null)
                {
                    this.cachedRoleNames = StyleUtils.GetSortedRoleNamesForCaching();
                }

                return this.cachedRoleNames;
            }

            private string[] cachedRoleNames = null;
        }
    }
}
