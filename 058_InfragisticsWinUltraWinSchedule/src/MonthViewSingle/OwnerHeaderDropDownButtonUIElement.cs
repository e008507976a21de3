/*
 * Drop-down button inside an owner header. A mouse press or the accessible default action calls
 * the enclosing OwnerHeaderUIElement's DoDropDown with the button's rectangle, and the button
 * keeps drawing pressed while the control's swap drop-down list is open. In the Office 2007 view
 * style it draws flat and borderless and takes its colors from the owner header appearance; other
 * styles draw flat. The control and the header ancestor are each looked up once and cached. A
 * nested accessible object exposes the button as a push button whose default action opens the
 * drop-down and whose Down/Next navigation leads to the owner's month area.
 */
using System;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A UIElement that represents the drop down button in the OwnerHeader UIElement.
	/// </summary>
	/// <remarks>
	/// <seealso cref="OwnerHeaderUIElement"/>
	/// <seealso cref="DropDownButtonUIElement"/>
	/// </remarks>
	public class OwnerHeaderDropDownButtonUIElement : DropDownButtonUIElement
	{
		// Appearance properties that the owner header resolves for the button in the Office 2007 style.
		private const AppearancePropFlags OwnerHeaderResolvedProp1 = (AppearancePropFlags)0x2L;
		private const AppearancePropFlags OwnerHeaderResolvedProp2 = (AppearancePropFlags)0x100000L;

		// Appearance properties that are not resolved as defaults unless they have been set.
		private const AppearancePropFlags DefaultSkippedProp1 = (AppearancePropFlags)0x1000L;
		private const AppearancePropFlags DefaultSkippedProp2 = (AppearancePropFlags)0x800000000L;

		private UltraMonthViewSingleBase ultraMonthViewSingleBase = null;

		private OwnerHeaderUIElement ownerHeaderUIElement = null;

		private System.Windows.Forms.AccessibleObject accessibleObject = null;

		public OwnerHeaderDropDownButtonUIElement( UIElement parent ) : base( parent )
		{
		}

		public UltraMonthViewSingleBase UltraMonthViewSingleBase
		{
			get
			{
				if ( this.ultraMonthViewSingleBase == null )
					this.ultraMonthViewSingleBase = this.Control as UltraMonthViewSingleBase;
				return this.ultraMonthViewSingleBase;
			}
		}

		internal OwnerHeaderUIElement OwnerHeaderUIElement
		{
			get
			{
				if ( this.ownerHeaderUIElement == null )
					this.ownerHeaderUIElement = this.GetAncestor( typeof( OwnerHeaderUIElement ) ) as OwnerHeaderUIElement;
				return this.ownerHeaderUIElement;
			}
		}

		/// <summary>
		/// Shows the button as pressed while DoDropDown runs, then sets it back to the hover state;
		/// both the mouse-down handler and the accessible DoDefaultAction come through here.
		/// </summary>
		internal void DropDown()
		{
			this.ButtonState = UIElementButtonState.MouseDownAndOver;
			this.OwnerHeaderUIElement.DoDropDown( this.Rect );
			this.ButtonState = UIElementButtonState.MouseOver;
		}

		/// <summary>
		/// Allows subclass to draw the themed background of the element.
		/// </summary>
		/// <param name="drawParams"></param>
		/// <returns></returns>
		protected override bool DrawTheme( ref UIElementDrawParams drawParams )
		{
			// Returns false, reporting that no themed background was drawn for this button.
			return false;
		}

		// Changed UIElementButtonStyle.Flat to UIElementButtonStyle.FlatBorderless because it is more appropriate
		public override UIElementButtonStyle ButtonStyle
		{
			get
			{
				// The Office 2007 view style gives FlatBorderless and any other style gives Flat;
				// InitAppearance picks its owner-header branch from this value.
				return ( UIElementButtonStyle ) ( ( this.UltraMonthViewSingleBase.ViewStyleResolved == ViewStyle.Office2007 )
					? UIElementButtonStyle.FlatBorderless
					: UIElementButtonStyle.Flat );
			}
		}

		protected override bool OnMouseDown( System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			// Opens the drop-down on the press itself rather than on release, and returns true to
			// report the event handled.
			this.DropDown();
			return true;
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// In the borderless style the owner header resolves the two flags first. Any flag that
			// call clears from ownerHeaderProps is also cleared from requestedProps, so
			// base.InitAppearance does not resolve it again; flags left set stay requested.
			switch ( this.ButtonStyle )
			{
				case UIElementButtonStyle.FlatBorderless:
					Owner owner = this.OwnerHeaderUIElement.Owner;
					AppearancePropFlags ownerHeaderProps = OwnerHeaderResolvedProp1 | OwnerHeaderResolvedProp2;

					this.UltraMonthViewSingleBase.ResolveOwnerHeaderAppearance( owner, ref appearance, ref ownerHeaderProps, true );

					if ( ( ownerHeaderProps & OwnerHeaderResolvedProp1 ) == 0 )
						requestedProps &= ~OwnerHeaderResolvedProp1;

					if ( ( ownerHeaderProps & OwnerHeaderResolvedProp2 ) == 0 )
						requestedProps &= ~OwnerHeaderResolvedProp2;
					break;
			}

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		protected override void InitializeDefaultAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			switch ( this.ButtonStyle )
			{
				case UIElementButtonStyle.Office2007RibbonButton:
				case UIElementButtonStyle.WindowsVistaButton:
					base.InitializeDefaultAppearance( ref appearance, ref requestedProps );
					break;
			}

			// Reading the property here also fills the ownerHeaderUIElement field used at the end
			// of this block. Each skipped flag is dropped from the request unless the appearance
			// already has it set, so the owner header resolution that follows does not supply it.
			if ( this.OwnerHeaderUIElement != null )
			{
				if ( ( requestedProps & DefaultSkippedProp1 ) == DefaultSkippedProp1 &&
					!appearance.HasPropertyBeenSet( DefaultSkippedProp1 ) )
				{
					requestedProps &= ~DefaultSkippedProp1;
				}

				if ( ( requestedProps & DefaultSkippedProp2 ) == DefaultSkippedProp2 &&
					!appearance.HasPropertyBeenSet( DefaultSkippedProp2 ) )
				{
					requestedProps &= ~DefaultSkippedProp2;
				}

                // Update the appearance data from the owner header
                //
                this.UltraMonthViewSingleBase.ResolveOwnerHeaderAppearance( this.ownerHeaderUIElement.Owner, ref appearance, ref requestedProps ); 
                                                               
			}
		}

		public override bool IsPressed
		{
			get
			{
				// Besides its own pressed state, the button counts as pressed while the control's
				// swap drop-down list is dropped down; a missing control or list gives false.
				if ( base.IsPressed )
					return true;

				UltraMonthViewSingleBase month = this.UltraMonthViewSingleBase;
				if ( month != null )
				{
					ValueList swapDropDownList = month.SwapDropDownList;
					return swapDropDownList != null &&
						( ( IValueList )swapDropDownList ).IsDroppedDown;
				}

				return false;
			}
		}

		/// <summary>
		/// Indicates whether this OwnerHeaderDropDownButtonUIElement is accessible to the user.
		/// </summary>
		/// <value>True since the user can interact with this element.</value>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the accessibility object for the OwnerHeaderDropDownButtonUIElement.
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// Created once: an UltraMonthViewSingle control supplies it through
				// CreateAccessibilityInstance, and any other control gets this class's nested
				// accessible object.
				if ( this.accessibleObject == null )
				{
					UltraMonthViewSingle monthViewSingle = this.Control as UltraMonthViewSingle;
					if ( monthViewSingle != null )
						this.accessibleObject = monthViewSingle.CreateAccessibilityInstance( this );
					else
						this.accessibleObject = new OwnerHeaderDropDownButtonUIElement.OwnerHeaderDropDownButtonAccessibleObject( this ).AccessibleObject;
				}
				return this.accessibleObject;
			}
		}


		#region OwnerHeaderDropDownButtonAccessibleObject

		/// <summary>
		/// Accessible object for OwnerHeaderDropDownButtonUIElement
		/// </summary>
		public class OwnerHeaderDropDownButtonAccessibleObject : UIElementAccessibleObject
		{
			private OwnerHeaderDropDownButtonUIElement ownerHeaderDropDownButtonUIElement;

			/// <summary>
			/// Registers the element with the PushButton role and a fixed name, then throws
			/// ArgumentNullException for a null element.
			/// </summary>
			public OwnerHeaderDropDownButtonAccessibleObject( OwnerHeaderDropDownButtonUIElement ownerHeaderDropDownButtonUIElement ) : base( ownerHeaderDropDownButtonUIElement, AccessibleRole.PushButton, "Owner DropDown Button" )
			{
				if ( ownerHeaderDropDownButtonUIElement == null )
					throw new ArgumentNullException( "ownerHeaderDropDownButtonUIElement" );

				this.ownerHeaderDropDownButtonUIElement = ownerHeaderDropDownButtonUIElement;
			}

			public override string DefaultAction
			{
				get
				{
					return SR.GetString( "Accessible_DefaultAction_Press" );
				}
			}

			public override void DoDefaultAction()
			{
				// Same path as a mouse press, so assistive tools open the same drop-down.
				this.ownerHeaderDropDownButtonUIElement.DropDown();
			}

			public override System.Windows.Forms.AccessibleObject Navigate( System.Windows.Forms.AccessibleNavigation navdir )
			{
				// Down and Next move to the MonthAreaUIElement inside the enclosing
				// OwnerUIElement; if either is missing, or for any other direction, base
				// navigation decides.
				switch ( navdir )
				{
					case AccessibleNavigation.Down:
					case AccessibleNavigation.Next:

						OwnerUIElement itemParent = this.ownerHeaderDropDownButtonUIElement.GetAncestor( typeof( OwnerUIElement ) ) as OwnerUIElement;
						if ( itemParent != null )
						{
							MonthAreaUIElement monthAreaUIElement = itemParent.GetDescendant( typeof( MonthAreaUIElement ) ) as MonthAreaUIElement;
							if ( monthAreaUIElement != null )
								return monthAreaUIElement.AccessibilityInstance;
						}
						break;
				}

				return base.Navigate( navdir );
			}

			public override System.Windows.Forms.AccessibleStates State
			{
				get
				{
					// A disabled control yields only Unavailable and skips the element and
					// visibility checks. An enabled one adds Unavailable for a disabled element
					// and Invisible for a hidden control. Empty bounds add Offscreen in both
					// cases, so an enabled but hidden control with empty bounds gives Invisible |
					// Offscreen.
					AccessibleStates state = AccessibleStates.None;

					UltraMonthViewSingleBase monthViewSingleBase = this.ownerHeaderDropDownButtonUIElement.Control as UltraMonthViewSingleBase;

					if ( monthViewSingleBase == null )
						return state;

					if ( !monthViewSingleBase.Enabled )

						state |= AccessibleStates.Unavailable;
					else
					{
						if ( !this.ownerHeaderDropDownButtonUIElement.Enabled )
							state |= AccessibleStates.Unavailable;

						if ( !monthViewSingleBase.Visible )
							state |= AccessibleStates.Invisible;
					}

					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}
		}

		#endregion OwnerHeaderDropDownButtonAccessibleObject
	}
}
