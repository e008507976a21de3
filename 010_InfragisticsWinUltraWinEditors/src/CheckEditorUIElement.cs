using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
    #region UltraCheckControlUIElement Class
    /// <summary>
    /// The main UI element of the <see cref="UltraCheckEditor"/> control.
    /// </summary>
    public class UltraCheckControlUIElement : UltraToggleControlUIElementBase
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <b>UltraCheckControlUIElement</b> class.
        /// </summary>
        /// <param name="checkControl">The owning check editor control.</param>
        public UltraCheckControlUIElement( UltraCheckEditor checkControl )
            : base( checkControl )
        {
        }
        #endregion Constructors

        #region UIRole

        /// <summary>
        /// Gets the <see cref="UIRole"/> associated with this element.
        /// </summary>
        public override UIRole UIRole { get { return StyleUtils.GetRole(this.GetComponentRole(), StyleUtils.Role.UltraCheckEditor); } }

        #endregion //UIRole
    }
    #endregion // UltraCheckControlUIElement Class

    #region UltraCheckEditor Class

    ///////////////////////////////////////////////////////////////////////////////////
    // NOTE!! UltraCheckEditor exposes CheckEditor object which implements
    // checking, arranging etc functionality. If any change is needed, it should be
    // done in the CheckEditor object, not in UltraCheckEditor
    ///////////////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// A check box editor control.
    /// </summary>
    /// <remarks>
    /// <p class="body">The <b>UltraCheckEditor</b> can be used either as a stand alone control or in a bound scenario using a <see cref="UltraDataSource"/></p>
    /// <p class="note"><b>Note:</b> Normally the checkbox is square shaped. If a non-square rectangular shape is specified then the checkbox will be fitted inside the rectangle and centered vertically (if any extra room exists).</p>
    /// </remarks>
    [ LicenseProviderAttribute(typeof(UltraLicenseProvider)),
    LocalizedDescription("LD_UltraCheckEditor"),
    DefaultProperty("Checked"),
    DefaultEvent("CheckedChanged"),
    DefaultBindingProperty("CheckedValue"),
    Designer("Infragistics.Win.UltraWinEditors.UltraCheckEditorDesigner, Fensarix.Win.v17.2.Design, Version=17.2.20172.2115, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner)),
    ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraCheckEditor.png"),
    Infragistics.Shared.UltraLicense("UltraCheckEditor")]
    public class UltraCheckEditor : UltraToggleEditorBase, IProvidesEmbeddableEditor
    {
		#region Defaults

		/// <summary>
		/// Used by ResetThreeState; ShouldSerializeThreeState assumes this default is false, since
		/// it serializes only a true value.
		/// </summary>
		private const bool defaultThreeState = false;

		#endregion // Defaults
		
        #region Constructor
        ///<summary>
        /// Constructor
        ///</summary>
        public UltraCheckEditor()
            : base()
        {
        }
        #endregion //Constructor

        #region Base Class Overrides

        #region CreateAccessibilityInstance
        /// <summary>
        /// Returns Accessibility object for this control.
        /// </summary>
        /// <returns>Returns AccessibleObject for this control.</returns>
        protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
        {
            return new UltraCheckEditorAccessibleObject( this );
        }
        #endregion CreateAccessibilityInstance

        #region ControlUIElement
        /// <summary>
        /// Returns the ControlUIElement associated with this control.
        /// Overridden by derived controls.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                // The element is created lazily on first access and reused afterwards, so every
                // caller shares one main element.
                if ( null == this.mainElement )
                    this.mainElement = new UltraCheckControlUIElement( this );
                return this.mainElement;
            }
        }
        #endregion //ControlUIElement

        #region CreateEditor
        internal override ToggleEditorBase CreateEditor()
        {
            return new CheckEditor();
        }
        #endregion //CreateEditor

        #region CreateEditorOwner
        internal override UltraToggleEditorOwnerInfoBase CreateEditorOwner()
        {
            return new CheckControlOwnerInfo( this );
        }
        #endregion //CreateEditorOwner

		#region CreateComponentRole

		/// <summary>
		/// Creates the component role.
		/// </summary>
		/// <returns>The component role of this control.</returns>
		/// <remarks>
		/// <para class="body">The method creates a new instance of the <see cref="Infragistics.Win.AppStyling.ComponentRole"/> class. </para>
		/// <para class="body">Override this method to create a <see cref="Infragistics.Win.AppStyling.ComponentRole"/> that implements custom logic to resolve the state of the component and chain elements.</para>		
		/// </remarks>
		protected override ComponentRole CreateComponentRole()
		{
			return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraCheckEditor);
		}

		#endregion //CreateComponentRole

		#region GlyphInfoResolved
		internal override GlyphInfoBase GlyphInfoResolved
		{
			get
			{
				GlyphInfoBase glyphInfo;

				object oCachedVal;
				// The cached value is tried first; on a miss, the control's own GlyphInfo is
				// stored in the cache and that stored value is used.
				if ( StyleUtils.GetCachedPropertyVal( this, StyleUtils.CachedProperty.CheckBoxGlyphInfo, out oCachedVal ) == false )
					oCachedVal = StyleUtils.CachePropertyValue( this, StyleUtils.CachedProperty.CheckBoxGlyphInfo, this.GlyphInfo, null, null );

				glyphInfo = oCachedVal as GlyphInfoBase;

				// With no explicit or cached glyph info, the built-in set matching the resolved
				// glyph style is used. A style other than Office2007 or Standard leaves the result
				// null.
				if ( glyphInfo == null )
				{
					switch (this.GlyphStyleResolved)
					{
						case GlyphStyle.Office2007:
						{
							glyphInfo = UIElementDrawParams.Office2007CheckBoxGlyphInfo;
							break;
						}
						case GlyphStyle.Standard:
						{
							glyphInfo = UIElementDrawParams.StandardCheckBoxGlyphInfo;
							break;
						}
					}
				}
				return glyphInfo;
			}
		}
		#endregion //GlyphInfoResolved

        #endregion Base Class Overrides
        
        #region IndeterminateAppearance

        #region Private Members

        internal CheckEditor CheckEditor
        {
            // Null if the toggle editor is not a CheckEditor; ThreeState and
            // SynchronizeEditorProperties dereference this without a check.
            get { return this.ToggleEditor as CheckEditor; }
        }

        #endregion //Private Members

        #region IndeterminateAppearance Properties

        /// <summary>
        /// Returns or sets an object that defines the appearance of editor when "Checked" property is in indeterminate state.
        /// </summary>
        /// <remarks>
        /// <para class="body">UI elements bound to IndeterminateAppearance object of this type will reflect the appearance setting provided by this object and any
        /// changes made to this object or its properties will be reflected in the UI using these settings. </para>
        /// <para class="body">This value is only used when the <see cref="UltraToggleEditorBase.CheckState"/> is Indeterminate or when <see cref="UltraCheckEditor.ThreeState"/> is True.</para>
        /// <para class="body">This appearance object does not support Themes.</para>
        /// </remarks>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraCheckEditor_P_IndeterminateAppearance")
        ]
        public AppearanceBase IndeterminateAppearance
        {
            get
            {
                return this.ToggleEditor.IndeterminateAppearance;
            }
            set 
            {
                // Assigning the instance already held, or null when none exists, returns early so
                // no property change notification is raised.
                if (this.HasIndeterminateAppearance && value == this.IndeterminateAppearance ||
                    !this.HasIndeterminateAppearance && value == null) 
                    return;

                this.ToggleEditor.IndeterminateAppearance = value;
                // The notification comes after the editor has taken the new value, so listeners
                // read the updated appearance.
                this.NotifyPropChange(PropertyID.IndeterminateAppearance);
            }
        }

        /// <summary>
        /// Returns true if the IndeterminateAppearance property is not null.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property can be used during run time to make sure that IndeterminateAppearance handle is present.</para>
        /// </remarks>
        [
        EditorBrowsable(EditorBrowsableState.Advanced),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)
        ]
        public bool HasIndeterminateAppearance
        {
            get
            {
                return this.ToggleEditor.HasIndeterminateAppearance;
            }
        }

        /// <summary>
        /// Used during run time to reset IndeterminateAppearance property to its default state. (null)
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetIndeterminateAppearance()
        {
            // Nothing is reset and no notification is raised when no appearance object exists.
            if (this.HasIndeterminateAppearance)
            {
                this.ToggleEditor.ResetIndeterminateAppearance();
                this.NotifyPropChange(PropertyID.IndeterminateAppearance);
            }
        }

        /// <summary>
        /// Check the property needs to be serialized. This method is called by VS designer.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeIndeterminateAppearance()
        {
            return this.ToggleEditor.ShouldSerializeIndeterminateAppearance();
        }
        #endregion //IndeterminateAppearance Properties
        #endregion // IndeterminateAppearance

        #region ThreeState properties

        /// <summary>
        /// Indicates whether a Checked property is just indeterminate or indeterminate as well as checked or unchecked.
        /// </summary>
        [
        LocalizedDescription("LD_UltraCheckEditor_P_ThreeState"),
        LocalizedCategory("LC_Appearance"),
        Bindable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        RefreshProperties( RefreshProperties.All )
        ]
        public bool ThreeState
        {
            get
            {
                return this.CheckEditor.ThreeState;
            }
            set
            {
                // Setting the current value again does nothing, which avoids a needless re-sync
                // and repaint.
                if ( this.ThreeState != value ) 
                {
                    this.CheckEditor.ThreeState = value;
                    
                    // The value is copied to the embeddable editor before child elements are
                    // dirtied, so the redraw uses the new setting.
                    this.SynchronizeEditorProperties();
					this.ControlUIElement.DirtyChildElements( true );
                    this.NotifyPropChange( PropertyID.ThreeState );
                }
            }
        }

        /// <summary>
        /// Used by designer to determine whether the ThreeState property has changed.
        /// </summary>
        /// <returns>True if the ThreeState property is set.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeThreeState()
        {
            // Because the default is false, serializing only when true is the same as serializing
            // only when non-default.
            return this.ThreeState;
        }

        /// <summary>
        /// Resets the ThreeState property to false.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetThreeState()
        {
            this.ThreeState = defaultThreeState;   
        }
        #endregion //ThreeState properties

        #region Base Interface Implementation

        internal override void DoCheck()
        {
            // Click cycle: Unchecked goes to Checked, Indeterminate goes to Unchecked, and Checked
            // goes to Indeterminate with ThreeState or to Unchecked without it. Any other value
            // falls to the default branch.
            switch (this.CheckState)
            {
                case CheckState.Unchecked:
                    this.CheckState = CheckState.Checked;
                    break;
                case CheckState.Indeterminate:
                    this.CheckState = CheckState.Unchecked;
                    break;
                default:
                    this.CheckState = this.ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                    break;
            }
        }

        internal override void SynchronizeEditorProperties()
        {
			// Editor can be a different object from ToggleEditor; the ThreeState of ToggleEditor
			// is copied onto it. If it is not a CheckEditor, the base sync is skipped too.
			CheckEditor checkEditor = this.Editor as CheckEditor;
			if (checkEditor == null)
				return;

			checkEditor.ThreeState = this.CheckEditor.ThreeState;
			base.SynchronizeEditorProperties();
        }

        /// <summary>
        /// Reverses the DoCheck cycle when ThreeState is on. For example, from Checked, DoCheck
        /// moves to Indeterminate, so the previous state of Unchecked is reported as Checked.
        /// </summary>
        internal override CheckState UIAGetPreviousCheckState()
        {
            // Without ThreeState there are only two states, so the base handles the reverse step.
            if (!this.ThreeState)
                return base.UIAGetPreviousCheckState();

            switch (this.CheckState)
            {
                case CheckState.Checked:
                    return CheckState.Indeterminate;
                case CheckState.Unchecked:
                    return CheckState.Checked;
                default:
                    return CheckState.Unchecked;
            }
        }

        #endregion //Base Interface Implementation

        #region Nested Classes

        #region UltraCheckEditorAccessibleObject

        /// <summary>
        /// Class implements AccessibleObject for UltraCheckEditor control.
        /// Provides functionality required for consistent work with accessibility clients.
        /// </summary>
        /// <seealso cref="UltraCheckEditor"/>
        /// <seealso cref="UltraToggleEditorBase.UltraToggleEditorAccessibleObject"/>
        protected class UltraCheckEditorAccessibleObject : UltraToggleEditorAccessibleObject
        {
            #region Constructor
            /// <summary>
            /// Initializes new instance of UltraCheckEditorAccessibleObject class.
            /// </summary>
            /// <param name="ownerControl">AccessibleObject owner</param>
            public UltraCheckEditorAccessibleObject( UltraCheckEditor ownerControl )
                : base( ownerControl )
            {
            }
            #endregion // Constructor
            #region Role
            /// <summary>
            /// Gets the role of the AccessibleObject (read-only)
            /// </summary>
            /// <returns>Role of the accessibleObject.</returns>
            public override AccessibleRole Role
            {
                get
                {
                    // An AccessibleRole set explicitly on the control takes precedence; only
                    // Default falls back to CheckButton.
                    AccessibleRole role = Owner.AccessibleRole;
                    if ( role != AccessibleRole.Default )
                        return role;

                    return AccessibleRole.CheckButton;
                }
            }
            #endregion // Role
        }
        #endregion // UltraCheckEditorAccessibleObject

        #region UltraCheckEditorUIAutomationStub class
        /// <summary>
        /// UIStub object for the UltraCheckEditor control.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// <b>Version:</b> 7.2
        /// </para>
        /// <para class="body">
        /// This object is the .NET counterpart to the <see cref="UltraCheckEditorUIAutomationPeer"/> class.  
        /// </para>
        /// </remarks>
        /// <seealso cref="UltraCheckEditorUIAutomationPeer"/>
        /// <seealso cref="UltraCheckEditor"/>
        internal class UltraCheckEditorUIAutomationStub : UltraToggleEditorUIAutomationStub
        {
            #region Constructor
            /// <summary>
            /// Default constructor.
            /// </summary>
            /// <param name="ultraCheckEditor">The UltraCheckEditor whose peer this object is to support.</param>
            /// <param name="editor">The UltraCheckEditor owner's editor.</param>
            /// <param name="editorOwner">The UltraCheckEditor owner object for the editor element.</param>
            internal UltraCheckEditorUIAutomationStub(UltraCheckEditor ultraCheckEditor, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase editorOwner)
                : base(ultraCheckEditor, editor, editorOwner)
            {
            }
            #endregion //Constructor

            #region Private Properties

            private UltraCheckEditor UltraCheckEditor
            {
                get
                {
                    return this.UltraToggleEditorBase as UltraCheckEditor;
                }
            }

            #endregion //Private Properties
        }
        #endregion //UltraCheckEditorUIAutomationStub class

        #endregion // Nested Classes
    }
    #endregion //UltraCheckEditor Class

    #region CheckControlOwnerInfo Class

    /// <summary>
    /// Defines an interface for the owner of an <b>Infragistics.Win.CheckEditor</b> embeddable editor which has a single ueElement for displaying Text. Use this interface when you want to customize the behavior of the CheckEditor, but allow the CheckEditor to use its default UI.
    /// <p class="body">The <see cref="CheckEditor"/> is an <see cref="Infragistics.Win.EmbeddableEditorBase"/> object that defines the behavior of an editor control that 
    /// renders a checkbox as specified by a set of GlyphInfo objects: <see cref="Infragistics.Win.UltraWinEditors.UltraCheckEditor.CheckedGlyph"/> <b>, </b> 
    /// <see cref="Infragistics.Win.UltraWinEditors.UltraCheckEditor.UncheckedGlyph"/> and <see cref="Infragistics.Win.UltraWinEditors.UltraCheckEditor.IndeterminateGlyph"/>. They contain definitions of the glyph according to check state.</p>
    /// <p class="body">Use an instance of the <b>CheckControlOwnerInfo</b> class to create the owner of a <see cref="CheckEditor"/> object and use the <b>CheckControlOwnerInfo</b>'s constructor to pass in a reference to the Editor's <see cref="IProvidesEmbeddableEditor"/> instance.  This allows the <b>CheckEditor</b> access to needed properties and methods on its owner object.</p>
    /// <p class="body">Normally when you want to customize the behavior of an Editor, the IProvidesEmbeddableEditor' methods need to be overridden on the owner level. The idea is to inherit from this Class and override the methods, and call the base class method to do the Editor's desired behavior before/after running any custom code.</p>
    /// <p class="body">When an EmbeddableEditor's method is called, it has an <i>ownerContext</i> passed to it. For in-grid scenarios, this is the current <b>CellUIElement</b>, otherwise it is the <b>ControlUIElement</b>. Your control should store the owner context in the UIElement for later use in the IProvidesEmbeddableEditor' methods, this reference allow your control to access specific owner context and ultimatly the control's properties.</p>
    /// </summary>
    /// <seealso cref="CheckEditor"/>
    public class CheckControlOwnerInfo : UltraToggleEditorOwnerInfoBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <b>CheckControlOwnerInfo</b> and sets the <see cref="Infragistics.Win.EmbeddableEditorOwnerBase.Editor"/> to the specified value.
        /// </summary>
        /// <param name="checkEditor">The IProvidesEmbeddableEditor instance that this editor owner supports.</param>
        public CheckControlOwnerInfo(UltraCheckEditor checkEditor)
            : base(checkEditor)
        {
        }
        #endregion Constructor

        #region Base Class Overrides

        #region ResolveAppearance
        /// <summary>
        /// Base class implementation to resolve the appearance of one of the display areas of the editor embeddable object.
        /// </summary>
        /// <param name="ownerContext">An opaque object that was passed as a paramter to a property, method or event of the Embeddable Editor.</param>
        /// <param name="appearance">A reference to the <see cref="AppearanceData"/> structure that should be populated with the resolved appearance.</param>
        /// <param name="requestedProps">A collection of flags that can be set to indicate which properties of the <i>appearance</i> are being requested.</param>
        /// <param name="area">Determines the area of the check editor for which an appearance is being requested. In the base class this parameter is ignored and the appearance is requested for the text display area only. Derived classes can override this method to provide more granular control over the appearance of the embeddable editor.</param>
        /// <param name="hotTracking">A boolean indicating whether the editor is being hot tracked. When an editor is being hot tracked, the glyph appearance will be that of the next logical cell state as apposed to the current state of the editor.</param>
        /// <param name="customArea">Category that the area falls under. Null for the default cell areas.</param>
        /// <returns>False if the Editor should not continue resolving appearance properties, this will prevent the base resolve call, intended to be used when all properties were resolved on owner level. </returns>
        /// <remarks>
        /// <p class="body">The <i>area</i> parameter identifies the display area for which we are requesting an appearance to be returned. It is an enum value that determine which part of the Editor the appearance is to be applied.</p>
		/// <p class="note">If the <i>area</i> parameter is Custom then the <i>customArea</i> parameter must be non-null and should contain a string representation of an Enum value which will be used to subcategorize the area.</p>
        /// </remarks>
        public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
        {
            // Hot-tracking appearance is merged first, so its values win for any properties it
            // sets; later resolution fills in only what is still requested.
            if ( hotTracking != false && this.ToggleEditorBaseControl.HasHotTrackingAppearance != false )
                this.ToggleEditorBaseControl.HotTrackingAppearance.MergeData( ref appearance, ref requestedProps );

            switch (area)
            {
                case EmbeddableEditorArea.Custom:
                    // customArea must hold the exact name of a CheckState member. Enum.Parse
                    // throws ArgumentNullException for null and ArgumentException for any other
                    // text, and the error is not caught here.
                    CheckState cs = (CheckState)Enum.Parse(typeof(CheckState), customArea);
                    // Resolves the appearance for the parsed state rather than the current one,
                    // for example so a Checked glyph can be drawn while the control is Unchecked.
                    this.ToggleEditorBaseControl.ResolveAppearance(ref appearance, ref requestedProps, cs);
                    break;
                default:
                {
                    this.ToggleEditorBaseControl.ResolveAppearance(ref appearance, ref requestedProps);
                    break;
                }
            }
            // Always true, so the editor always goes on to its own resolution after the owner's.
            return true;
        }
        #endregion ResolveAppearance

        #endregion Base Class Overrides
    }
    #endregion //CheckControlOwnerInfo Class
}
