using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using System.Diagnostics;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// UIElement for a day in the all-day-event area.
    /// </summary>
    public class AllDayEventAreaDayUIElement : UIElement
    {
        #region Private Members

		// Keep track of the last button pressed so that we only do the one-click-add
		// if the left mouse button was double-clicked. There is no getter on the message
		// to determine the button that was pressed, so the button is taken from the
		// MouseEventArgs passed to OnMouseDown.
        private MouseButtons lastMouseDownButton = MouseButtons.None;

		/// <summary>
		/// Created lazily by AccessibilityInstance and cleared by Initialize, so a reused element
		/// rebuilds its name and description for its new day and owner.
		/// </summary>
		private AllDayEventAreaDayUIElementAccessibleObject accessibleInstance = null;

		#region Nested Class

		/// <summary>
		/// Accessible object implementation for AllDayEventAreaDayUIElement
		/// </summary>
		internal class AllDayEventAreaDayUIElementAccessibleObject : UIElementAccessibleObject
		{
			private AllDayEventAreaDayUIElement	allDayEventAreaDayElement = null;

			/// <summary>
			/// Initializes a new instance of a AllDayEventAreaDayUIElementAccessibleObject
			/// </summary>
			public AllDayEventAreaDayUIElementAccessibleObject(	AllDayEventAreaDayUIElement allDayEventAreaDayElement,
				System.Windows.Forms.AccessibleRole	role, 
				string name, 
				string description ) 
				: base( allDayEventAreaDayElement, role, name, description )
			{
				// The accessible object reads the element's DayView and Date on every call, so it
				// cannot exist without one.
				if ( allDayEventAreaDayElement == null )
					throw new System.ArgumentNullException( "allDayEventAreaDayElement" );

				this.allDayEventAreaDayElement	= allDayEventAreaDayElement;
			}

			/// <summary>
			/// Retrieves accessibility object from specified child element
			/// </summary>
			public override System.Windows.Forms.AccessibleObject GetChild(int index)
			{
				int count = 0;
				Infragistics.Win.UIElement[] elements = null;
				this.GetAccessibleChildrenHelper(out elements, out count);

				// Validate index
				Infragistics.Win.UIElement	child = ( ( index < 0 )||( index >= count )) ?
					null : elements[ index];

				return child != null ? child.AccessibilityInstance : null;
			}

			/// <summary>
			/// Gets a count of the number of accessible children
			/// </summary>
			public override int GetChildCount()
			{
				int count = 0;
				Infragistics.Win.UIElement[] elements;
				this.GetAccessibleChildrenHelper(out elements, out count);

				return count;
			}

			/// <summary>
			/// Collects the all-day event elements of the enclosing all-day area whose StartDate
			/// equals this day's date. Events that began on an earlier day are not children here
			/// even if they span this day.
			/// </summary>
			private void GetAccessibleChildrenHelper(out Infragistics.Win.UIElement[] elements, out int count)
			{
				AllDayEventAreaUIElement allDayEventAreaElement = 
					this.allDayEventAreaDayElement.GetAncestor(typeof(AllDayEventAreaUIElement)) as AllDayEventAreaUIElement;

				System.Collections.ArrayList allAllDayEventElements = UltraDayView.DayViewAccessibleObject.GetChildUIElements(allDayEventAreaElement, typeof(AllDayEventUIElement));

				System.DateTime	myDate = this.allDayEventAreaDayElement.Date;

				// Remove any appointments which do not fall on the date for the give day element.
				//
				for ( int i = allAllDayEventElements.Count - 1; i >= 0; --i )
				{
					AllDayEventUIElement eventElement =
						allAllDayEventElements[ i ] as AllDayEventUIElement;

					if (  eventElement.StartDate != myDate )
						allAllDayEventElements.RemoveAt( i );
				}

				// Shared by GetChild and GetChildCount, so both see the same list. It is rebuilt
				// on every call, so the count and indexes can change between calls after a
				// relayout.
				elements = (Infragistics.Win.UIElement[]) allAllDayEventElements.ToArray( typeof(Infragistics.Win.UIElement) );

				count = elements.Length;
			}

			/// <summary>
			/// Returns the child object that has the keyboard focus.
			/// </summary>
			public override System.Windows.Forms.AccessibleObject GetFocused()
			{
				// If the element is focused, return the element
				return (this.State & AccessibleStates.Focused)==AccessibleStates.Focused ? 
					this.AccessibleObject : null;
			}

			/// <summary>
			/// Retrieves the currently selected child
			/// </summary>
			public override System.Windows.Forms.AccessibleObject GetSelected()
			{
				// If the element is selected, return the element
				return (this.State & AccessibleStates.Selected)==AccessibleStates.Selected ? 
					this.AccessibleObject : null;
			}

			/// <summary>
			/// Returns the object that is the parent of the AccessibleObject.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					// With grouping in effect the parent is the enclosing group element's
					// accessible object, otherwise the control's. If no group ancestor is found
					// the parent is null.
					UltraDayView dayView = this.allDayEventAreaDayElement.DayView;
					bool groupingEnabled = dayView.IsAppointmentGroupingInEffect;

					if ( groupingEnabled )
					{
						GroupUIElement parentElement =
							this.allDayEventAreaDayElement.GetAncestor(typeof(GroupUIElement))
							as GroupUIElement;

						return parentElement != null ? parentElement.AccessibilityInstance : null;
					}
					else
						return ((Control)dayView).AccessibilityObject;
				}
			}

			/// <summary>
			/// Modifies the selection or moves the keyboard focus of the Control.
			/// </summary>
			public override void Select(System.Windows.Forms.AccessibleSelection flags)
			{
				UltraDayView dayView = this.allDayEventAreaDayElement.DayView;
				if ( dayView == null )
					return;

				// Process the selection
				ISelectionManager	manager = dayView as ISelectionManager;
				// VisibleDayIndex is used without a range check here and in State, so it must
				// index into VisibleDays while the accessible object is in use.
				Infragistics.Shared.ISelectableItem selectableItem = 
					dayView.VisibleDays[ this.allDayEventAreaDayElement.VisibleDayIndex ];

				UltraDayView.DayViewAccessibleObject.ProcessSelection( manager, selectableItem, flags );
			}

			/// <summary>
			/// Gets the state of this AccessibleObject.
			/// </summary>
			public override System.Windows.Forms.AccessibleStates State
			{
				get
				{
					// Start out with no state
					AccessibleStates state = AccessibleStates.None;

					// Determine if the visible days is selected
					UltraDayView dayView = this.allDayEventAreaDayElement.DayView;
					if ( dayView == null )
						return state;
					
					Infragistics.Shared.ISelectableItem selectableItem = 
						dayView.VisibleDays[ this.allDayEventAreaDayElement.VisibleDayIndex ];
					bool selected = selectableItem.IsSelected;

					// Always indicate it is selectable and focusable
					state |= AccessibleStates.Selectable;
					state |= AccessibleStates.Focusable;

					// Indicate the appropriate state
					if ( ! dayView.Visible )
						state |= AccessibleStates.Invisible;

					if ( selected )
						state |= AccessibleStates.Selected;
					
					// Focused only when the day view's focusable visible day is this element's
					// visible day. The owner is not compared, so every owner's cell for that day
					// reports focus.
					VisibleDay element = dayView.GetFocusableItem( DayViewFocusableItem.VisibleDay ) as VisibleDay;
					if ( element != null && element == dayView.VisibleDays[ this.allDayEventAreaDayElement.VisibleDayIndex ] )
						state |= AccessibleStates.Focused;
					
					// An empty Bounds means the element is not laid out on screen.
					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			/// <summary>
			/// Navigates the control based on the specified navigation direction.
			/// </summary>
			public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				UltraDayView dayView = this.allDayEventAreaDayElement.DayView;
				if ( null == dayView || null == dayView.UIElement )
					return null;

				UIElement rootElement = dayView.UIElement;
				if ( null == rootElement )
					return null;

				UIElement child	 = null;

				switch ( navdir )
				{
					case AccessibleNavigation.Left:
					case AccessibleNavigation.Right:
					{
						System.Collections.ArrayList allDayEventAreaDayElements = new System.Collections.ArrayList();
						
						// Left and Right step through the all-day day elements of the whole
						// control in search order. At either end, or if this element is not found
						// (index -1), null is returned.
						UltraDayView.DayViewAccessibleObject.GetDescendantUIElements( rootElement, typeof(AllDayEventAreaDayUIElement), ref allDayEventAreaDayElements, true );

						int currentIndex = allDayEventAreaDayElements.IndexOf( this.allDayEventAreaDayElement );
						int newIndex = ( navdir == AccessibleNavigation.Left ) ?
							currentIndex - 1 : currentIndex + 1;

						if( 0 <= newIndex && newIndex < allDayEventAreaDayElements.Count )
							child = allDayEventAreaDayElements[ newIndex ] as AllDayEventAreaDayUIElement;
					}
						break;

					case AccessibleNavigation.Up:
					{
						// depending on the grouping style, we will navigate to the
						// day header or owner header
						DayViewGroupingStyle groupingStyle = dayView.GroupingStyle;
						// Under OwnerWithinDate the header directly above this cell is the owner
						// header, otherwise the day header.
						System.Type typeOfElement = groupingStyle == DayViewGroupingStyle.OwnerWithinDate ?
							typeof(OwnerHeaderUIElement ) : typeof(DayHeaderUIElement);

						UIElement associatedElement = this.allDayEventAreaDayElement.GetAssociatedElement(typeOfElement);

						child = associatedElement;
						break;
					}

					case AccessibleNavigation.Down:
					{
						DayUIElement dayElement =
							this.allDayEventAreaDayElement.GetAssociatedElement(typeof(DayUIElement))
							as DayUIElement;

						child = dayElement;
						break;
					}
				}

				return child != null ? child.AccessibilityInstance : null;
			}

			public override string DefaultAction
			{
				get
				{
					UltraDayView dayView	 = this.allDayEventAreaDayElement.DayView;
					// The double-click action is only advertised and performed when the control
					// shows the appointment dialog itself.
					bool		 autoDialog	 = dayView != null && dayView.AutoAppointmentDialog;

					if ( autoDialog )
					{
						string doubleClick = Shared.SR.GetString("WinScheduleAccessibleObject_DefaultAction_DoubleClick");

						return doubleClick;
					}
					else
						return base.DefaultAction;
				}
			}

			public override void DoDefaultAction()
			{
				UltraDayView dayView	 = this.allDayEventAreaDayElement.DayView;
				bool		 autoDialog	 = dayView != null && dayView.AutoAppointmentDialog;

				if ( autoDialog )
				{
					// Selecting first makes this day the focused and selected day before the
					// dialog opens, as a mouse double-click would.
					this.Select( AccessibleSelection.TakeFocus | AccessibleSelection.TakeSelection );

					// The mouse-button check is skipped because no mouse was involved.
					this.allDayEventAreaDayElement.OnDoubleClickHelper( false, false );
				}
				else
					base.DoDefaultAction();
			}
		}
		#endregion Nested Class

		#endregion Private Members

		#region Constructor
        /// <summary>
        /// Initializes a new <see cref="AllDayEventAreaDayUIElement"/> class. 
        /// </summary>
        /// <param name="parent">Parenting UIElement</param>
        /// <param name="visibleDayIndex">The index of the <see cref="VisibleDay"/> that this element represents</param>
        public AllDayEventAreaDayUIElement(UIElement parent, 
            int visibleDayIndex,
			Owner owner,
			bool isFirstVisibleDay,
			bool isLastVisibleDay )
            : base( parent)
		{
			// Initialize repeats these assignments for reused elements, so a new field must be set
			// in both places.
			this.isFirstVisibleDay = isFirstVisibleDay;
			this.isLastVisibleDay = isLastVisibleDay;

			this.visibleDayIndex = visibleDayIndex;

			// Binds the element to the VisibleDay, so visibleDayIndex must be a valid index into
			// VisibleDays at construction.
			this.PrimaryContext = this.DayView.VisibleDays[visibleDayIndex];

			this.owner = owner;
        }
		#endregion Constructor

		#region Base Overrides

        #region BorderSides

        /// <summary>
        /// Determines the borders for this UIElement
        /// </summary>
        public override Border3DSide BorderSides
        {
            get
            {
				// Office2007 gives every cell left, right and bottom borders. Other styles give
				// each cell a left border and only the last column a right one, so adjacent cells
				// never draw a doubled line.
				if ( this.DayView.ViewStyleResolved == ViewStyle.Office2007 )
					return Border3DSide.Left | Border3DSide.Right | Border3DSide.Bottom;
				else
				{
					Border3DSide borderSide = Border3DSide.Left;

					if (this.isLastVisibleDay)
						borderSide |= Border3DSide.Right;

					return borderSide;
				}
            }
        }

        #endregion BorderSides

        #region BorderStyle

        /// <summary>
        /// Returns the border style of the UIElement.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return UIElementBorderStyle.Solid;
			}
		}

		#endregion BorderStyle

		#region DrawBackColor

		/// <summary>
		/// Overrridden. Draws the back color of the element.
		/// </summary>
		/// <param name="drawParams">The drawing params.</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// Outside Office2007 the back color is painted only when the day is shown as selected,
			// leaving the parent area's background visible otherwise.
			if ( this.DayView.ViewStyleResolved == ViewStyle.Office2007 )
				base.DrawBackColor( ref drawParams );
			else
			{
				// Adjust rect for drawing
				Rectangle rect = this.RectInsideBorders;
				drawParams.AdjustForDrawing( ref rect );

				// If the element is selected, then fill it with the selected
				// backcolor
				if ( this.DisplayAsSelected )
					drawParams.DrawBackColor( rect );
			}
		}

		#endregion //DrawBackColor
		
		#region DrawBorders

		/// <summary>
		/// Overrridden. Draws the borders of the element.
		/// </summary>
		/// <param name="drawParams">The drawing params.</param>
		protected override void DrawBorders( ref UIElementDrawParams drawParams )
		{
			if ( this.DayView.ViewStyleResolved == ViewStyle.Office2007 )
				base.DrawBorders( ref drawParams );
			else
			{
				// If this is not the first column, draw the left border
				if ( this.isFirstVisibleDay )
					return;

				// Adjust rect for drawing
				Rectangle rect = this.Rect;
				drawParams.AdjustForDrawing(ref rect);

				System.Drawing.Pen pen = drawParams.GetPen( DrawCache.PenType.Solid, drawParams.AppearanceData.BorderColor );
				drawParams.Graphics.DrawLine( pen, new Point( rect.Left, rect.Top ), new Point( rect.Left, rect.Bottom - 1 ) );
			}
		}

		#endregion //DrawBorders
		
		#region DrawForeground

		/// <summary>
        /// Draws the foreground of the element
        /// </summary>
        /// <param name="drawParams">The drawing params</param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams )
		{
		}
		#endregion // DrawForeground 

		#region GetContext

		// Check for the Owner and DateTime types in the type parameter and return
		// the owner and the date of this element.
		// 
		/// <summary>
		/// Returns the primary or user-specified context for the UIElement if it was set. Otherwise checks the parent
		/// elements if checkParentElementContext is set to true. If it is false currently it will also check its parent ui element's Context ( if checkParentElementContext is false ) null will be returned if the object type 
		/// is not found
		/// </summary>
		/// <param name="type">The type used when searching for the correct context</param>
		/// <param name="checkParentElementContexts">The flag which indicates whether or not to check the contexts of the parent elements if the context was not found.</param>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{
			// The owner is only returned when the cell has one. Otherwise the lookup falls through
			// to the DateTime check and then to the base context search.
			if (typeof(Owner).IsAssignableFrom(type) && null != this.owner)
				return this.owner;
			else if ( typeof(DateTime).IsAssignableFrom(type) )
			{
				UltraDayView dayView = this.DayView;
				// Returns null instead of throwing when the index is outside VisibleDays, so
				// callers must check for null before unboxing.
				return visibleDayIndex >= 0 && visibleDayIndex < dayView.VisibleDays.Count ?
					(object)dayView.VisibleDays[visibleDayIndex].Date : 
					null;
			}
			else
				return base.GetContext (type, checkParentElementContexts);
		}

		#endregion //GetContext

        #region InitAppearance 

        /// <summary>
        /// Initializes the AppearanceData with the all-day event area appearance.
        /// </summary>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
			UltraDayView dayView = this.DayView;

			// Indexes without a range check, so the day must still be in VisibleDays when
			// appearance is resolved.
			DateTime date = dayView.VisibleDays[visibleDayIndex].Date;
			bool displayAsSelected = this.DisplayAsSelected;

			dayView.ResolveAllDayEventAreaAppearance( ref appearance, ref requestedProps, date, this.owner, displayAsSelected );
        }

        #endregion InitAppearance

		#region OnDoubleClick

		/// <summary>
		/// Overridden.  Creates a new appointment and activates it for editing.
		/// </summary>
		/// <param name="adjustableArea">
		/// Indicates whether the double-click was made above, compared to inside, the appointment area.
		/// </param>
		protected override void OnDoubleClick(bool adjustableArea) 
		{
			// A real double-click only acts if the last button pressed over this element was the
			// left one.
			this.OnDoubleClickHelper( adjustableArea, true );	
		}

		internal void OnDoubleClickHelper(bool adjustableArea, bool verifyLastMouseButtonDown ) 
		{
			base.OnDoubleClick(adjustableArea);

			UltraDayView dayView = this.DayView;

			// verifyLastMouseButtonDown is false for the accessibility default action, which has
			// no mouse press to check.
			bool	doProcess = this.lastMouseDownButton == MouseButtons.Left || !verifyLastMouseButtonDown;

			if ( dayView.AutoAppointmentDialog && doProcess)
			{
				// Check if the owner is locked.
				if ( null != this.owner && this.owner.Locked )
					return;
				
				// End any in-progress in-place edits.
				dayView.InPlaceApptEditManager.EndCurrentEdit(false, true);

				// Dialog should not be shown if an in-place edit is in progress because
				// it messes up the context of the in-place edit. Without the context, the
				// edit cannot be properly completed and the result is that the control 
				// locks up and cannot be canceled.
				//
				if ( ! dayView.InPlaceApptEditManager.EditInProgress )
					dayView.CalendarInfo.DisplayAppointmentDialog(
						this.DayView.VisibleDays[ this.VisibleDayIndex ].Date
						, this.DayView.VisibleDays[ this.VisibleDayIndex ].Date.AddMinutes(30)
						, true, this.owner );
			}
		}

		#endregion //OnDoubleClick

		#region OnMouseDown

		// Use the OnMouseDown to track the button that was pressed so we can determine
		// if the double-click contained at least 1 click with the left mouse button
		/// <summary>
		/// Overridden. Invoked when the user presses a mouse button while the cursor is over the element.
		/// </summary>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			bool result = base.OnMouseDown (e, adjustableArea, ref captureMouseForElement );

			// Recorded after the base call so the double-click check sees the button of this
			// press.
			this.lastMouseDownButton = e.Button;

			return result;
		}
		#endregion //OnMouseDown		

		#region OnMousePanVertical
		/// <summary>
		/// Overridden. Should get called when the mouse is 'flicked' vertically.
		/// </summary>
		/// <param name="delta"></param>
		protected override void OnMousePanVertical( int delta )
		{
			// Only the sign of delta is used. Each flick moves the all-day rows by exactly one
			// position, whatever its size.
			if ( delta == 0 )
				return;

			AllDayEventManager allDayEventManager = this.DayView.AllDayEventManager;
			int scrollPos = allDayEventManager.ScrollPos;

			scrollPos += delta < 0 ? -1 : 1;
			allDayEventManager.ScrollManager.SetScrollPos( scrollPos );
		}
		#endregion // OnMousePanVertical

		#region SupportsVerticalMousePanning
		/// <summary>
		/// Overridden. Returns true if the element supports vertical mouse panning.
		/// </summary>
		protected override bool SupportsVerticalMousePanning
		{
			get
			{
				AllDayEventManager allDayEventManager = this.DayView.AllDayEventManager;
				// Panning is claimed only when there is room to scroll for this cell's owner and
				// date. Both contexts must resolve, or the scroll manager cannot be queried.
				if ( ! allDayEventManager.HasScrollBarOrScrollButtons )
					return false;

				Owner owner = (Owner)this.GetContext( typeof( Owner ) );
				object objDate = this.GetContext( typeof( DateTime ) );
				if ( null == owner || null == objDate )
					return false;

				DateTime date = (DateTime)objDate;

				if ( allDayEventManager.ScrollManager.CanScrollUp( owner, date )
					|| allDayEventManager.ScrollManager.CanScrollDown( owner, date ) )
					return true;

				return base.SupportsVerticalMousePanning;
			}
		}
		#endregion // SupportsVerticalMousePanning
		#endregion BaseOverrides

		#region Properties 

		#region Private Properties

		#region DayView

		internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

		#endregion DayView

		#region DisplayAsSelected

		internal bool DisplayAsSelected
		{
			get 
			{ 
				UltraDayView dayView = this.DayView;

				if ( dayView.HideSelection )
					return false;

				// With grouping, only the active owner's cells show the day's selection, even
				// though selection is kept per visible day.
				if ( dayView.GroupingStyle != DayViewGroupingStyle.NoGrouping && dayView.ActiveOwner != this.owner )
					return false;

				// Make sure the visible day index is within the range of visible days.
				// 
				if ( !( visibleDayIndex >= 0 && visibleDayIndex < dayView.VisibleDays.Count ) )
					return false;

				return ( dayView.VisibleDays[ visibleDayIndex ] as Infragistics.Shared.ISelectableItem ).IsSelected;				
			}
		}

		#endregion DisplayAsSelected

		#region VisibleDayIndex

		internal int VisibleDayIndex
        {
            get { return this.visibleDayIndex; }
        }
		#endregion VisibleDayIndex

		#region Owner

		internal Owner Owner
		{
			get { return this.owner; }
		}
		#endregion Owner

		#region Date

		internal DateTime Date
		{
			get
            { 
                UltraDayView dayView = this.DayView;
                    
                
                    // A null DayView yields DateTime.MinValue, but an index outside VisibleDays
                    // still throws.
                    return ( null != dayView ) ? dayView.VisibleDays[visibleDayIndex].Date : DateTime.MinValue; }
		}
		#endregion Date

        // Initializes the element so that it can be reused.
		internal void Initialize(int visibleDayIndex, Owner owner, bool isFirstVisibleDay, bool isLastVisibleDay)
		{
			// Clear the cached accessibility instance since the associated appointments and everything could have changed.
			// 
			this.accessibleInstance = null;

			// Reused elements may move to another column, so the first and last flags are reset
			// with the index.
			this.isFirstVisibleDay = isFirstVisibleDay;
			this.isLastVisibleDay = isLastVisibleDay;

			this.visibleDayIndex = visibleDayIndex;

			this.PrimaryContext = this.DayView.VisibleDays[ visibleDayIndex ];

			this.owner = owner;
		}

		#region WantsMouseHoverNotification

		/// <summary>
		/// Displays the click-to-add indicator if the user hovers over empty area in the day.
		/// </summary>
		protected override void OnMouseHover( )
		{
			base.OnMouseHover( );

			UltraDayView dayView = this.DayView;
			DateTime date = dayView.VisibleDays[ this.visibleDayIndex ].Date;
			if ( dayView.ShouldDisplayClickToAddAppointmentUIElement( dayView.ShowClickToAddIndicatorResolved, date, this.owner, true ) )
			{
				// Hover fires on this element even when the pointer is over a child, such as an
				// event or scroll button. The hit test limits the indicator to bare space in the
				// day.
				Point ptControl = dayView.PointToClient( Control.MousePosition );
				ControlUIElementBase c = ControlElement;
				UIElement el = ((UIElement)c).ElementFromPoint( ptControl );

				// Add the element if the mouse is hovering over the day directly.
				//
				if ( el == this )
				{
					// Use the same logic for positioning of the cliked add indicator 
					// as we use for positioning the all day events.
					//
					bool isOffice2007 = dayView.ViewStyleResolved == ViewStyle.Office2007;
					Rectangle rect = this.RectInsideBorders;
					Rectangle clickIndRect = rect;
					// The indicator spans the day width less the side padding on each side. It
					// sits one pixel above the bottom, the same spot AddAllDayEventElement gives
					// the click-to-add appointment.
					int height = dayView.Metrics.ClickToAddIndicatorHeight;
					clickIndRect.Height = height;
					clickIndRect.Inflate( AllDayEventAreaUIElement.ALLDAYEVENT_SIDE_PADDING * -1, 0 );
					clickIndRect.Y = (rect.Bottom - height) - 1;

					UltraScheduleControlBase.AddClickToAddAppointmentUIElement( this, clickIndRect, true, true );
				}
			}
		}

		/// <summary>
		/// Should return true if the mouse hover (which indicates that the mouse has been at rest over this element
		/// for SystemInformation.MouseHoverTime milliseconds) notification is wanted. The delay time between the 
		/// OnMouseEnter and OnMouseHover gets smaller when the mouse is moved around which will let tool tips 
		/// appear quickly when user is moving the mouse around.
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get 
			{ 
				return this.DayView.ShowClickToAddIndicatorResolved; 
			}
		}

		#endregion // WantsMouseHoverNotification

		#region OnMouseLeave

		/// <summary>
		/// Overridden. Removes the click-to-add indicator from the day.
		/// </summary>
		protected override void OnMouseLeave( )
		{
			base.OnMouseLeave( );

			// Removal runs on every leave, whether or not the indicator was added.
			UltraScheduleControlBase.RemoveClickToAddAppointmentUIElement( this, true );
		}

		#endregion // OnMouseLeave

		#region GetAssociatedElement

		internal UIElement GetAssociatedElement( System.Type typeOfElement )
		{
			if ( typeOfElement == null )
				return null;

			UltraDayView dayView = this.DayView;
			if ( dayView == null )
				return null;

			// Since the day element for this day is a child of the Day header
			// parent element we need to walk that element to locate the other sub element
			// for this day.
			//
			bool	groupingEnabled = dayView.IsAppointmentGroupingInEffect;

			DateTime day = this.Date;

			Owner owner = this.Owner;

			// The matching header or day element lives under the same group when grouping is on,
			// otherwise anywhere under the control element.
			UIElement parentElement = groupingEnabled ? 
				base.GetAncestor(typeof(GroupUIElement)) : 
				base.ControlElement;

			if (parentElement != null)
			{
				// Owner headers are keyed by the owner only. Other elements are keyed
				// by the day, and also by the owner when grouping is in effect.
				//
				object[] keys = (typeOfElement == typeof(OwnerHeaderUIElement) ||
					typeOfElement.IsSubclassOf(typeof(OwnerHeaderUIElement))) ? 
					new object[]{owner} : 
					groupingEnabled ? new object[]{day, owner} : new object[]{day};

				// Use a recursive search to find the child element in case it is
				// not a direct child of the parent
				//
				UIElement childElement = 
					parentElement.GetDescendant(typeOfElement, keys);

				return childElement;
			}
			return null;
		}

		#endregion  // GetAssociatedElement

		#region AccessibilityInstance

		/// <summary>
		/// Gets the accessible object instance for this ui element
		/// </summary>
		public override System.Windows.Forms.AccessibleObject AccessibilityInstance
		{
			get
			{
				if ( this.accessibleInstance == null )
				{
					AccessibleRole accessibleRole = UltraDayView.DayViewAccessibleObject.AccessibleRole_AllDayEventAreaDayUIElement;

					// Owner
					Owner owner = this.owner;
					// For example, "Day name: 3/4/2024 [Owner]". When the cell has no owner the
					// bracketed part is dropped.
					string ownerText = owner != null ? 
						String.Format( " [{0}]", owner.NameResolved ) :
						String.Empty;

					// Day
					UltraDayView dayView			= this.DayView;
					VisibleDay   visibleDay			= dayView.VisibleDays[ this.visibleDayIndex];

					string Object_DisplayName = Shared.SR.GetString( "AllDayEventAreaDayUIElementAccessibleObject_DisplayName" );
					string shortDate				= visibleDay.Date.ToShortDateString();
					string accessibleName			= String.Format( "{0}: {1}{2}", Object_DisplayName, shortDate, ownerText );
					string accessibleDescription	= visibleDay.Date.ToLongDateString();

					this.accessibleInstance =
						new AllDayEventAreaDayUIElement.AllDayEventAreaDayUIElementAccessibleObject(
						this,
						accessibleRole,
						accessibleName,
						accessibleDescription
						);
				}

				return this.accessibleInstance.AccessibleObject;
			}
		}

        #endregion //AccessibilityInstance

        #region IsAccessibleElement
        public override bool IsAccessibleElement
        {
            get { return true; }
        }
        #endregion // IsAccessibleElement
        #endregion Private Properties 

		#endregion Properties

		#region Data Members
		// the index of the VisibleDay that corresponds to this UIElement
		private int visibleDayIndex;
		private Owner owner;
		private bool isFirstVisibleDay;
		private bool isLastVisibleDay;
		#endregion Data Members
    }
}
