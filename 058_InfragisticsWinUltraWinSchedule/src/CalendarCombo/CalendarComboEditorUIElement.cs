using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 0219

using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	/// UIElement that encapsulates the a <see cref="UltraCalendarCombo"/> contained by a <see cref="CalendarComboEditor"/>.
	/// </summary>
	public class CalendarComboEditorUIElement : EmbeddableUIElementBase, ISupportsActiveBorders
	{
		// SSP 4/14/06 BR11305 - Optimizations
		// 
		private bool inPositionChildElements = false;

		/// <summary>
		/// Constructor
		/// </summary>
		public CalendarComboEditorUIElement( 
			UIElement parentElement,
			EmbeddableEditorOwnerBase owner, 
			EmbeddableEditorBase editor, 
			object ownerContext, 
			bool includeEditElements, 
			bool reserveSpaceForEditElements, 
			bool drawOuterBorders, 
			bool isToolTip )
			: base( parentElement, owner, editor, ownerContext,
					  includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip )
		{
		}

		/// <summary>
		/// Overriden. Creates elements that are children of this element. 
		/// </summary>
		protected override void PositionChildElements( )
		{
			// SSP 4/14/06 BR11305 - Optimizations
			// Added try block.
			// 
			try
			{
				// Raised for the whole layout pass so OnBeforeDraw does not dirty the child
				// elements while they are being rebuilt; the finally block clears it even if
				// layout throws.
				this.inPositionChildElements = true;

				// SSP 1/25/06 BR08839
				// Clear the child elements.
				//
				this.ChildElements.Clear( );

				// Children are laid out inside the borders; this rect shrinks from the right as
				// buttons are placed and what is left goes to the edit box.
				Rectangle rect = this.RectInsideBorders;

				EmbeddableElementDisplayStyle displayStyle = this.Owner.GetDisplayStyle( this.OwnerContext );

				// With edit elements the drop button sits at the far right edge, the spin buttons
				// to its left, and the text box takes the remainder.
				if ( this.IncludeEditElements )
				{
					// The drop button element
					CalendarDropDownButtonUIElement dropButtonElement = this.DropDownButtonElement;

					// SSP 2/14/06 BR09865 - CalendarCombo
					// Rewrote DropDownButtonUIElement.PositionChildElements() to use user-specified
					// button width properties and which is in line with what we did in editors.
					//
					int buttonWidth = EditorWithTextBaseDropDownButtonUIElement.GetButtonWidth( displayStyle, this );

					// Example: a 100 px wide inner rect with a 17 px button puts the button at x =
					// 83, and the edit area drops to 83 px.
					Point buttonLocation = new Point( rect.Right - buttonWidth, rect.Top );
					dropButtonElement.Rect = new Rectangle( buttonLocation, new Size( buttonWidth, rect.Height ) );

					// Shrink the rect before any spin buttons are placed so they are measured from
					// the drop button's left edge.
					rect.Width -= buttonWidth;

					// Read-only disables only the spin buttons below, not the drop button, so the
					// calendar can still be opened for viewing.
					bool readOnly = this.Owner.IsReadOnly( this.OwnerContext );
					bool disabled = ! this.Owner.IsEnabled( this.OwnerContext );

					// SSP 3/8/06 BR10555
					// Fixed enable/disable logic.
					// 
					dropButtonElement.Enabled = ! disabled;

					// ChildElements was cleared at the top, so each pass adds the cached elements
					// back in this order.
					this.ChildElements.Add( dropButtonElement );

					// Spin buttons
					//
					if ( this.CalendarComboEditor.CalendarComboControl.SpinButtonsVisible )
					{
						// Reuses the lazily created spin element so its state survives across
						// layout passes.
						SpinButtonUIElement spinUIElement = this.SpinElement;

						// SSP 2/14/06 BR09865 - CalendarCombo
						// Rewrote DropDownButtonUIElement.PositionChildElements() to use user-specified
						// button width properties and which is in line with what we did in editors.
						//
						int spinButtonWidth = this.AreTouchMetricsEnabled ? 2 * buttonWidth : buttonWidth;

						// Moving the shared location left places the spin buttons flush against
						// the drop button; with touch metrics they are twice the button width.
						buttonLocation.Offset( -spinButtonWidth, 0 );
						// Uses the drop button's height so both buttons line up vertically.
						spinUIElement.Rect = new Rectangle( buttonLocation.X, buttonLocation.Y, spinButtonWidth, dropButtonElement.Rect.Size.Height );

						// Example: a 17 px drop button plus 17 px spin buttons leave 100 - 34 = 66
						// px for the edit box.
						rect.Width -= spinButtonWidth;

						// SSP 3/8/06 BR10555
						// Fixed enable/disable logic.
						// 
						spinUIElement.Enabled = ! readOnly && ! disabled;

						// SSP 3/14/06 BR10820
						// Initialize the spin button element with the spin interval properties from the
						// editor.
						//
						CalendarComboEditor editor = this.CalendarComboEditor;
						// Spin timing comes from the editor's settings on every pass, so changes
						// to them apply at the next layout.
						SpinButtonIntervalSettings spinSettings = editor.SpinButtonIntervalSettings;
						spinUIElement.InitializeSpinButtonSettings( spinSettings.InitialDelay, spinSettings.Interval, 
							spinSettings.AcceleratedInterval, spinSettings.AccelerationThreshold, spinSettings.AccelerationEnabled );

						// Added after the drop button; order of addition sets the child order of
						// this element.
						this.ChildElements.Add( spinUIElement );
					}
				}
				// SSP 3/6/06
				// 
				else if ( this.ReserveSpaceForEditElements )
				{
					// Without edit elements the same space is still reserved, one scroll bar width
					// per button, so the text does not shift when they appear.
					int reserveSpaceForEditElemetsWidht = SystemInformation.VerticalScrollBarWidth;

					if ( this.CalendarComboEditor.CalendarComboControl.SpinButtonsVisible )
						reserveSpaceForEditElemetsWidht += SystemInformation.VerticalScrollBarWidth;

					// A new rectangle is built keeping the left and top and trimming only the
					// width.
					rect = new Rectangle( rect.Left, rect.Top, rect.Width - reserveSpaceForEditElemetsWidht, rect.Height );
				}

				// Edit box element
				//
				EditorWithTextUIElement editElement = this.EditElement;

				// SSP 1/25/06 BR08839
				// Call initialize on the child so it regenerates its child elements. Otherwise
				// the child will get into a half initialized state where its child elements are
				// null. Then when we call PositionChildElements on this element it will call
				// PositionChildElements on edit element which will try to access the child elements
				// as they are accessed in this element's PositionChildElements such as drop button
				// element, spin button element, etc... will get a null reference exceptions.
				//
				this.editElement.Initialize( this.Owner, this.Editor, this.OwnerContext, true, false, false, false );

				// The edit box gets whatever width the buttons left over.
				editElement.Rect = rect;

				// Added last, after Initialize above, so it is never in the child list half
				// initialized.
				this.ChildElements.Add( editElement ); 
			}
			finally
			{
				this.inPositionChildElements = false;
			}
		}

		/// <summary>
		/// Returns the region inside the borders of UI element. This is used for 
		/// positioning child elements.
		/// </summary>
		public override Rectangle RectInsideBorders
		{
			// The inset depends on the display style: 2 px per side for Office2000, 1 px for the
			// Office XP, 2003 and 2007 styles, and the base inset for any other style.
			get
			{
				// Read before the DrawOuterBorders check, so it is fetched even when the whole
				// rect is returned.
				EmbeddableElementDisplayStyle style = this.Owner.GetDisplayStyle( this.OwnerContext );
				
				// If we're not drawing outer borders then return the whole rect.
				//
				if ( ! this.DrawOuterBorders )
					return this.Rect;

				switch ( style )
				{
					case EmbeddableElementDisplayStyle.Office2000:
						// Example: a 100 x 20 rect with a negative inflate of 2 becomes 96 x 16 at
						// offset (2, 2).
						Rectangle retValueOffice2000 = this.Rect;
						retValueOffice2000.Inflate( -2, -2 );
						return retValueOffice2000;
					case EmbeddableElementDisplayStyle.OfficeXP:
					case EmbeddableElementDisplayStyle.Office2003:
					case EmbeddableElementDisplayStyle.Office2007:
						Rectangle returnValue = this.Rect;
						returnValue.Inflate( -1, -1 );
						return returnValue;
				}

				// Any other style, including Standard, falls back to the base border calculation.
				return base.RectInsideBorders;
			}
		}

		/// <summary>
		/// Called before Draw is called. This can be used to recalculate the metrics. It is
		/// called by the UIElement when it is dirty before calling Draw.
		/// </summary>
		protected override void OnBeforeDraw( )
		{
			// SSP 4/14/06 BR11305 - Optimizations
			// Added if block and the flag.
			//
			if ( ! this.inPositionChildElements )
				this.DirtyChildElements( false );

			// The base runs after dirtying so the children are positioned again before drawing.
			base.OnBeforeDraw( );
		}

		// SSP 12/6/07 - NAS 8.1
		// Added ToolTip role to ScheduleComboEditorUIElement.
		// 
		private static void ResolveToolTipAppearance( ComponentRole componentRole, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool hotTracking, bool before )
		{
			// This mask limits which requested properties the ToolTip role may resolve; other
			// properties are left alone.
			AppearancePropFlags apropsAllAffectingAppearance = (AppearancePropFlags)0x0C100001;
			
			// If none of the requested properties fall inside the mask, the role is not consulted
			// at all.
			AppearancePropFlags tmpProps = requestedProps & apropsAllAffectingAppearance;
			if ( 0 != tmpProps )
			{
				// A missing component role or a missing ToolTip role leaves requestedProps
				// untouched.
				UIRole role = null != componentRole ? componentRole.GetRole( "ToolTip" ) : null;
				if ( null != role )
				{
					// Remove any props that we will be resolving ourselves from requestedProps so if
					// the style doesn't resolve them, they will be resolved later.
					requestedProps &= ~tmpProps;

					// Only the hot-tracked and normal states apply to the tooltip role.
					RoleState state = hotTracking ? RoleState.HotTracked : RoleState.Normal;

					// The same method is called before and after the owner resolves; the `before`
					// flag and the order info pick which of the two calls actually applies the
					// style.
					ResolutionOrderInfo orderInfo = componentRole.GetResolutionOrderInfo( );

					// Only one branch can apply in a single call, because `before` chooses the
					// pass.
					if ( orderInfo.UseStyleBefore && before )
						role.ResolveAppearance( ref appearance, ref tmpProps, state );
					else if ( orderInfo.UseStyleAfter && ! before )
						role.ResolveAppearance( ref appearance, ref tmpProps, state );

					// Properties the role did not resolve are added back so the owner or the
					// defaults can still resolve them later.
					requestedProps |= tmpProps;
				}
			}
		}

		/// <summary>
		/// Overriden. Resolves the appearance for this element by setting the appropriate values
		/// in the passed-in 'appearance' object.
		/// </summary>
		/// <param name="appearance">A reference to a structure of appearance attributes that should
		/// be set by this method.</param>
		/// <param name="requestedProps">The appearance properties to resolve.</param>
		protected override void InitAppearance( ref AppearanceData appearance, 
			ref AppearancePropFlags requestedProps )
		{
			// SSP 7/25/05 - Validation
			// Merge the error appearance with requested 'appearance'.
			//
			ValidatorManager.MergeErrorAppearance( this, ref appearance, ref requestedProps );

			// SSP 12/14/07 - NAS 8.1
			// Added ToolTip role to ScheduleComboEditorUIElement.
			// 
			ComponentRole componentRole = this.Owner.GetComponentRole( this.OwnerContext );
			// For tooltips the ToolTip role is applied on both sides of the owner's resolution,
			// following the style's resolution order.
			if ( this.IsToolTip )
				ResolveToolTipAppearance( componentRole, ref appearance, ref requestedProps, this.IsHotTracking, true );

			// Placed between the two tooltip passes so the style can come before or after the
			// owner's appearance.
			this.Owner.ResolveAppearance( this.OwnerContext, ref appearance, ref requestedProps, this.IsHotTracking );

			// SSP 12/14/07 - NAS 8.1
			// Added ToolTip role to ScheduleComboEditorUIElement.
			// 
			if ( this.IsToolTip )
				ResolveToolTipAppearance( componentRole, ref appearance, ref requestedProps, this.IsHotTracking, false );

			// Merge the appearance that is specific to our display style.
			//
			this.MergeDisplayStyleAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>
		/// Called when the left mouse button is down over this UI element. 
		/// </summary>
		/// <param name="e">Mouse event args.</param>
		/// <param name="adjustableArea">True if the mouse is in an adjustable area.</param>
		/// <param name="captureMouseForElement">If we capture the object then 
		/// we can reassign this value to have the object captured by the 
		/// appropriate element. This is also the element to which subsequent 
		/// MouseMove and OnMouseUp are passed to.</param>
		/// <returns>True if this element can be picked up and moved. </returns>
		/// <remarks>
		/// <p class="body">
		/// OnMouseDown is called by the perpetual engine (during PerformAction) when the 
		/// left mouse button goes down over this UI element. 
		/// <b>captureMouseForElement</b> is passed to this parameter as null. If you want 
		/// to set it then make sure to set the <b>oldElement</b> parameter to it. So if
		/// <b>captureMouseForElement</b> is originally set to null and you 
		/// change it to something else the original element that got 
		/// captured will be set to null and your new element will be captured instead. 
		/// Note: <b>oldElement</b> is always non-null when this method is called.
		/// </p>
		/// </remarks>
		protected override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, 
			ref UIElement captureMouseForElement )
		{
			// SSP 10/12/04 UWN2081
			// Add ability to cancel mouse down
			//
			this.RaiseMouseDownEvent( this, e, false );

			// If the control is disabled there is no point doing anything further just allow
			// the base class to handle the mouse down.
			// 
			if ( ! this.Owner.IsEnabled( this.OwnerContext ) )
				return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );

			// Edit mode and the drop-down gate apply only to the left button; other buttons go
			// straight to the base handler.
			if ( MouseButtons.Left == e.Button )
			{
				// The owner is asked each time whether clicking should enter edit mode.
				if ( !this.Editor.IsInEditMode && this.Owner.EnterEditModeOnClick( this.OwnerContext ) )
				{
					// If entering edit mode fails or is cancelled, the check below returns false
					// and the click goes no further.
					this.Editor.EnterEditMode( this );
				}

				// If we are not in edit mode then we don't want to do anything further with
				// the mouse down since we don't want to potentially activate the drop down.
				//
				if ( !this.Editor.IsInEditMode )
					return false;
			}

			// Let the UI element handle it from here on.
			//
			return base.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
		}

		/// <summary>
		/// Called when the mouse pointer is moved over this element. 
		/// </summary>
		protected override void OnMouseEnter( )
		{
            // JDN 4/20/05 BR03244 - Base called first
            // base was originally called last OnMouseEnter, which appeared
            // to be a side-effect of a CalCombo bug that was resolved
            // by calling base first. It looks like the issue was that
            // the embeddable UI element was calling OnMouseEnter before
            // the CalendarCombo's UIElement (which does the resolution of
            // the element that we were mouse over would change to the 
            // CalendarCombo's Element, down button, spinner, edit) had 
            // processed its OnMouseEnter event.
            //
            base.OnMouseEnter( );

            // Hot-tracking can change which child is under the mouse, so the children are dirtied
            // after the base has processed the enter.
            this.DirtyChildElements( );
		}

		/// <summary>
		/// Called when the mouse pointer moves away from this element. 
		/// </summary>
		protected override void OnMouseLeave( )
		{
            // JDN 4/20/05 BR03244 - Base called first
            // base was originally called last OnMouseEnter, which appeared
            // to be a side-effect of a CalCombo bug that was resolved
            // by calling base first. It looks like the issue was that
            // the embeddable UI element was calling OnMouseEnter before
            // the CalendarCombo's UIElement (which does the resolution of
            // the element that we were mouse over would change to the 
            // CalendarCombo's Element, down button, spinner, edit) had 
            // processed its OnMouseEnter event.
            //
            base.OnMouseLeave( );
            
            // Dirtying after the base keeps hover visuals from staying on after the mouse leaves.
            this.DirtyChildElements( );
		}

		#region CalendarComboEditor

		/// <summary>
		/// This is null when the editor is not a CalendarComboEditor; PositionChildElements reads
		/// it without a null check.
		/// </summary>
		internal CalendarComboEditor CalendarComboEditor
		{
			get
			{
				return this.Editor as CalendarComboEditor;
			}
		}
		#endregion // CalendarComboEditor

		#region DropDownButtonElement

		/// <summary>
		/// Created lazily and cached, so the same button instance is reused across layout passes.
		/// </summary>
		internal CalendarDropDownButtonUIElement DropDownButtonElement
		{
			get
			{
				if ( null == this.dropButtonElement )
				{
					this.dropButtonElement = new CalendarDropDownButtonUIElement( this );
				}

				return this.dropButtonElement;
			}
		}
		private CalendarDropDownButtonUIElement dropButtonElement = null;

		#endregion // DropDownButtonElement

		#region SpinElement

		internal SpinButtonUIElement SpinElement
		{
			get
			{
				// The spin element is created once, with default timing values that are replaced
				// from the editor's settings on each layout.
				if ( null == this.spinUIElement )
					this.spinUIElement = new SpinButtonUIElement( this, 100, 750 );

				return this.spinUIElement;
			}
		}
		private SpinButtonUIElement spinUIElement = null;

		#endregion // SpinElement

		#region EditElement

		internal EditorWithTextUIElement EditElement
		{
			get
			{
				// Created once and cached; PositionChildElements reinitializes it on every pass
				// through the field.
				if ( null == this.editElement )
					this.editElement = new EditorWithTextUIElement( this, this.Owner, this.Editor, this.OwnerContext, 
						true, false, false, false );

				return this.editElement;
			}
		}

		private EditorWithTextUIElement editElement = null;

		#endregion // EditElement
	
		
		#region OwnerControl

		internal Control OwnerControl
		{
			get
			{
				return this.Owner.GetControl( this.OwnerContext );
			}
		}

		#endregion // OwnerControl

		#region IsInEditMode
        /// <summary>
        /// Indicates if this is the element which is in edit mode.
        /// </summary>
		public override bool IsInEditMode
		{
			get
			{
				// True only when the editor is in edit mode and the element being edited is this
				// exact instance, not just any element sharing the same editor.
				return this.Editor.IsInEditMode && 
					null != this.Editor.ElementBeingEdited && 
					this.Editor.ElementBeingEdited == this;
			}
		}

		#endregion //IsInEditMode

		#region IsDataFullyVisible
        /// <summary>
        /// Overriden. Returns true if the data/text that this element is displaying is fully visible.
        /// </summary>
		public override bool IsDataFullyVisible
		{
			get
			{
				// Looks the edit element up in the child tree rather than using the field, so a
				// cached element that is not currently attached counts as not fully visible.
				EditorWithTextUIElement editElement = this.GetDescendant( typeof( EditorWithTextUIElement ) ) as EditorWithTextUIElement;
				if ( null == editElement )
					return false;

				return editElement.IsDataFullyVisible;
			}
		}

		#endregion //IsDataFullyVisible

		/// <summary>
		/// Overriden. Called when this element needs to be drawn.
		/// </summary>
		/// <param name="drawParams">An object reference that encapsulates
		/// parameters for drawing elements, such as graphics object, clipping
		/// rectangle, invalid rectangle, etc...</param>
		/// <returns>True if the element was drawn by using themes. False if the element needs
		/// to be drawn by the old engine.</returns>
		protected override bool DrawTheme( ref UIElementDrawParams drawParams )
		{
			UltraControlBase ultraControl = drawParams.ControlElement.Control as UltraControlBase;

			// Themes apply only on an UltraControlBase with OS themes resolved; otherwise the
			// element is drawn without themes.
			if ( null == ultraControl || !ultraControl.UseOsThemesResolved )
				return false;

			if ( !this.DrawOuterBorders )
				return false;

			EmbeddableElementDisplayStyle displayStyle = this.Owner.GetDisplayStyle( this.OwnerContext );

			// Only the Standard style is drawn with themes; the Office styles draw their own
			// borders.
			if ( EmbeddableElementDisplayStyle.Standard != displayStyle )
				return false;

			ThemedEdit.EditState state = ThemedEdit.EditState.Normal;

			if ( this.Owner.IsReadOnly( this.OwnerContext ) )
				state = ThemedEdit.EditState.ReadOnly;
			
			// Checked after read-only, so a disabled control that is also read-only draws as
			// disabled.
			if ( !this.Owner.IsEnabled( this.OwnerContext ) ) 
				state = ThemedEdit.EditState.Disabled;

			return XPThemes.Edit.DrawEditArea( state, ref drawParams, this.Rect, drawParams.InvalidRect );
		}

		#region BorderStyle
        /// <summary>
        /// Overriden. Returns the border style for this element. 
        /// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// The border style is always calculated and the setter ignores assignments.
				return EditorWithText.CalculateBorderStyle( this );
			}
			set
			{
			}
		}

		#endregion // BorderStyle		
	

		#region ISupportsActiveBorders Members

		EmbeddableElementDisplayStyle ISupportsActiveBorders.DisplayStyle
		{
			get
			{
				return this.Owner.GetDisplayStyle( this.OwnerContext );
			}
		}

		bool ISupportsActiveBorders.IsMouseOver
		{
			get
			{
				return this.IsMouseOverElement;
			}
		}

		Color ISupportsActiveBorders.BackColor
		{
			get
			{
				// BackColor alone is resolved through the normal InitAppearance path, so tooltip
				// and error appearance also apply to the active border colour.
				AppearanceData appData = new AppearanceData( );
				AppearancePropFlags requestedProps = AppearancePropFlags.BackColor;

				this.InitAppearance( ref appData, ref requestedProps );
				return appData.BackColor;
			}
		}

		void ISupportsActiveBorders.ResolveButtonAppearance( ref AppearanceData appData, 
			ref AppearancePropFlags requestedProps, UIRole role, RoleState roleState )
		{
			EmbeddableEditorOwnerBase owner = this.Owner;
			object ownerContext = this.OwnerContext;

			// Style resolution order comes from the owner's component role; with a null role
			// neither style pass runs.
			ResolutionOrderInfo orderInfo = 
				ComponentRole.GetResolutionOrderInfo( owner.GetComponentRole( ownerContext ) );
			if ( null != role && orderInfo.UseStyleBefore )
				role.ResolveAppearance( ref appData, ref requestedProps, roleState );

			// Forward the buttom appearance resolution to the owner.
			bool colorsResolved = owner.ResolveAppearance( ownerContext, ref appData, 
				ref requestedProps, EmbeddableEditorArea.Button, this.IsHotTracking );

			// The owner has already removed the properties it resolved, so the after pass only
			// fills in what is still requested.
			if ( null != role && orderInfo.UseStyleAfter )
				role.ResolveAppearance( ref appData, ref requestedProps, roleState );

			// Also give the editor a chance to apply defaults at the end if the
			// APs don't resolve the properties.
			//
			if ( !colorsResolved )
				this.ApplyDefaultButtonAppearance( ref appData, ref requestedProps );
		}

		/// <summary>
		/// Each default applies only if the property is requested and not already set, and it is
		/// then cleared from requestedProps so later resolution does not overwrite it.
		/// </summary>
		internal void ApplyDefaultButtonAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps ) 
		{
			// Back color
			//
			if ( 0 != (requestedProps & AppearancePropFlags.BackColor) && !appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appData.BackColor = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}

			// Fore color
			//
			if ( 0 != (requestedProps & AppearancePropFlags.ForeColor) && !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
			{
				appData.ForeColor = SystemColors.WindowText;
				requestedProps &= ~AppearancePropFlags.ForeColor;
			}

			// Back color disabled
			//
			if ( 0 != (requestedProps & AppearancePropFlags.BackColorDisabled) && !appData.HasPropertyBeenSet( AppearancePropFlags.BackColorDisabled ) )
			{
				appData.BackColorDisabled = SystemColors.Control;
				requestedProps &= ~AppearancePropFlags.BackColorDisabled;
			}

			// Fore color disabled
			//
			if ( 0 != (requestedProps & AppearancePropFlags.ForeColorDisabled) && !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColorDisabled ) )
			{
				appData.ForeColorDisabled = SystemColors.ControlDark;
				requestedProps &= ~AppearancePropFlags.ForeColorDisabled;
			}
		}

		#endregion

	}
}
