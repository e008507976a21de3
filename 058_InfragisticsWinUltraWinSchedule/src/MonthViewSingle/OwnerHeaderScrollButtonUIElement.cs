/*
 * Left and right scroll buttons in the owner header that shift the visible owner columns by one. A
 * click or the accessible default action goes through InvokeClick, which asks the control to
 * scroll by -1 for Left or +1 for Right. It then re-checks this button's enabled state against the
 * control's minimum and maximum horizontal scroll positions. In the Office 2007 view style the
 * buttons draw flat and borderless, with colors resolved from the header appearance of the Owner
 * in their context; other styles draw flat. A nested accessible object names the buttons, reports
 * their state and links them to each other and to the visible owners for keyboard navigation.
 */
using System;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// A UIElement that represents the scroll buttons in the OwnerHeader UIElement.
	/// </summary>
	/// <remarks>
	/// <seealso cref="OwnerHeaderUIElement"/>
	/// <seealso cref="ScrollButtonUIElement"/>
	/// </remarks>
	public class OwnerHeaderScrollButtonUIElement : ScrollButtonUIElement
	{
		// Appearance properties that the owner header resolves for the button in the Office 2007 style.
		private const AppearancePropFlags OwnerHeaderResolvedProp1 = (AppearancePropFlags)0x2L;
		private const AppearancePropFlags OwnerHeaderResolvedProp2 = (AppearancePropFlags)0x100000L;

		private UltraMonthViewSingleBase ultraMonthViewSingleBase = null;

		private System.Windows.Forms.AccessibleObject accessibleObject = null;

		public OwnerHeaderScrollButtonUIElement( UIElement parent, ScrollButton scrollButtonType ) : base( parent, scrollButtonType )
		{
		}

		/// <summary>
		/// Lets a reused element switch between Left and Right without being recreated.
		/// </summary>
		public void Initialize( ScrollButton scrollButtonType )
		{
			base.ScrollButtonType = scrollButtonType;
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

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			switch ( this.ButtonStyle )
			{
				case UIElementButtonStyle.FlatBorderless:
					// The Owner comes from the element's context rather than a stored field. As in
					// the drop-down button, a flag that the owner header resolution clears from
					// ownerHeaderProps is also removed from requestedProps, so base.InitAppearance
					// leaves it alone.
					Owner owner = base.GetContext( typeof( Owner ) ) as Owner;
					AppearancePropFlags ownerHeaderProps = OwnerHeaderResolvedProp1 | OwnerHeaderResolvedProp2;

					this.UltraMonthViewSingleBase.ResolveOwnerHeaderAppearance( owner, ref appearance, ref ownerHeaderProps, true);

					if ( ( ownerHeaderProps & OwnerHeaderResolvedProp1 ) == 0 )
						requestedProps &= ~OwnerHeaderResolvedProp1;

					if ( ( ownerHeaderProps & OwnerHeaderResolvedProp2 ) == 0 )
						requestedProps &= ~OwnerHeaderResolvedProp2;
					break;
			}

			base.InitAppearance( ref appearance, ref requestedProps );
		}

        /// <summary>
        /// Left is disabled exactly at MinHorzScrollPos and Right exactly at MaxHorzScrollPos, and
        /// each is enabled otherwise; other button types are untouched. Example: with a range of 0
        /// to 3, position 0 disables Left and enables Right, and position 3 does the reverse.
        /// </summary>
        internal void VerifyEnabledState()
        {
            if (this.ScrollButtonType == ScrollButton.Left)
            {
                if (this.UltraMonthViewSingleBase.HorizontalScrollPos == this.UltraMonthViewSingleBase.MinHorzScrollPos)
                {
                    this.Enabled = false;
                }

                else
                {
                    this.Enabled = true;
                }
            }
            if (this.ScrollButtonType == ScrollButton.Right)
            {
                if (this.UltraMonthViewSingleBase.HorizontalScrollPos == this.UltraMonthViewSingleBase.MaxHorzScrollPos)
                {
                    this.Enabled = false;
                }
                else
                {
                    this.Enabled = true;
                }
            }
        }


		/// <summary>
		/// Allows subclass to draw the themed background of the element.
		/// </summary>
		/// <param name="drawParams"></param>
		/// <returns></returns>
		protected override bool DrawTheme( ref UIElementDrawParams drawParams )
		{
			// No themed background is drawn; returning false reports that.
			return false;
		}


		/// <summary>
		/// Overriden. Handles the button click, by scrolling the owners.
		/// </summary>
		protected override void OnClick()
		{
			// Routes the click through InvokeClick so mouse and accessibility share one path.
			InvokeClick();
		}

		/// <summary>
		/// Returns the ButtonStyle that is to be applied to this OwnerHeaderScrollButtonUIElement
		/// </summary>
		public override UIElementButtonStyle ButtonStyle
		{
			get
			{
				return ( UIElementButtonStyle ) ( ( this.UltraMonthViewSingleBase.ViewStyleResolved == ViewStyle.Office2007 )
					? UIElementButtonStyle.FlatBorderless
					: UIElementButtonStyle.Flat );
			}
		}

		/// <summary>
		/// Indicates whether this OwnerHeaderScrollButtonUIElement is accessible to the user.
		/// </summary>
		/// <value>true since the user can click on the buttons, and that's their primary means of input in the UI.</value>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the accessibility object for the OwnerHeaderScrollButtonUIElement.
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				// Created once: an UltraMonthViewSingle control builds it, and any other control
				// gets the nested accessible object.
				if ( this.accessibleObject == null )
				{
					UltraMonthViewSingle monthViewSingle = this.Control as UltraMonthViewSingle;
					if ( monthViewSingle != null )
						this.accessibleObject = monthViewSingle.CreateAccessibilityInstance( this );
					else
						this.accessibleObject = new OwnerHeaderScrollButtonUIElement.OwnerHeaderScrollButtonAccessibleObject( this ).AccessibleObject;
				}
				return this.accessibleObject;
			}
		}

		#region InvokeClick

		/// <summary>
		/// base.OnClick runs before the scroll. The delta is -1 for Left, +1 for Right and 0 for
		/// any other type. The enabled check afterwards uses the scroll position DoOwnerScroll left
		/// behind, and updates this button only.
		/// </summary>
		internal void InvokeClick()
		{
			base.OnClick();
			int scrollChange = 0;
			if ( this.ScrollButtonType == ScrollButton.Left )
				scrollChange = -1;
			else
			if ( this.ScrollButtonType == ScrollButton.Right )
				scrollChange = 1;

			this.UltraMonthViewSingleBase.DoOwnerScroll( scrollChange );
			this.VerifyEnabledState();
		}

		#endregion InvokeClick

		#region OwnerHeaderScrollButtonAccessibleObject

		
		/// <summary>
		/// Accessible object for OwnerHeaderScrollButtonUIElement
		/// </summary>
		public class OwnerHeaderScrollButtonAccessibleObject : UIElementAccessibleObject
		{
			private OwnerHeaderScrollButtonUIElement ownerHeaderScrollButtonUIElement;

			/// <summary>
			/// Takes the PushButton role and throws ArgumentNullException for a null element.
			/// </summary>
			public OwnerHeaderScrollButtonAccessibleObject( OwnerHeaderScrollButtonUIElement ownerHeaderScrollButtonUIElement )
				: base( ownerHeaderScrollButtonUIElement, AccessibleRole.PushButton )
			{
				if ( ownerHeaderScrollButtonUIElement == null )
					throw new ArgumentNullException( "ownerHeaderScrollButtonUIElement" );

				this.ownerHeaderScrollButtonUIElement = ownerHeaderScrollButtonUIElement;
			}

			public override string DefaultAction
			{
				get
				{
					// Any type other than Left reports the scroll-next action.
					if ( this.ownerHeaderScrollButtonUIElement.ScrollButtonType == ScrollButton.Left )
						return SR.GetString( "Accessible_DefaultAction_ScrollPrevious" );
					else
						return SR.GetString( "Accessible_DefaultAction_ScrollNext" );
				}
			}

			public override void DoDefaultAction()
			{
				this.ownerHeaderScrollButtonUIElement.InvokeClick();
			}

			public override string Name
			{
				get
				{
					// An explicitly set name wins. Otherwise Left is named Previous and Right is
					// named Next; any other type asserts in debug builds and yields an empty
					// string.
					string name = base.Name;
					if ( name != null && name.Length > 0 )
						return name;

					switch ( this.ownerHeaderScrollButtonUIElement.ScrollButtonType )
					{
						case ScrollButton.Left:
							return "Previous";

						case ScrollButton.Right:
							return "Next";

						default:
							System.Diagnostics.Debug.Assert( false, "Unrecognized ScrollButton type in OwnerHeaderScrollButtonAccessibleObject.Name" );
							return string.Empty;
					}
				}
				set
				{
					base.Name = value;
				}
			}

			public override System.Windows.Forms.AccessibleObject Navigate( System.Windows.Forms.AccessibleNavigation navdir )
			{
				// Left button: Up, Left and Previous lead nowhere, Right and Next go to the other
				// scroll button, and Down goes to the first visible owner. Right button: Left and
				// Previous go back to the left scroll button, Up and Right lead nowhere, Next goes
				// to the first visible owner and Down to the last. Unlisted directions fall to
				// base navigation.
				bool scrollPrevious = this.ownerHeaderScrollButtonUIElement.ScrollButtonType == ScrollButton.Left;

				if ( scrollPrevious )
				{
					switch ( navdir )
					{
						case AccessibleNavigation.Up:
						case AccessibleNavigation.Left:
						case AccessibleNavigation.Previous:
							return null;

						case AccessibleNavigation.Right:
						case AccessibleNavigation.Next:
							return this.GetOwnerHeaderScrollButtonAccessibleObject( false );

						case AccessibleNavigation.Down:
							return this.GetFirstVisibleOwnerAccessibleObject();
					}
				}
				else
				{
					switch ( navdir )
					{
						case AccessibleNavigation.Left:
						case AccessibleNavigation.Previous:
							return this.GetOwnerHeaderScrollButtonAccessibleObject( true );

						case AccessibleNavigation.Up:
						case AccessibleNavigation.Right:
							return null;

						case AccessibleNavigation.Next:
							return this.GetFirstVisibleOwnerAccessibleObject();

						case AccessibleNavigation.Down:
							return this.GetLastVisibleOwnerAccessibleObject();
					}
				}
				return base.Navigate( navdir );
			}

			public override System.Windows.Forms.AccessibleObject Parent
			{
				get
				{
					// The parent reported is the accessible object of the enclosing
					// UltraMonthViewSingleUIElement, found by ancestor search; the result is null
					// when no such ancestor exists.
					UIElement ownerHeaderUIElement = this.ownerHeaderScrollButtonUIElement.GetAncestor( typeof( UltraMonthViewSingleUIElement ) );

					if ( ownerHeaderUIElement == null )
						return null;

					return ownerHeaderUIElement.AccessibilityInstance;
				}
			}

			public override System.Windows.Forms.AccessibleStates State
			{
				get
				{
					// Same rules as the drop-down button: a disabled control gives only
					// Unavailable; otherwise a disabled button adds Unavailable and a hidden
					// control adds Invisible, and empty bounds add Offscreen either way. Example:
					// once VerifyEnabledState has run at MinHorzScrollPos, the Left button of an
					// enabled, visible control reports Unavailable.
					AccessibleStates state = AccessibleStates.None;

					UltraMonthViewSingleBase monthViewSingleBase = this.ownerHeaderScrollButtonUIElement.Control as UltraMonthViewSingleBase;

					if ( monthViewSingleBase == null )
						return state;

					if ( !monthViewSingleBase.Enabled )

						state |= AccessibleStates.Unavailable;
					else
					{
						if ( !this.ownerHeaderScrollButtonUIElement.Enabled )
							state |= AccessibleStates.Unavailable;

						if ( !monthViewSingleBase.Visible )
							state |= AccessibleStates.Invisible;
					}

					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			/// <summary>
			/// These three helpers ask the control for the neighbouring accessible objects. Each
			/// returns null when the control is not an UltraMonthViewSingle, and Navigate passes
			/// that null on as having no target.
			/// </summary>
			private System.Windows.Forms.AccessibleObject GetOwnerHeaderScrollButtonAccessibleObject( bool previous )
			{
				UltraMonthViewSingle monthViewSingle = this.ownerHeaderScrollButtonUIElement.Control as UltraMonthViewSingle;
				if ( monthViewSingle == null )
					return null;

				return monthViewSingle.GetOwnerHeaderScrollButtonAccessibleObject( previous );
			}

			private System.Windows.Forms.AccessibleObject GetFirstVisibleOwnerAccessibleObject()
			{
				UltraMonthViewSingle monthViewSingle = this.ownerHeaderScrollButtonUIElement.Control as UltraMonthViewSingle;
				if ( monthViewSingle == null )
					return null;

				return monthViewSingle.GetFirstVisibleOwnerAccessibleObject();
			}

			private System.Windows.Forms.AccessibleObject GetLastVisibleOwnerAccessibleObject()
			{
				UltraMonthViewSingle monthViewSingle = this.ownerHeaderScrollButtonUIElement.Control as UltraMonthViewSingle;
				if ( monthViewSingle == null )
					return null;

				return monthViewSingle.GetLastVisibleOwnerAccessibleObject();
			}
		}    

		#endregion OwnerHeaderScrollButtonAccessibleObject
	}
}
