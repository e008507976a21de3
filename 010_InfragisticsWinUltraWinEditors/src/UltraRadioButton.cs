using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;

using Infragistics.Win.UltraWinEditors;
using Infragistics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Represents a WinForm UltraRadioButton control, a control which allows a user to select between two mutually exclusive states.
	/// </summary>
	[ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraRadioButton.png")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[Designer("Infragistics.Win.UltraWinEditors.UltraRadioButtonDesigner, " + Infragistics.Shared.AssemblyRef.DesignAssemblyRef, typeof(IDesigner))]
	[DefaultEvent("CheckedChanged")]
	[DefaultProperty("Checked")]
	[LocalizedDescription("LD_UltraRadioButton")]
	[UltraLicense("UltraRadioButton")]
	public class UltraRadioButton : UltraToggleEditorBase, 
		IProvidesEmbeddableEditor,
		IUltraLicensedComponent,
		System.ComponentModel.ISupportInitialize
	{
		private const bool defaultThreeState = false;		
        private bool firstFocus = true;

		private UltraRadioButtonGroupManager groupManager;

		#region Base class overrides

		#region ControlUIElement

		/// <summary>
		/// An object that contains all of the <see cref="UIElement"/> objects for this control
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get 
			{
				// create the root container the first time we're asked for it
				if ( null == this.mainElement )
					this.mainElement = new UltraRadioButtonControlUIElement( this );

				return this.mainElement;
			}
		}

		#endregion ControlUIElement

		#region CreateAccessibilityInstance

		/// <summary>
		/// Returns the accessability object for this instance
		/// </summary>
		/// <returns>Instance of AccessibleObject</returns>
		protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance( )
		{
			return new UltraRadioButtonEditorAccessibleObject(this);
		}

		#endregion CreateAccessibilityInstance

		#region CreateEditor

		/// <summary>
		/// Abstract method that must be implemented by derived types to create an object that inherits form the ToggleEditorBase class.
		/// </summary>
		/// <returns>A new <see cref="RadioButtonEditor"/>.</returns>
		internal override ToggleEditorBase CreateEditor()
		{
			return new RadioButtonEditor();
		}

		#endregion

		#region CreateEditorOwner

		internal override UltraToggleEditorOwnerInfoBase CreateEditorOwner()
		{
			return new UltraRadioButtonEditorOwnerInfo(this);
		}

		#endregion CreateEditorOwner

		#region CreateComponentRole

		/// <summary>
		/// Creates the appropriate <see cref="ComponentRole"/>.
		/// </summary>
		protected override ComponentRole CreateComponentRole()
		{
			return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraRadioButton);
		}
		#endregion // CreateComponentRole

		#region GlyphInfo

		/// <summary>
		/// A GlyphInfo object containing information about the <see cref="UltraRadioButton"/>'s unchecked and checked images as well as any customization info about how that image should be displayed.  
		/// Here you can specify your own bitmap and how it is rendered into the control and it's states.
		/// </summary>
		[Editor("Infragistics.Win.SupportDialogs.Glyphs.Design.RadioButtonGlyphInfoUITypeEditor, " + AssemblyRef.SupportedDialogsAssemblyRef, typeof(UITypeEditor))]
		[LocalizedCategory("LC_Appearance")]
		
		[LocalizedDescription("LD_UltraRadioButtonEditor_P_GlyphInfo")]
		public override GlyphInfoBase GlyphInfo
		{
			get
			{
				return base.GlyphInfo;
			}
			set
			{
				base.GlyphInfo = value;
			}
		}

		#region GlyphInfoResolved

		/// <summary>
		/// Returns the resolved <see cref="GlyphInfoBase"/> instance to use for the <see cref="UltraRadioButton"/>.
		/// </summary>
		internal override GlyphInfoBase GlyphInfoResolved
		{
			get
			{
				object val;

				// The resolved glyph is cached through StyleUtils; when neither the style nor the
				// control supplies one, it falls back to the built-in glyph for the resolved glyph
				// style. A null is returned for glyph styles other than these two.
				if (!StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.RadioButtonGlyphInfo, out val))
					val = StyleUtils.CachePropertyValue(this, StyleUtils.CachedProperty.RadioButtonGlyphInfo, this.GlyphInfo, null, null);

				if (null == val)
				{
					GlyphStyle glyphStyle = this.GlyphStyleResolved;

					switch (glyphStyle)
					{
						case GlyphStyle.Standard:
							val = UIElementDrawParams.StandardRadioButtonGlyphInfo;
							break;
						case GlyphStyle.Office2007:
							val = UIElementDrawParams.Office2007RadioButtonGlyphInfo;
							break;
					}
				}

				return (GlyphInfoBase)val;
			}
		}

		#endregion // GlyphInfoResolved

		#endregion GlyphInfo

		#region OnEnter

		/// <summary>
		/// Informs this control that it has entered, which causes this control to get focus.
		/// </summary>
		/// <param name="e"><see cref="System.EventArgs"/> Instance</param>
		protected override void OnEnter(EventArgs e)
		{
			const int VK_TAB = 0x09;

			// Focus that arrives through a mouse click is left alone here; the click itself
			// changes the check state.
			if (System.Windows.Forms.Control.MouseButtons == MouseButtons.None)
			{
				// GetKeyStateApi returns a negative value while the key is held down, so a
				// non-negative result means Tab was not the key that moved focus here.
				if (NativeWindowMethods.GetKeyStateApi(VK_TAB) >= 0)
				{
					// Entering by mouse-free focus change without Tab (for example an arrow key or
					// a mnemonic) checks this button, but only if the validation handler leaves
					// the proposed Checked state in place.
					ValidateCheckStateEventArgs valEvent = new ValidateCheckStateEventArgs(CheckState.Checked);
					this.CheckEditor_ValidateCheckState(this, valEvent);

					if (CheckState.Checked == valEvent.NewCheckState)
					{
						this.Checked = true;
					}
				}
				else
				{
					// When tabbing in, the check state is not changed; only the tab stops are
					// rebuilt so that the checked button in the group keeps the stop, and this
					// button keeps one so focus can land on it.
					SynchronizeRadioButtons(true);
					this.TabStop = true;
				}
			}

			base.OnEnter(e);
		}

		#endregion // OnEnter

		#region AllowAllUpResolved
		/// <summary>
		/// Determines if a <see cref="UltraRadioButton"/>'s <see cref="UltraRadioButtonGroupManager"/>'s <see cref="UltraRadioButtonGroupManager.AllowAllUp"/> is set to <tt>true</tt>.
		/// </summary>
		internal bool AllowAllUpResolved
		{
			get
			{
				UltraRadioButtonGroupManager radioButtonGroupManager = this.GroupManager;
				return radioButtonGroupManager != null && radioButtonGroupManager.AllowAllUp;
			}
		}
		#endregion AllowAllUpResolved

		#endregion // Base class overrides

		#region Properties

		internal RadioButtonEditor RadioButtonEditor
		{
			get
			{
				return (RadioButtonEditor)ToggleEditor;
			}
		}

		#region New Public

		#region CheckState

		/// <summary>
		/// Gets or sets the check state of the object to <see cref="System.Windows.Forms.CheckState.Unchecked"/>or <see cref="System.Windows.Forms.CheckState.Checked"/>. <b>Note:</b> This property is hidden in the designer but available at runtime. This property replaces the <see cref="System.Windows.Forms.CheckBox.ThreeState"/> property.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
        public new CheckState CheckState
		{
			get
			{
				return base.CheckState;
			}

			set
			{
				base.CheckState = value;
			}
		}

		#endregion // CheckState

		#region GroupManager

		/// <summary>
		/// Returns/sets the <see cref="UltraRadioButtonGroupManager"/> that is used to manage the collection of <see cref="UltraRadioButton"/> isntances which are within a group.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraRadioButton_P_GroupManager")]
		[TypeConverter(typeof(UltraRadioButtonGroupManagerConverter))]
		public UltraRadioButtonGroupManager GroupManager
		{
			get { return this.groupManager; }
			set
			{
				if (this.groupManager == value)
					return;

				// The old manager is kept so that OnGroupManagerAttach can unhook from it before
				// the new one registers this button.
				UltraRadioButtonGroupManager cachedGroupmanager = this.groupManager;

				this.groupManager = value;

				this.OnGroupManagerAttach(this.groupManager, cachedGroupmanager);
			}
		}

		#region ShouldSerialize

		/// <summary>
		/// Returnst true if the <see cref="GroupManager"/> property is set to a non-null value.
		/// </summary>
		/// <returns>True if the <see cref="GroupManager"/> property is set to a non-null value.</returns>
		protected bool ShouldSerializeGroupManager()
		{
			if (this.groupManager != null)
				return true;

			return false;
		}
		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets <see cref="GroupManager"/> to default value.
		/// </summary>
		public void ResetGroupManager()
		{
			this.GroupManager = null;
		}

		#endregion Reset

		#endregion // GroupManager

		#endregion // New Public

		#endregion // Properties

		#region Methods

		#region New Public

		#region GetAllRadioButtonsInGroup

		/// <summary>
		/// Returns all of the <see cref="UltraRadioButton"/> instances that are in this group.
		/// </summary>
		/// <returns>Collection of <see cref="UltraRadioButton"/> instances</returns>
		public System.Collections.Generic.IEnumerable<UltraRadioButton> GetAllRadioButtonsInGroup()
		{
			return this.GetAllRadioButtonsInGroup(false);
		}

		/// <summary>
		/// Returns all of the <see cref="UltraRadioButton"/> instances that are in this group.
		/// </summary>
		/// <param name="excludeThisItem">Determines if the instance for which the group is being retrieved should be excluded from the result.</param>
		/// <returns>Collection of <see cref="UltraRadioButton"/> instances</returns>
		internal System.Collections.Generic.IEnumerable<UltraRadioButton> GetAllRadioButtonsInGroup(bool excludeThisItem)
		{
			System.Collections.Generic.IEnumerable<UltraRadioButton> radioButtons = null;

			if ( this.GroupManager != null)
			{
				UltraRadioButton radioButton = excludeThisItem ? this : null;

				radioButtons = this.GroupManager.GetAllRadioButtonsInGroup(radioButton);
			}
			else
			{
				// Without a manager, the group is every ungrouped UltraRadioButton directly under
				// the same parent; buttons with their own manager belong to that manager instead.
				// A null return means no manager and no parent.
				Control parent = this.Parent;
				if (parent != null)
				{
					System.Collections.Generic.HashSet<UltraRadioButton> buttons = new System.Collections.Generic.HashSet<UltraRadioButton>();

					System.Windows.Forms.Control.ControlCollection controls = parent.Controls;

					for (int i = 0; i < controls.Count; ++i)
					{
						UltraRadioButton r = controls[i] as UltraRadioButton;

						if (r != null)
						{
							if (!excludeThisItem || this != r)
							{
								if (r.GroupManager == null)
								{
									buttons.Add(r);
								}
							}
						}
					}

					radioButtons = buttons;
				}
			}

			return radioButtons;
		}

		#endregion // GetAllRadioButtonsInGroup

		#region GetSelectedUltraRadioButton

		/// <summary>
		/// Returns the currently selected <see cref="UltraRadioButton"/> in the group.
		/// </summary>
		/// <returns>Instance of <see cref="UltraRadioButton"/>.</returns>
		public UltraRadioButton GetSelectedUltraRadioButton()
		{
			// Returns the first checked button found; the set has no defined order, so if more
			// than one is checked the result is arbitrary.
			System.Collections.Generic.IEnumerable<UltraRadioButton> buttons = this.GetAllRadioButtonsInGroup();

			if (buttons != null)
			{
				foreach (UltraRadioButton rb in buttons)
				{
					if (rb.Checked) 
						return rb;
				}
			}

			return null;
		}

		#endregion // GetSelectedUltraRadioButton

		#endregion // New Public

		#region Base class overrides

		#region ResolveAppearance

		/// <summary>
		/// Populates the <see cref="AppearanceData"/> structure with the attributes
		/// of this <see cref="UltraRadioButton"/>.
		/// </summary>
		/// <param name="appearance">Appearance object to be populated.</param>
		/// <param name="requestedProps">Property flags indicating the properties to be resolved.</param>
		/// <param name="checkState">The <see cref="CheckState"/> for which to resolve the appearance.</param>
		public override void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps,
			CheckState checkState)
		{
			// Merge order decides priority: a property set by an earlier source is removed from
			// requestedProps, so later sources cannot override it. The checked looks come first,
			// then the style before, the control's own Appearance, the manager's Appearance, and
			// the style after.
			if ( requestedProps != AppearancePropFlags.None
				&& CheckState.Checked == checkState 
				&& this.ToggleEditor.HasCheckedAppearance )
			{
				this.ToggleEditor.CheckedAppearance.MergeData( ref appearance, ref requestedProps );
			}

			UltraRadioButtonGroupManager groupManager = this.GroupManager;
			if ( groupManager != null 
				&& requestedProps != AppearancePropFlags.None
				&& CheckState.Checked == checkState 
				&& groupManager.HasCheckedAppearance )
			{
				groupManager.CheckedAppearance.MergeData( ref appearance, ref requestedProps );
			}

			Infragistics.Win.AppStyling.ResolutionOrderInfo order = StyleUtils.GetResolutionOrder(this);

			UIRole role = StyleUtils.GetMainRole(this);

			if (order.UseStyleBefore
				&& null != role )
			{
				role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
			}

			if ( requestedProps != AppearancePropFlags.None && this.HasAppearance && order.UseControlInfo)
				this.Appearance.MergeData(ref appearance, ref requestedProps);

			if ( requestedProps != AppearancePropFlags.None && groupManager != null && groupManager.HasAppearance && order.UseControlInfo)
				groupManager.Appearance.MergeData(ref appearance, ref requestedProps);

			if (order.UseStyleAfter
				&& null != role )
			{
				role.ResolveAppearance(ref appearance, ref requestedProps, RoleState.Normal);
			}

			// TextVAlign defaults to Middle only when it was asked for and no source has set it.
			if ( (requestedProps & AppearancePropFlags.TextVAlign) != 0 &&
				appearance.HasPropertyBeenSet(AppearancePropFlags.TextVAlign) == false )
			{
				appearance.TextVAlign = VAlign.Middle;
				requestedProps = requestedProps & ~AppearancePropFlags.TextVAlign;
			}
		}

		#endregion ResolveAppearance

		#region SynchronizeRadioButtons
		internal override void SynchronizeRadioButtons(bool tabbedInto)
		{
			// The first focus into a set of sibling buttons clears every sibling's tab stop, so
			// that afterwards only the checked button carries one.
			if (this.firstFocus)
				this.WipeTabStops(tabbedInto);

			// Only a checked button is a tab stop, which makes Tab land on the current selection
			// and skip the others.
			this.TabStop = this.Checked;

			if (this.Checked)
			{
				// Checking this button unchecks every other button in its group, which keeps at
				// most one button checked per group.
				System.Collections.Generic.IEnumerable<UltraRadioButton> buttons = this.GetAllRadioButtonsInGroup(true);

				if (buttons != null)
				{
					foreach (UltraRadioButton rb in buttons)
					{
						if (rb.Checked)
							rb.Checked = false;
					}
				}
			}       
		}

		/// <summary>
		/// Clears TabStop on every UltraRadioButton sharing this parent, whether grouped or not;
		/// does nothing when there is no parent.
		/// </summary>
		private void WipeTabStops(bool tabbedInto)
		{
			Control parent = this.Parent;

			if (parent != null)
			{
				Control.ControlCollection col = parent.Controls;

				for (int x = 0; x < col.Count ; ++x)
				{
					UltraRadioButton r = col[x] as UltraRadioButton;

					if ( r != null )
					{
						// A non-Tab entry marks all siblings as already focused, so later entries
						// skip the wipe; a Tab entry leaves the flag set so the next entry wipes
						// again.
						if (!tabbedInto)
							r.firstFocus = false;

						r.TabStop = false;
					}
				}
			}
		}
		#endregion SynchronizeRadioButtons

		#endregion Base class overrides

		#region Private

		private void Dirty(bool uiElements, bool invalidate, bool cachedStyleProperties, bool autoSize)
		{
			if (cachedStyleProperties)
				StyleUtils.DirtyCachedPropertyVals(this);

			// Dirtying the child elements takes the place of a plain Invalidate, because it
			// invalidates when asked to.
			if (uiElements)
				this.SafeDirtyChildElements(invalidate);
			else if (invalidate)
				this.Invalidate();

			if (autoSize)
				this.UpdateSize();
		}

		private void SafeDirtyChildElements(bool invalidate)
		{
			if (this.mainElement != null)
				this.mainElement.DirtyChildElements(invalidate);
		}

		#endregion // Private

		#endregion Methods

		#region Events

		#region GroupManager

		private void OnGroupManagerAttach(UltraRadioButtonGroupManager newGroupManager, UltraRadioButtonGroupManager oldUltraRadioButtonGroupManager)
		{

			// Handlers are removed from the old manager before being added to the new one, so a
			// button never raises events into two managers.
			if (oldUltraRadioButtonGroupManager != null)
			{
				oldUltraRadioButtonGroupManager.Unregister(this);

				oldUltraRadioButtonGroupManager.Disposed -= this.GroupManager_Disposed;
				oldUltraRadioButtonGroupManager.PropertyChanged -= this.GroupManager_PropertyChanged;
			}

			if (newGroupManager != null)
			{
				newGroupManager.Disposed += this.GroupManager_Disposed;
				newGroupManager.PropertyChanged += this.GroupManager_PropertyChanged;

				// Register is called after the handlers are hooked; it also checks whether this
				// button, if already checked, becomes the manager's selection.
				newGroupManager.Register(this);
			}

			this.NotifyPropChange(RadioButtonPropertyIds.GroupManager);
		}

		private void OnSubObjectPropChange(PropChangeInfo propChangeInfo)
		{
			bool bDirtyChildElements = false;
			bool bInvalidate = false;
			bool bDirtyAppearanceCache = false;
			bool bDirtyAutoSize = false;

			UltraRadioButtonGroupManager groupManager = GroupManager;

			// Only changes to the manager's three looks force a full relayout and repaint; any
			// other manager change is passed on without dirtying anything.
			if (groupManager != null && propChangeInfo.Source == this.groupManager)
			{
				Enum enumPropertyId = propChangeInfo.Trigger.PropId as Enum;

				if (enumPropertyId is RadioButtonGroupManagerPropertyIds)
				{
					switch ((RadioButtonGroupManagerPropertyIds)enumPropertyId)
					{
						case RadioButtonGroupManagerPropertyIds.Appearance:
						case RadioButtonGroupManagerPropertyIds.HotTrackingAppearance:
						case RadioButtonGroupManagerPropertyIds.CheckedAppearance:
							{
								bDirtyChildElements = true;
								bInvalidate = true;
								bDirtyAppearanceCache = true;
								bDirtyAutoSize = true;
								break;
							}
					}
				}
			}

			Dirty(bDirtyChildElements, bInvalidate, bDirtyAppearanceCache, bDirtyAutoSize);
			this.NotifyPropChange( propChangeInfo.PropId, propChangeInfo );
		}

		private void GroupManager_Disposed(object sender, System.EventArgs e)
		{
			if ( sender == this.groupManager)
			{
				// The manager is detached before the field is cleared so that Unregister and the
				// handler removal run against the disposed manager.
				this.OnGroupManagerAttach(null, this.groupManager);
				this.groupManager = null;
			}
		}

		private void GroupManager_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
		{
			PropChangeInfo propChangeInfo = new PropChangeInfo(sender, RadioButtonPropertyIds.GroupManager, e.ChangeInfo);
			this.OnSubObjectPropChange( propChangeInfo );
		}

		#endregion // GroupManager

		#endregion // Events

		#region AccessibleObjects

		/// <summary>
		/// Handles accessibilty information about the UltraRadioButton
		/// </summary>
		protected class UltraRadioButtonEditorAccessibleObject: UltraToggleEditorAccessibleObject
		{
			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="ownerControl"><see cref="UltraRadioButton"/></param>
			public UltraRadioButtonEditorAccessibleObject(UltraRadioButton ownerControl)
				: base(ownerControl)
			{
			}

			/// <summary>
			/// Role property of the accessibility object
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					// An AccessibleRole set explicitly on the control takes precedence over the
					// RadioButton role.
					if (Owner.AccessibleRole != AccessibleRole.Default)
					{
						return Owner.AccessibleRole;
					}
					else
					{
						return AccessibleRole.RadioButton;
					}
				}
			}

		}
		#endregion // AccessibleObjects

		#region UltraRadioButtonGroupManagerConverter Class

		/// <summary>
		/// This <b>TypeConverter</b> hides the <b>GroupManager</b> property of an <b>UltraRadioButton</b> object in the Properties window of the Visual Studio .NET-hosted designer.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public class UltraRadioButtonGroupManagerConverter : ComponentConverter
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="UltraRadioButtonGroupManagerConverter"/>.
			/// </summary>
			public UltraRadioButtonGroupManagerConverter() : base(typeof(UltraRadioButtonGroupManager)) {}

			/// <summary>
			/// <b>TypeConverter</b> method that returns a <b>Boolean</b> value indicating whether <b>GetProperties</b> should be called to find the properties of this data type.
			/// </summary>
			/// <param name="context">Describes the context information of a type.</param>
			/// <returns><c>false</c> to hide the <b>GroupManager</b> property in the Properties window of the Visual Studio .NET-hosted designer.</returns>
			public override bool GetPropertiesSupported(System.ComponentModel.ITypeDescriptorContext context)
			{
				// Returning false stops the Properties window from expanding the referenced
				// manager's own properties under GroupManager.
				return false;
			}
		}

		#endregion // UltraRadioButtonGroupManagerConverter Class
	}

}
