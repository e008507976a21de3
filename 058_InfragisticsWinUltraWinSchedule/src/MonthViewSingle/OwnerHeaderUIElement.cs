using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// Represents the header that displays the name of an owner in the month view.
	/// </summary>
	public class OwnerHeaderUIElement : UIElement, IValueListOwner
	{
		/// <summary>
		/// Gap in pixels between each button and its neighbours. Each button takes its width plus
		/// twice this amount.
		/// </summary>
		internal const int BUTTON_PADDING		= 1;
		/// <summary>
		/// Unscaled button height. Also used as the image size for drop-down list items.
		/// </summary>
		internal const int BUTTON_MAX_HEIGHT	= 16;

		private		Owner	owner						= null;
		/// <summary>
		/// -1 until initialized. Position 0 is the first header; VisibleOwnerCountResolved - 1 is
		/// the last.
		/// </summary>
		private		int		visiblePosition				= -1;
		private		UltraMonthViewSingleBase ultraMonthViewSingleBase = null;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="owner"></param>
		public OwnerHeaderUIElement( UIElement parent, Owner	owner, int visiblePosition ) : base(parent)
		{
			this.Initialize( owner, visiblePosition );
		}

		/// <summary>
		/// Initializes the UIElement
		/// </summary>
		/// <param name="owner"></param>
		public void Initialize( Owner owner, int visiblePosition )
		{
			this.owner					= owner;
			this.visiblePosition	= visiblePosition;
		}

		#region Owner
		/// <summary>
		/// Returns the Owner
		/// </summary>
		public Owner Owner
		{
			get { return this.owner; }
		}
		#endregion Owner

		#region IsFirstVisibleHeader

		/// <summary>
		/// Returns true if this is the first visible header
		/// </summary>
		public bool IsFirstVisibleHeader
		{
			get 
			{
				return this.VisiblePosition == 0;
			}
		}
		#endregion IsFirstVisibleHeader

		#region IsLastVisibleHeader

		/// <summary>
		/// Returns true if this is the last visible header
		/// </summary>
		public bool IsLastVisibleHeader
		{
			get 
			{
				return this.VisiblePosition == this.UltraMonthViewSingleBase.VisibleOwnerCountResolved - 1;
			}
		}
		#endregion IsLastVisibleHeader

		#region UltraMonthViewSingleBase

		/// <summary>
		/// Helper property returns the dereferenced MonthView control
		/// </summary>
		public UltraMonthViewSingleBase UltraMonthViewSingleBase
		{
			get
			{
				// Resolved once from Control and cached.
				if ( null == this.ultraMonthViewSingleBase )
					this.ultraMonthViewSingleBase = this.Control as UltraMonthViewSingleBase;
				return this.ultraMonthViewSingleBase ;
			}
		}
		#endregion // ultraMonthViewSingleBase
		
		#region VisiblePosition

		/// <summary>
		/// Returns the VisiblePosition
		/// </summary>
		public int VisiblePosition
		{
			get { return this.visiblePosition; }
		}
		#endregion VisiblePosition

		#region ShouldDisplayLeftScrollButton

		private bool ShouldDisplayLeftScrollButton
		{
			get
			{
				// The left scroll button goes only on the first header and the right one only on
				// the last. With one visible owner, a single header gets both.
				return	this.UltraMonthViewSingleBase.OwnerNavigationStyle == OwnerNavigationStyle.ScrollButtons
						&&
						this.IsFirstVisibleHeader;
			}

		}
		#endregion ShouldDisplayLeftScrollButton

		#region ShouldDisplayRightScrollButton

		private bool ShouldDisplayRightScrollButton
		{
			get
			{
				return	this.UltraMonthViewSingleBase.OwnerNavigationStyle == OwnerNavigationStyle.ScrollButtons
						&&
						this.IsLastVisibleHeader;
			}

		}
		#endregion ShouldDisplayRightScrollButton

		#region ShouldDisplayDropDownButton

		private bool ShouldDisplayDropDownButton
		{
			get
			{
				// The drop-down button appears independently of the scroll buttons, on every
				// header.
				return	this.UltraMonthViewSingleBase.OwnerNavigationStyle == OwnerNavigationStyle.DropDown
						||
						this.UltraMonthViewSingleBase.OwnerNavigationStyle == OwnerNavigationStyle.DropDownAndScrollbar;
			}

		}

		#endregion ShouldDisplayDropDownButton

		#region BorderSides

		/// <summary>
		/// Gets the BorderSides for this element
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				UltraMonthViewSingleBase monthView = this.Control as UltraMonthViewSingleBase;
				// Office2007 draws borders on the left, top, right and middle sides only.
				if (monthView.ViewStyleResolved == ViewStyle.Office2007)
					return Border3DSide.Left | Border3DSide.Top | Border3DSide.Right | Border3DSide.Middle;

				// This element is the calendar info owner header
				return base.BorderSides;
			}
		}
		#endregion BorderSides
		#region BorderStyle

		/// <summary>
		/// Gets the BorderStyle for the this element
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraMonthViewSingleBase monthCalendar = this.Control as UltraMonthViewSingleBase;
                bool isOffice2007 = monthCalendar.ViewStyleResolved == ViewStyle.Office2007;

                if (isOffice2007)
                    return UIElementBorderStyle.None;
                else if (monthCalendar.UseFlatModeResolved)
                    return UIElementBorderStyle.Solid;
                else
                    return UIElementBorderStyle.RaisedSoft;
			}
		}
		#endregion BorderStyle

		#region PositionChildElements

		/// <summary>
		/// Returns the collection of child uielements
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle rect				= this.RectInsideBorders;
			// The old children are kept so buttons, image and text can be reused through
			// ExtractExistingElement.
			UIElementsCollection elements = this.childElementsCollection;
            this.childElementsCollection = null;
			
			// Don't let the scrollbars clip our inner rect off
			Rectangle buttonRect		= rect;

			AppearanceData	hdrAppearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.Image |
										AppearancePropFlags.ImageHAlign |
                                        AppearancePropFlags.ImageVAlign |
										AppearancePropFlags.TextHAlign | 
										AppearancePropFlags.TextVAlign;
			this.InitAppearance( ref hdrAppearance, ref flags );

			int padding				= BUTTON_PADDING;

			// The height is scaled for touch mode, then clamped to the inside height minus padding
			// above and below. For example, a 12-pixel-high area gives 12 - 2 = 10, even if touch
			// mode asks for more. Buttons are square.
			int buttonHeight		= this.UltraMonthViewSingleBase.AdjustForTouchMode(BUTTON_MAX_HEIGHT);
			
			int maxButtonHeight		= Math.Min( buttonHeight, rect.Height - padding * 2);
			
			int scrollbarWidth		= maxButtonHeight;

			int buttonHeightResolved= maxButtonHeight;

			// setup the standard window button rectangle...
			Size  standardButtonSize   = new Size( maxButtonHeight, buttonHeightResolved );
			// Centers the buttons vertically. For example, top 0, height 20 and button 10 gives 0
			// + 10 - 5 = 5.
			int standardButtonTop   = buttonRect.Y + buttonRect.Height / 2 - standardButtonSize.Height / 2;
		

			// Do we need to display a scroll button on the left?
			bool showLeftScrollButton = this.ShouldDisplayLeftScrollButton;
			bool showRightScrollButton =
				this.ShouldDisplayRightScrollButton;

			// Each placed button removes scrollbarWidth + 2 * padding from the free area (16 + 2 =
			// 18 at full size), so later elements fit in what is left.
			if ( showRightScrollButton || showLeftScrollButton )
			{
				// The left button is always created first
				if ( showLeftScrollButton )
				{
					OwnerHeaderScrollButtonUIElement	leftButton = ExtractExistingElement( elements, typeof(OwnerHeaderScrollButtonUIElement), true ) as OwnerHeaderScrollButtonUIElement;

					if( leftButton == null )
						leftButton = new OwnerHeaderScrollButtonUIElement( this, ScrollButton.Left );
					else
						leftButton.Initialize( ScrollButton.Left ); 

					Rectangle buttonElementRect  = buttonRect;
					buttonElementRect.X = buttonElementRect.X + padding;
					buttonElementRect.Y = standardButtonTop;
					buttonElementRect.Size = standardButtonSize;

					leftButton.Rect			= buttonElementRect;

					this.ChildElements.Add( leftButton );

					leftButton.VerifyEnabledState();

					// Adjust the button area to no longer include the scroll button area
					buttonRect.X		+= scrollbarWidth  + ( padding * 2 );
					buttonRect.Width	-= scrollbarWidth  + ( padding * 2 );		
				}

				// The right button is added only if at least one button width is still free after
				// the left button.
				if ( showRightScrollButton &&
					 buttonRect.Width >= scrollbarWidth )
				{
					OwnerHeaderScrollButtonUIElement	rightButton = ExtractExistingElement( elements, typeof(OwnerHeaderScrollButtonUIElement), true ) as OwnerHeaderScrollButtonUIElement;

					if( rightButton == null )
						rightButton = new OwnerHeaderScrollButtonUIElement( this, ScrollButton.Right );
					else
						rightButton.Initialize( ScrollButton.Right ); 

					Rectangle buttonElementRect  = buttonRect;
					// Placed flush with the right edge of the remaining area, minus the button and
					// its padding.
					buttonElementRect.X = buttonRect.Right -  ( scrollbarWidth  + ( padding * 2 ) );
					buttonElementRect.Y = standardButtonTop;
					buttonElementRect.Size = standardButtonSize;

					rightButton.Rect			= buttonElementRect;

					this.ChildElements.Add( rightButton );

					rightButton.VerifyEnabledState();

					// Adjust the button area to no longer include the scroll button area
					buttonRect.Width	-= scrollbarWidth  + ( padding * 2 );		

				}
			}
            // Get the header appearance image and align the image in the elements rect and add to the childelements
            // collection
            ImageUIElement imageElement = null;
            // The image is aligned inside the free area less padding. Left alignment moves the
            // free area's start past the image. Left and Right both shrink its width; Center
            // leaves it unchanged.
            if (null != hdrAppearance.Image &&
                hdrAppearance.Image is Image)
            {
                Image image = hdrAppearance.Image as Image;

                imageElement = ExtractExistingElement(elements, typeof(ImageUIElement), true) as ImageUIElement;
                if (imageElement == null)
                    imageElement = new ImageUIElement(this, image);
                else
                    imageElement.Image = image;

                Size size = new Size(image.Width, image.Height);

                Rectangle imageRect = buttonRect;
                imageRect.X += padding;
                imageRect.Width -= padding * 2;

                imageRect = UltraMonthViewSingleBase.GetAlignedRectangle(size, AppearanceData.ContentAlignmentFromHVAlign(hdrAppearance.ImageHAlign, hdrAppearance.ImageVAlign), imageRect);

                imageElement.Rect = imageRect;

                this.ChildElements.Add(imageElement);

                if (hdrAppearance.ImageHAlign == HAlign.Left)
                    buttonRect.X += size.Width + padding * 2;

                if (hdrAppearance.ImageHAlign != HAlign.Center)
                    buttonRect.Width -= size.Width + padding * 2;
            }

			// Are we doing the dropdown on the bottom?
			if ( this.ShouldDisplayDropDownButton &&
				 buttonRect.Width >= scrollbarWidth )
			{
				// The drop-down button is also right-aligned in whatever width remains after the
				// scroll buttons and image.
				OwnerHeaderDropDownButtonUIElement dropdownButton = ExtractExistingElement( elements, typeof(OwnerHeaderDropDownButtonUIElement), true ) as OwnerHeaderDropDownButtonUIElement;
				if( dropdownButton == null )
					dropdownButton = new OwnerHeaderDropDownButtonUIElement( this );

				Rectangle buttonElementRect = buttonRect;

				
				buttonElementRect.Size = standardButtonSize;
				buttonElementRect.X = buttonRect.Right - ( scrollbarWidth  + ( padding * 2 ) );
				buttonElementRect.Y = standardButtonTop;
				
				dropdownButton.Rect = buttonElementRect;
				this.ChildElements.Add( dropdownButton );

				// Adjust the button area to no longer include the scroll button area
				buttonRect.Width	-= scrollbarWidth  + ( padding * 2 );		
			}

            // Get the Owner text and align the text within the elements rect(after the element's image)  
            // and add to the childelements collection
            TextUIElement textUI = null;
            // An empty owner name produces no text element.
            string ownerDisplayName = this.owner.NameResolved;
            if (ownerDisplayName.Length > 0)
            {
                textUI = UIElement.ExtractExistingElement(elements, typeof(TextUIElement), true) as TextUIElement;
                if (textUI == null)
                    textUI = new TextUIElement(this, ownerDisplayName);
                else
                    textUI.Text = ownerDisplayName;

                Size size = this.UltraMonthViewSingleBase.MeasureString(ownerDisplayName, this);
                // The measured width is clamped to the free area, so the name never extends under
                // the buttons.
                size.Width = Math.Min(size.Width, buttonRect.Width);

                Rectangle textRect = UltraMonthViewSingleBase.GetAlignedRectangle(size, AppearanceData.ContentAlignmentFromHVAlign(hdrAppearance.TextHAlign, hdrAppearance.TextVAlign), buttonRect);

                textUI.Rect = textRect;

                // The owner name is always drawn on one line with no wrapping.
                textUI.WrapText = textUI.MultiLine = false;
                this.ChildElements.Add(textUI);
            }	
		}
		#endregion PositionChildElements

		#region InitAppearance

		/// <summary>
		/// Initializes the appearance object associated with this UI element.
		/// </summary>
		/// <param name="appearance"></param>
		/// <param name="requestedProps"></param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.UltraMonthViewSingleBase.ResolveOwnerHeaderAppearance( this.Owner, ref appearance, ref requestedProps );
		}
		#endregion InitAppearance

		#region ClipChildren

		/// <summary>
		/// Overridden. Indicates whether child element should be clipped to this element's borders/margins.
		/// </summary>
		protected override bool ClipChildren
		{
			get	{ return true; }
		}
		#endregion ClipChildren

		#region IValueListOwner Members

		#region OnCloseUp

		/// <summary>
		/// Called when the value list is closed up.
		/// </summary>
		void IValueListOwner.OnCloseUp()
		{
			// When the list closes, the button is set back to hot-tracked or normal depending on
			// where the mouse is now.
			DropDownButtonUIElement dropdownButton = this.GetDescendant( typeof(DropDownButtonUIElement) ) as DropDownButtonUIElement;
	
			if ( dropdownButton != null )
			{
				Point mousePoint = this.UltraMonthViewSingleBase.PointToClient( Control.MousePosition );

				bool mouseInButton = dropdownButton.Rect.Contains( mousePoint );

				dropdownButton.ButtonState = mouseInButton ? UIElementButtonState.HotTracked : UIElementButtonState.Normal;
				dropdownButton.Invalidate( true );
			}

			ValueList dropdownList = this.UltraMonthViewSingleBase.SwapDropDownList;

			IValueList ivalueList = dropdownList as IValueList;
			if (null != ivalueList)
				ivalueList.DeActivate(this);

			// Focus returns to the month view after the list closes.
			ScheduleUtilities.FocusIGControl( this.UltraMonthViewSingleBase );
		}
		#endregion OnCloseUp

		#region OnSelectionChangeCommitted

		/// <summary>
		/// Called when the committed selection changes.
		/// </summary>
		void IValueListOwner.OnSelectionChangeCommitted()
		{
			// Picking an owner swaps it into this header's position. Picking nothing, a non-owner
			// item or the same owner does nothing.
			ValueList dropdownList = this.UltraMonthViewSingleBase.SwapDropDownList;

			// get the selected item
			ValueListItem selItem = dropdownList.SelectedItem as ValueListItem;
			if (null == selItem)
				return;

			// get the selected owner
			Owner selOwner = selItem.DataValue as Owner;
			if (null == selOwner)
				return;

            // If we are trying to set the active owner to the same owner that is already active then just return 
            if ( selOwner == this.Owner )
                return;

			//	swap the active owner
			Owner activeOwner = this.Owner;
			if ( activeOwner != null )
			{
				UltraCalendarInfo info = this.UltraMonthViewSingleBase.CalendarInfo;
				// After the swap, the active owner is set only if it differs, so no redundant
				// change is raised.
				info.Owners.SwapOwners ( selOwner, activeOwner);

				if (this.UltraMonthViewSingleBase.ActiveOwner != selOwner)
					this.UltraMonthViewSingleBase.ActiveOwner = selOwner;
			}
		}
		#endregion OnSelectionChangeCommitted

		#region ResolveValueListAppearance

		/// <summary>
		/// Called to resolve the value list appearance.
		/// </summary>
		/// <param name="appData"></param>
		/// <param name="requestedProps"></param>
		void IValueListOwner.ResolveValueListAppearance(ref AppearanceData appData, AppearancePropFlags requestedProps)
		{
			// fallback to global appearances
			if (0 != (requestedProps & AppearancePropFlags.BackColor) && 
				!appData.HasPropertyBeenSet(AppearancePropFlags.BackColor))
			{
				// System window colours are used only when a colour is requested and not already
				// set. The request flag is then cleared so later stages do not resolve it again.
				appData.BackColor = SystemColors.Window;
				requestedProps &= ~ AppearancePropFlags.BackColor;
			}

			if (0 != (requestedProps & AppearancePropFlags.ForeColor) && 
				!appData.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
			{
				appData.ForeColor = SystemColors.WindowText;
				requestedProps &= ~ AppearancePropFlags.ForeColor;
			}
		}
		#endregion ResolveValueListAppearance

		#region Control

		/// <summary>
		/// Gets the control hosting the value list.
		/// </summary>
		System.Windows.Forms.Control IValueListOwner.Control
		{
			get { return this.UltraMonthViewSingleBase; }
		}
		#endregion Control

		#region UltraControl

		/// <summary>
		/// Gets the control hosting the value list.
		/// </summary>
		IUltraControl IValueListOwner.UltraControl
		{
			get { return this.Control as UltraScheduleControlBase; }
		}
		#endregion UltraControl

		#region SizeOfImages

		/// <summary>
		/// Gets the size to be used for images displayed on items in the value list.
		/// </summary>
		Size IValueListOwner.SizeOfImages
		{
			get { return new Size( BUTTON_MAX_HEIGHT, BUTTON_MAX_HEIGHT ); }
		}
		#endregion SizeOfImages

		#region IsDropDownList

		/// <summary>
		/// Gets whether the owner is for a drop-down list (i.e. an UltraCombo or Infragistics.Win.UltraWinGrid.ValueList)
		/// </summary>
		bool IValueListOwner.IsDropDownList
		{
			get { return true; }
		}
		#endregion IsDropDownList

		#region ScrollBarLook

		/// <summary>
		/// Gets the scrollbar look for the dropdown.
		/// </summary>
		ScrollBarLook IValueListOwner.ScrollBarLook
		{
			get { return this.UltraMonthViewSingleBase?.CalendarLook.ScrollBarLook; }
		}
		#endregion ScrollBarLook

		#region ScrollBarViewStyle

		/// <summary>
		/// Gets the scrollbar viewstyle for the dropdown.
		/// </summary>
		ScrollBarViewStyle IValueListOwner.ScrollBarViewStyle
		{
			get 
			{
				UltraMonthViewSingleBase monthView = this.UltraMonthViewSingleBase;

				if (monthView != null && monthView.CalendarLook.ViewStyle == ViewStyle.Office2007)
					return ScrollBarViewStyle.Office2007;

				return ScrollBarViewStyle.Default; 
			}
		}
		#endregion ScrollBarViewStyle

		#region DisplayStyle

		/// <summary>
		/// Gets the display style for the dropdown.
		/// </summary>
		EmbeddableElementDisplayStyle IValueListOwner.DisplayStyle
		{
			get 
			{
				UltraMonthViewSingleBase monthView = this.UltraMonthViewSingleBase;

                if (monthView != null && monthView.CalendarLook.ViewStyle == ViewStyle.Office2007)
                    return EmbeddableElementDisplayStyle.Office2007;
               
                return EmbeddableElementDisplayStyle.Default;            
			}
		}
		#endregion DisplayStyle

		#region OnListGotFocus

		/// <summary>
		/// Called when the list is entered (got focus)
		/// </summary>
		void IValueListOwner.OnListGotFocus()
		{
		}
		#endregion OnListGotFocus

		#region OnSelectedItemChanged
		void IValueListOwner.OnSelectedItemChanged()
		{
		}
		#endregion OnSelectedItemChanged

		#region ImageList
		System.Windows.Forms.ImageList IValueListOwner.ImageList
		{
			get { return null; }
		}
		#endregion //ImageList

		#region ValueLists
		ValueListsCollection IValueListOwner.ValueLists
		{
			get { return null; }
		}
		#endregion //ValueLists
		#region EditControl
		/// <summary>
		/// EditControl
		/// </summary>
		Control IValueListOwner.EditControl
		{
			get{ return null; }
		}
		#endregion //EditControl

		#endregion IValueListOwner Members

		#region DoDropDown

		/// <summary>
		/// Handles the click of the dropdown button.
		/// </summary>
		/// <param name="dropdownButtonRect"></param>
		internal void DoDropDown( Rectangle dropdownButtonRect )
		{
			// Sets the dropdown properties.
			ValueList dropdownList = this.UltraMonthViewSingleBase.SwapDropDownList;

			IValueList ivalueList = dropdownList as IValueList;
			// Does nothing if the list is already dropped down. Otherwise it refreshes the list
			// contents before activating it.
			if (null != ivalueList && !ivalueList.IsDroppedDown)
			{
				// Verify contents of drop down becasue we may be able to
				// pre populate it with available owners that are not being used
				// 
				this.UltraMonthViewSingleBase.VerifySwapDropDownList();

				// Activates the value list.
				ivalueList.Activate(this);

				Rectangle rect = this.Rect;

				ControlUIElementBase mainElement = this.ControlElement;
				// Without a control element the zoom defaults to 1.0, so the rectangles stay as
				// given.
				float zoomFactor = ( mainElement != null ) ? mainElement.ZoomFactor : 1.0f;
				dropdownButtonRect = Utilities.GetRectangleForZoomFactor( dropdownButtonRect, zoomFactor, false );
				rect = Utilities.GetRectangleForZoomFactor( rect, zoomFactor, false );

				// Transforms the rectangle into screen coordinates.
				rect = this.UltraMonthViewSingleBase.RectangleToScreen( rect );
				dropdownList.DropDownListWidth = -1;
				// The list is at least as wide as the span from the header's left edge to the
				// button's right edge. For example, a header at screen x 200 and a button ending
				// at 350 give a minimum of 150.
				dropdownList.DropDownListMinWidth = dropdownButtonRect.Right - rect.Left;

				// Drops down the associated value list.
				ivalueList.DropDown( rect, -1, Owner.NameResolved );

			}	// end of - if (null != ivalueList)
		}
		#endregion //DoDropDown

		#region Accessibility

		/// <summary>
		/// Gets a <see cref="UIRole"/> object representing the role that is applicable to this element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get 
			{
                UltraScheduleControlBase sched = this.Control as UltraScheduleControlBase;

				UltraScheduleControlRoleBase role = sched != null ? sched.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole scheduleControlRole = ScheduleControlBaseApplicationStylingRole.ScheduleOwnerHeader;

				return role.GetRole(scheduleControlRole);
			}
		}

		#endregion //Accessibility

	}
}
