using System;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Shared;
using System.Drawing;
using System.Drawing.Design;
using System.Security.Permissions;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	/// <summary>
	///    <para>
	///    A control used to provide a dropdown calendar for the UltraCalendarCombo.
	///    </para>
	/// </summary>
	[ToolboxItem( false )]
	public class UltraCalendarDropDownControl : System.Windows.Forms.Control, IUltraControlElement
	{
		#region Private Members

		/// <summary>
		/// Set once in the constructor and never null afterwards, since a null owner throws.
		/// </summary>
		UltraCalendarCombo calendarComboControl = null;
		#endregion

		#region Constructors
		internal UltraCalendarDropDownControl( UltraCalendarCombo owningControl )
		{
			
			if ( owningControl == null )
				throw new ArgumentNullException();

            // Background painting is suppressed in OnPaintBackground, so the UI element draws the
            // whole surface.
            this.BackColor = SystemColors.Window;

            // Cache the control that owns this dropdown
            //
            this.calendarComboControl = owningControl;

			// All painting happens in OnPaint together with the UI element's own double buffering.
			SetStyle( ControlStyles.AllPaintingInWmPaint, true );
			SetStyle( ControlStyles.ResizeRedraw, true );
            // Not selectable, so focus stays on the combo while the calendar is shown.
            SetStyle(ControlStyles.Selectable, false);
			// MF - double buffering is done in the UI element paint.
			SetStyle( ControlStyles.OptimizedDoubleBuffer, false );
			SetStyle( ControlStyles.StandardClick, true );
			// Double clicks are not raised as DoubleClick, so quick clicks on days come in as
			// separate clicks.
			SetStyle( ControlStyles.StandardDoubleClick, false );
			SetStyle( ControlStyles.ContainerControl, false );
			SetStyle( ControlStyles.CacheText, false );
		}
		#endregion //Constructors

		#region OnPaint
		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="pe">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaint( PaintEventArgs pe )
		{
			
			if ( this.calendarComboControl == null )
				return;

            // No drawing while the combo is mid-update, which avoids painting a partial state.
            if (this.calendarComboControl.IsUpdating)
                return;

            // Because OptimizedDoubleBuffer is off, the element is asked to double buffer itself.
            this.calendarComboControl.CalendarDropDownUIElement.Draw(
                pe.Graphics, pe.ClipRectangle, !this.GetStyle(ControlStyles.OptimizedDoubleBuffer), this.calendarComboControl.AlphaBlendMode, true);

            // AS 8/6/08 UIA support
            // Since a child element may have been added, notify the clients to reorder now.
            //
            if (this.UltraCalendarCombo.AccessibilityNotifyReorder)
            {
                // Sent after drawing, because drawing can create child elements; the flag is
                // cleared so clients are notified only once per request.
                this.AccessibilityNotifyClientsInternal(System.Windows.Forms.AccessibleEvents.Reorder, -1);
                this.UltraCalendarCombo.AccessibilityNotifyReorder = false;
            }
		}

		/// <summary>
		/// Raises the PaintBackground event.
		/// </summary>
		/// <param name="pe">A PaintEventArgs that contains the event data.</param>
		protected override void OnPaintBackground( PaintEventArgs pe )
		{
            // SSP 3/3/06 - App Styling
            // Don't do anything.
		}
		#endregion

        // AS 4/22/05
		#region Cursor
		/// <summary>
		/// Overridden. Returns the cursor for the control.
		/// </summary>
		public override System.Windows.Forms.Cursor Cursor
		{
			get
			{
				if ( null != this.calendarComboControl )
				{
					// An element under the mouse can override the cursor; the assigned cursor is
					// used only when none does.
					Cursor overriddenCursor = this.calendarComboControl.CalendarDropDownUIElement.CurrentCursor;

					if ( null != overriddenCursor )
						return overriddenCursor;
				}

				return  base.Cursor;
			}
            set
            {
                base.Cursor = value;
            }
		}

		/// <summary>
		/// Returns the Cursor value of unmodified by elements UI.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public System.Windows.Forms.Cursor BaseCursor
		{
			get
			{
				return base.Cursor;
			}
		}
		#endregion //Cursor

        //  BF 7/12/05 BR04800
        //  We have to implement this interface so that the 
        //  UIElement sets the monthcalendar elements MainUIElement
        //  property to the proper UIElement (dateUIElement);
        //
        #region IUltraControlElement Members

        ControlUIElementBase IUltraControlElement.MainUIElement
        {
            // Pointing at the combo's drop-down element lets the month calendar elements find
            // their main element.
            get { return this.calendarComboControl.CalendarDropDownUIElement; }
        }

        #endregion

        #region UltraCalendarCombo

        internal UltraCalendarCombo UltraCalendarCombo
        {
            get
            {
                return this.calendarComboControl;
            }
        }

        #endregion //UltraCalendarCombo

        // SSP 8/12/06 BR15136 BR14050
        // For Accessibility, return the Bounds of the dropdown element.
        // 

        #region CalendarDropDownAccessibleObject

        /// <summary>
		/// Area control accessibility object.
		/// </summary>
		protected class CalendarDropDownAccessibleObject : System.Windows.Forms.Control.ControlAccessibleObject
		{
            private UltraCalendarDropDownControl calendarDropDown;

			/// <summary>
			/// Initializes a new instance of the AccessibleObject class.
			/// </summary>
			/// <param name="calendarDropDown">Control associated with accessible object.</param>
			public CalendarDropDownAccessibleObject(UltraCalendarDropDownControl calendarDropDown) 
				: base(calendarDropDown)
			{
				this.calendarDropDown = calendarDropDown;
			}

            #region Bounds

            // AS 10/23/06
            // Actually the accessible object's bounds should be the owner's bounds 
            // relative to the screen.
            //
            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    // Returns the base bounds unchanged.
                    return base.Bounds;
                }
            }

            #endregion //Bounds

            #region GetChild

            // SSP 9/25/06 BR16188
            // Include the scroll buttons in the child AccessibleObjects of the CalendarDropDown.
            // 
            public override System.Windows.Forms.AccessibleObject GetChild(int index)
            {
                // Indices outside 0 to count - 1 return null.
                int count = this.GetChildCount();
				if (index < 0 || index >= count)
					return null;

                // Index 0 is the active day, or this object if there is no active day and the
                // drop-down has focus; otherwise null.
                if (0 == index)
                {
					AccessibleObject child = null;

					child = this.UltraCalendarCombo.ActiveDayAccessibleObject;
					
					if ( null == child )
					{
						if ( this.CalendarDropDown.Focused )
							child = this;
					}
					return child;
                }

                // With scroll buttons, index 1 is the left button, the last index is the right
                // button, and months start at index 2.
                if (this.UltraCalendarCombo.ScrollButtonsVisibleResolved)
                {
                    if (1 == index)
						return this.UltraCalendarCombo.LeftMonthScrollButtonAccessibleObject;

					if (count - 1 == index)
                        return this.UltraCalendarCombo.RightMonthScrollButtonAccessibleObject;

                    // Example: with 3 months, no date buttons and scroll buttons visible, count is
                    // 6; index 4 becomes month 2 and index 5 is the right button.
                    index -= 2;
                }
                else
                    index--;

                int visibleMonthsCount = this.UltraCalendarCombo.VisibleMonths.Count;

                // After the months come the date buttons, with the index rebased to zero.
                if (index < visibleMonthsCount)
                {
                    VisibleMonth visibleMonth = this.UltraCalendarCombo.VisibleMonths[index];
                    if (null != visibleMonth)
                        return visibleMonth.AccessibilityObject;
                }
                else if (this.UltraCalendarCombo.DateButtonAreaVisible)
                {
                    DateButtonsCollection dateButtons = this.UltraCalendarCombo.DateButtons;
                    int dateButtonsCount = dateButtons.Count;
                    // Guards against indices that run past the date buttons.
                    if (dateButtonsCount > 0 && index < visibleMonthsCount + dateButtonsCount)
                    {
                        index -= visibleMonthsCount;
                        return dateButtons[index].AccessibilityObject;
                    }
                }

                return null;
            }
            #endregion //GetChild

            #region GetChildCount

            // SSP 9/25/06 BR16188
            // Include the scroll buttons in the child AccessibleObjects of the CalendarDropDown.
            // 
            public override int GetChildCount()
            {
                UltraCalendarCombo uc = this.UltraCalendarCombo;
                // Counts months, 2 month scroll buttons, 2 year scroll buttons, and date buttons
                // when shown, plus one for the active-day slot at index 0.
                int ret = uc.VisibleMonths.Count
                    + ( uc.MonthScrollButtonsVisibleResolved ? 2 : 0 )
                    + ( uc.YearScrollButtonsVisibleResolved ? 2 : 0 )
                    + ( uc.DateButtonAreaVisible ? uc.DateButtons.Count : 0 );
                
                // This extra slot keeps index 0 for the active day even when that day is null.
                ret++;

                return ret;
            }
            #endregion //GetChildCount

			/// <summary>
			/// Returns currently focused child.
			/// </summary>
			/// <returns>Currently focused child.</returns>
			public override System.Windows.Forms.AccessibleObject GetFocused()
			{
				AccessibleObject focusedObject = null;

				// The drop-down itself counts as focused; otherwise the selected day stands in for
				// it.
				if (this.CalendarDropDown.Focused)
					focusedObject = this;
				else
					focusedObject = this.GetSelected();

				return focusedObject;
			}

			/// <summary>
			/// Returns currently selected child.
			/// </summary>
			/// <returns>Currently selected child.</returns>
			public override System.Windows.Forms.AccessibleObject GetSelected()
			{
				AccessibleObject ret = null;

				UltraCalendarInfo ci = this.UltraCalendarCombo.CalendarInfo;
				if (null == ci)
					return null;

                // Only a fully visible day element for the active day is reported; a partly
                // visible day gives null.
                if (null != ci.ActiveDay)
                {
                    // SSP 1/11/08 BR29207
                    // Some optimizations. Use the GetDescendent method with the filter to only 
                    // find the DayUIElement associated with the active day as opposed to iterating
                    // over all the descendants.
                    // 
                    DayUIElement dayElem = this.UltraCalendarCombo.CalendarControlUIElement().GetDescendant( typeof( DayUIElement ), ci.ActiveDay ) as DayUIElement;
                    if ( null != dayElem && dayElem.IsFullyVisible )
                        ret = dayElem.AccessibilityInstance;
                }

				return ret;
			}

			/// <summary>
			/// Returns object at a particular point on screen.
			/// </summary>
			/// <param name="x">Abscissa in screen coordinates.</param>
			/// <param name="y">Ordinate in screen coordinates.</param>
			/// <returns>AccessibleObject at position or current one if not found.</returns>
			public override System.Windows.Forms.AccessibleObject HitTest(int x, int y)
			{
				// If a visible child control is at the point then return its accessible object.
				//
				if ( !this.Owner.IsDisposed && !this.Owner.Disposing )
				{
					// Child controls are checked first so they win over elements drawn beneath
					// them.
					Point clientPoint = this.Owner.PointToClient( new Point( x, y ) );
					Control childControl = this.Owner.GetChildAtPoint( clientPoint );
					if ( null != childControl && childControl.Visible )
						return this.GetChildControlAccessibleObject( childControl );
				}

                // The base result is returned unless it is this object, in which case the UI
                // elements are searched.
                AccessibleObject descendant = base.HitTest(x, y);

                // If not CalendarDropDown then return that.
				// 
                // SSP 1/14/08 BR29270
				// 
				if ( this != descendant )
					return descendant;

                // Null when the calendar element is missing.
                UIElement mainElement = this.UltraCalendarCombo.CalendarControlUIElement(); 
                if ( null == mainElement )
                    return null;

                return mainElement.HitTest(x, y);
			}

			/// <summary>
			/// Overriden. Navigates proper child and returns appropriate AccessibleObject.
			/// </summary>
			/// <param name="navdir">Navigation directionection.</param>
			/// <returns>AccessibleObject for child if found; null otherwise.</returns>
			public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				// SSP 1/2/08 BR29189
				// Added code from editors that navigates to the first child when FirstChild is passed in
				// for the nav direction.
				// 
				if ( AccessibleNavigation.FirstChild == navdir )
					return this.GetChild( 1 );

				return base.Navigate(navdir);
			}

            #region Role
            /// <summary>
			/// Returns the role of this accessibility object.
			/// </summary>
			public override System.Windows.Forms.AccessibleRole Role
			{
				get
				{
					// Return assigned role
					if (this.CalendarDropDown.AccessibleRole != AccessibleRole.Default)
						return base.Role;
					
					// Otherwise - return generic.
					return AccessibleRole.Table;
				}
			}
            #endregion //Role

            #region State
            /// <summary>
			/// Returns the state of this accessibility object.
			/// </summary>
			public override System.Windows.Forms.AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;
					UltraCalendarCombo control = this.UltraCalendarCombo;

					// A disabled control is marked only Unavailable; focus and visibility are not
					// checked for it.
					if (!control.Enabled)
					{
						state |= AccessibleStates.Unavailable;
					}
					else
					{
						if (control.Visible)
						{
							if (control.CanFocus)
								state |= AccessibleStates.Focusable;

							if (control.Focused)
								state |= AccessibleStates.Focused;
						}
						else
						{
							state |= AccessibleStates.Invisible;
						}
					}
					
					// Check to see if control is off-screen.
					if (this.Bounds.IsEmpty)
						state |= AccessibleStates.Offscreen;
					
					return state;
				} 
			} 
			#endregion //State

            #region Name
                /// <summary>
			/// Overriden.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;
					// Falls back to the combo's name when no accessible name is set.
					return name != null ? name : this.UltraCalendarCombo.Name;
				}
				set
				{
					base.Name = value;
				}
			}
			#endregion //Name

            internal UltraCalendarDropDownControl CalendarDropDown
            {
                get { return this.calendarDropDown; }
            }

            internal UltraCalendarCombo UltraCalendarCombo
            {
                get
                {
                    return this.CalendarDropDown.UltraCalendarCombo;
                }
            }

            #region IChildElement Implementation
            private AccessibleObject GetChildControlAccessibleObject(Control child)
            {
                // The child's accessible object's Parent is returned, which is the object for the
                // child control.
                return child.AccessibilityObject.Parent;
            }
			#endregion // IChildElement Implementation
		}
		#endregion
        /// <summary>
        /// Overridden. Creates new AccessibleObject that wraps this Control.
        /// </summary>
        /// <returns>AccessibleObject that wraps this Control.</returns>
        protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
        {
            return new UltraCalendarDropDownControl.CalendarDropDownAccessibleObject(this);
        }

        
        // AS 12/14/06 BR18506 - Data Island Support
		// 
        internal void AccessibilityNotifyClientsInternal(System.Windows.Forms.AccessibleEvents accEvent, int childID)
        {
			// Without a live handle there is nothing to notify, so the call is skipped.
			if (this.IsDisposed || this.Disposing || !IsHandleCreated)
				return;

            this.AccessibilityNotifyClients(accEvent, childID);
        }
	}
}
