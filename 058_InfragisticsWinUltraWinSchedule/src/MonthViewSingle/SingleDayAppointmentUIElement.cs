using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UI element that represents an appointment within a single day of the month view.
	/// </summary>
	public class SingleDayAppointmentUIElement : AppointmentUIElement
	{
		#region Member Variables
		
		private AccessibleObject accessibleObject = null;

		#endregion Member Variables

		#region Constructor

		/// <summary>
		/// Trivial constructor.
		/// </summary>
		/// <param name="parent">UIElement of day on which this appointment appears.</param>
		public SingleDayAppointmentUIElement( UIElement parent ) : base( parent, null )
		{
		}

		/// <summary>
		/// Initializes a new instance of the SingleDayAppointmentUIElement class with the specified parent and appointment.
		/// </summary>
		/// <param name="parent">UIElement of day on which this appointment appears.</param>
		/// <param name="appointment">Appointment represented by this UIElement.</param>
		public SingleDayAppointmentUIElement( UIElement parent, Appointment appointment ) : base( parent, appointment )
		{
			this.Initialize( appointment );
		}

		#endregion Constructor
        
		#region Initialize

		/// <summary>
		/// Called when the element is being associated with an appointment.
		/// </summary>
		/// <param name="appointment"></param>
		public override void Initialize( Appointment appointment )
		{
			base.Initialize( appointment );
		}

		#endregion Initialize

		#region PositionChildElements

		/// <summary>
		/// Returns true so that overlapping child elements are clipped.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;            
			}
		}

		/// <summary>
		/// Sets the rects of which is to be used.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;

			// Detach our child elements collection. This allows us
			// to reuse the collection itself. Otherwise, a new one gets
			// lazy created in the ChildElements property get
			//
			if ( null != this.childElementsCollection )
				this.childElementsCollection = null;

			UltraMonthViewSingleBase scheduleControl = this.ScheduleControl;

			// The Office2007 view style uses its own layout method, and the normal children below
			// are not built.
			if ( scheduleControl.ViewStyleResolved == ViewStyle.Office2007 )
			{
				this.PositionChildElementsOffice2007( oldElements );
				return;
			}

			this.AddChildUIElements( oldElements );
		}

		#endregion PositionChildElements

		#region Enabled Appointment Restrictions

		/// <summary>
		/// Override the property to add a check for all-day appointments only. 
		/// ActivityDragging is enabled via the AllowActivityDragging property, 
		/// according to HasPublic, HasRestricted, and HasPersonal. 
		/// You can change that behavior if you must.
		/// </summary>
		public override bool Adjustable
		{
			get 
			{
				if ( !base.Adjustable )
					return false;
				
				// Only all-day appointments can be adjusted, and only if the base class allows it.
				return ( this.Appointment.AllDayEvent );
			}
		}

		#endregion Enabled Appointment Restrictions

		#region OnMouseEnterUIElement

		/// <summary>
		/// Returns whether a tooltip should be displayed for this element's appointment.
		/// </summary>        
		internal bool ShouldDisplayTooltip
		{
			get
			{
                // Suppress the tooltip while a mouse button is pressed.
                //
                if ( (MouseButtons) UltraWinSchedule.UltraScheduleControlBase.MouseButtons != MouseButtons.None )
                    return false;

				UltraMonthViewSingleBase scheduleControl = this.Control as UltraMonthViewSingleBase;

				// Each check below suppresses the tooltip. The order matters only in that cheaper
				// state checks come before searching the descendants.
				if ( !scheduleControl.ShouldDisplayAppointmentTooltips )
					return false;
			
				if ( !Utilities.IsControlOnActiveForm( scheduleControl ) )
					return false;

				if ( this.Appointment.AllDayEvent )
					return false;

				if ( scheduleControl.IsInEditMode )
					return false;

				if ( scheduleControl.isDraggingActivity )
					return false;

				EmbeddableUIElementBase editElement = this.GetDescendant( typeof( EmbeddableUIElementBase ) ) as EmbeddableUIElementBase;

				// The tooltip is shown when the subject editor element is missing or its text is
				// cut off.
				if (  null == editElement || editElement.IsDataFullyVisible ==  false )
					return true;

				SingleDayAppointmentTimeRangeUIElement timeRect = this.GetDescendant( typeof( SingleDayAppointmentTimeRangeUIElement ) ) as SingleDayAppointmentTimeRangeUIElement;

				// The tooltip is also shown when the time range element is missing or reports that
				// it needs one.
				if ( null == timeRect || timeRect.NeedsTooltip )
					return true;
                
				return false;
			}
		}

		#endregion OnMouseEnterUIElement		

		#region AddChildUIElements

		/// <summary>
		/// Adds child UI elements like caption, symbol characters, etc...
		/// </summary>
		private void AddChildUIElements( UIElementsCollection oldElements )
		{
			Rectangle tempRect = this.RectInsideBorders;

			if ( ShouldTimeRangeUIElementBeDrawn())
			{
				// The time range element sets its own default width in its constructor, and that
				// width may be narrowed below.
				SingleDayAppointmentTimeRangeUIElement timeRangeUIElement = new SingleDayAppointmentTimeRangeUIElement( this );
                UltraMonthViewSingleBase ultraMonthViewSingleBase = this.Control as UltraMonthViewSingleBase;
				string startTimeString = string.Empty;
				string endTimeString = string.Empty;

				string timeRangeString = this.GetTimeRangeDisplayString( false, out startTimeString, out endTimeString );
				int timeRangeStringWidth = (int)Math.Ceiling( (double)ultraMonthViewSingleBase.MeasureString( timeRangeString, this ).Width );

				
				// Determine whether or not to show the start and end times in the time range element
				string displayString = ( tempRect.Width >= timeRangeStringWidth && ultraMonthViewSingleBase.AppointmentEndTimeVisible ) ? timeRangeString : startTimeString;

				// When the cell is at most twice as wide as the full range text, the time range
				// width is cut down to the width of the start time text only.
				if ( tempRect.Width <= timeRangeStringWidth * 2 )
				{
					// Only return the start time
					int startStringWidth = (int)Math.Ceiling( (double)ultraMonthViewSingleBase.MeasureString( startTimeString, this ).Width );
					timeRangeUIElement.Rect = new Rectangle( timeRangeUIElement.Rect.Left, timeRangeUIElement.Rect.Top, startStringWidth, timeRangeUIElement.Rect.Height );
				}

				this.ChildElements.Add( timeRangeUIElement );

				SingleDayAppointmentSubjectUIElement singleDayAppointmentSubjectUIElement = this.GetSingleDayAppointmentSubjectUIElement( oldElements );
				// The subject element fills whatever width is left to the right of the time range
				// element.
				singleDayAppointmentSubjectUIElement.Rect = new Rectangle( tempRect.Left + timeRangeUIElement.Rect.Width, tempRect.Top, tempRect.Width - timeRangeUIElement.Rect.Width, tempRect.Height );
                
				this.ChildElements.Add( singleDayAppointmentSubjectUIElement );
			}
			else
			{
				SingleDayAppointmentSubjectUIElement singleDayAppointmentSubjectUIElement = this.GetSingleDayAppointmentSubjectUIElement( oldElements );
				singleDayAppointmentSubjectUIElement.Rect = tempRect;
                
				this.ChildElements.Add( singleDayAppointmentSubjectUIElement );
			}
		}

		private bool ShouldTimeRangeUIElementBeDrawn()
		{
			if ( this.Appointment.AllDayEvent )
				return false;

			UltraMonthViewSingleBase ultraMonthViewSingleBase = (UltraMonthViewSingleBase)this.Control;

			if ( ultraMonthViewSingleBase.TimeDisplayStyle == TimeDisplayStyleEnum.None )
				return false;

			Rectangle tempRect = this.RectInsideBorders;

			if ( ultraMonthViewSingleBase.TimeDisplayStyle != TimeDisplayStyleEnum.Clock )
			{
				string displayString = ultraMonthViewSingleBase.GetTimeWithAMPMDesignator( this.Appointment.StartDateTime, true );
				int displayStringWidth = (int)Math.Ceiling( (double)ultraMonthViewSingleBase.MeasureString( displayString, this ).Width );
				// Text time is drawn only if the cell is more than twice as wide as the start time
				// text. For example, a 40 pixel string needs a width of more than 80.
				if ( tempRect.Width > displayStringWidth * 2 )
					return true;
			}
			else
			{
				// Clock time is drawn only if the cell is wider than two clock images plus one
				// pixel.
				if ( tempRect.Width > ( ultraMonthViewSingleBase.GetClockImageSizeConst() * 2 ) + 1 )
					return true;
			}

			return false;
		}

		private SingleDayAppointmentSubjectUIElement GetSingleDayAppointmentSubjectUIElement( UIElementsCollection oldElements )
		{
			// An existing subject element is reused when one is found in the old collection.
			SingleDayAppointmentSubjectUIElement element = UIElement.ExtractExistingElement( oldElements, typeof( SingleDayAppointmentSubjectUIElement ), true, null ) as SingleDayAppointmentSubjectUIElement;
			if ( null != element )
				return element;

			return new SingleDayAppointmentSubjectUIElement( this );
		}

		#endregion AddChildUIElements

		#region GetTimeRangeDisplayString

		internal string GetTimeRangeDisplayString( bool forceIncludeEndTime )
		{
			string tempStart = string.Empty;
			string tempEnd = string.Empty;
			return GetTimeRangeDisplayString( forceIncludeEndTime, out tempStart, out tempEnd );
		}

		// Allow retrieval of start and end time 
		internal string GetTimeRangeDisplayString( bool forceIncludeEndTime, out string startTime, out string endTime )
		{
			startTime = endTime = string.Empty;
			UltraMonthViewSingleBase ultraMonthViewSingleBase = this.Control as UltraMonthViewSingleBase;

			TimeDisplayStyleEnum timeDisplayStyle = ultraMonthViewSingleBase.TimeDisplayStyle;

			Appointment appointment = this.Appointment;
			DateTime activityStart = appointment.StartDateTime;
			DateTime activityEnd = appointment.EndDateTime;

			string am = string.Empty;
			string pm = string.Empty;
			string timeFormat = string.Empty;

			switch ( timeDisplayStyle )
			{
				case TimeDisplayStyleEnum.Clock:
				case TimeDisplayStyleEnum.None:
					// Clock and None have no text form, so an empty string is returned and the out
					// values stay empty.
					return string.Empty;
				case TimeDisplayStyleEnum.Time12Hour:
					timeFormat = "h:mm";
					am = System.Globalization.DateTimeFormatInfo.CurrentInfo.AMDesignator;
					pm = System.Globalization.DateTimeFormatInfo.CurrentInfo.PMDesignator;
					break;
				case TimeDisplayStyleEnum.Time24Hour:
					timeFormat = "H:mm";
					break;
				case TimeDisplayStyleEnum.UseSystemSetting:
					timeFormat = AppointmentDialog.TimeFormatString;
					break;
			}
            // Also return an empty string if for some reason the time format is empty.
			if ( timeFormat.Length == 0 )
				return string.Empty;

			System.Text.StringBuilder sb = new System.Text.StringBuilder( 32 );

			// The AM/PM designator is added by hand from the hour, so in 24 hour mode am and pm
			// are empty and nothing is added.
			sb.Append( activityStart.ToString( timeFormat, System.Globalization.CultureInfo.CurrentCulture ) );
			sb.Append( ( activityStart.Hour < 12 ) ? am : pm );

			startTime = sb.ToString();
			// The text is lowercased and all spaces are removed. For example, "9:30 AM" becomes
			// "9:30am".
			startTime = startTime.ToLower();
            startTime = startTime.Replace( " ", string.Empty );

			sb.Remove( 0, sb.Length );
			sb.Append( activityEnd.ToString( timeFormat, System.Globalization.CultureInfo.CurrentCulture ) );
			sb.Append( ( activityEnd.Hour < 12 ) ? am : pm );

			endTime = sb.ToString();
			endTime = endTime.ToLower();
            endTime = endTime.Replace( " ", string.Empty );

			sb.Remove( 0, sb.Length );

			sb.Append( startTime );

            // only include endTime when we should.
			bool includeEndTime = forceIncludeEndTime || ultraMonthViewSingleBase.AppointmentEndTimeVisible;
			// The end time is added after a dash, as in "9:30am-10:00am".
			if ( includeEndTime )
			{
				sb.Append( "-" );
				sb.Append( endTime );
			}

			return sb.ToString();
		}


		#endregion GetTimeRangeDisplayString

		#region GetEditControlRect

		internal Rectangle GetEditControlRect()
		{
			UltraMonthViewSingleBase scheduleControl = (UltraMonthViewSingleBase)this.Control;
			int left = this.Rect.Left + scheduleControl.HorizontalActivityPadding;

			// The edit area starts at the subject element when one exists. Otherwise it starts at
			// this element's left edge plus the padding.
			for ( int i = 0; i < this.ChildElements.Count; i++ )
			{
				if ( this.ChildElements[ i ] is SingleDayAppointmentSubjectUIElement )
				{
					SingleDayAppointmentSubjectUIElement subjectUIElement = (SingleDayAppointmentSubjectUIElement)this.ChildElements[ i ];
					left = subjectUIElement.Rect.Left + scheduleControl.HorizontalActivityPadding;
					break;
				}
			}

			// The edit area is inset by two pixels at the top and two at the bottom.
			int top = this.Rect.Top + 2;
			int height = this.Rect.Height - 4;
			int width = this.RectInsideBorders.Right - left;

			return new Rectangle( left, top, width, height );
		}

		#endregion GetEditControlRect

		#region AccessibilityInstance

		/// <summary>
		/// Returns true to indicate that this element is accessible and will
		/// have AccessibilityInstance called by its parent to build the 
		/// accessible hierarchy.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns the accessible object representing this element.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				if (accessibleObject == null)
				{
                    // If the dropdown is displayed for entering the value of a calendar combobox for example,
                    // then the accessible hierarchy is built from the dropdown. In such cases the
                    // month view's CreateAccessibilityInstance is called.
                    //
                    UltraMonthViewSingle singleViewControl = this.Control as UltraMonthViewSingle;
                    // When the control is an UltraMonthViewSingle, the control creates the
                    // accessible object. Otherwise the wrapper is used. The result is cached for
                    // the life of this element.
                    if ( null != singleViewControl )
                        accessibleObject = singleViewControl.CreateAccessibilityInstance( this );
                    else
						accessibleObject = new SingleDayAppointmentAccessibleObject(this).AccessibleObject;
				}

				return accessibleObject;
			}
		}

		/// <summary>
		/// Returns the accessible object of the editor of this element's appointment.
		/// </summary>
		internal AccessibleObject EditorAccessibilityObject
		{
			get
			{
				UltraMonthViewSingle control = this.Control as UltraMonthViewSingle;

				if ( null == control )
					return null;
	
				if ( !control.EditorInfoProvider.IsActivityInEditMode( this.Appointment ) )
					return null;

				EmbeddableEditorBase editor = control.EditorInfoProvider.GetEditor( this.Appointment );

				if ( null == editor )
					return null;

				// An editor accessible object exists only while this appointment is in edit mode.
				return editor.CreateAccessibilityInstance( this.AccessibilityInstance, control.EmbeddableEditorOwner, this.Appointment );
			}
		}

		/// <summary>
		/// Class representing the SingleDayAppointmentUIElement for Accessibility.
		/// </summary>
		[ClassInterfaceAttribute( ClassInterfaceType.AutoDispatch ),
		ComVisible( true ) ]			
		public class SingleDayAppointmentAccessibleObject : AccessibleObjectWrapper
		{
			private SingleDayAppointmentUIElement singleDayAppointmentUIElement;

			/// <summary>
			/// Constructor.  The element which this accessible object is associated is passed in.
			/// </summary>
			/// <param name="singleDayAppointmentUIElement"></param>
			public SingleDayAppointmentAccessibleObject(SingleDayAppointmentUIElement singleDayAppointmentUIElement)
			{
				if ( null == singleDayAppointmentUIElement )
					throw new ArgumentNullException("singleDayAppointmentUIElement");

				this.singleDayAppointmentUIElement = singleDayAppointmentUIElement;
			}

			/// <summary>
			/// Returns the bounds of the UIElement associated with this accessible object
			/// </summary>
			public override System.Drawing.Rectangle Bounds
			{
				get 
				{
					Control control = singleDayAppointmentUIElement.Control;

					return ( control != null && control.IsHandleCreated ) ?
                        control.RectangleToScreen(singleDayAppointmentUIElement.ClipRect) :
						Rectangle.Empty;
				}
			}

			/// <summary>
			/// Returns the child accessible object at the given index
			/// </summary>
			/// <param name="index"></param>
			/// <returns></returns>
			public override AccessibleObject GetChild(int index)
			{
				// There is at most one child: the editor's accessible object, at index 0, while
				// the appointment is being edited.
				return ( 0 == index ) ? this.singleDayAppointmentUIElement.EditorAccessibilityObject : null;
			}

			/// <summary>
			/// Returns the number of numbers of child accessible objects
			/// </summary>
			/// <returns></returns>
			public override int GetChildCount()
			{
				return ( this.singleDayAppointmentUIElement.EditorAccessibilityObject != null ) ? 1 : 0;
			}

			/// <summary>
			/// Returns the control we must be on the thread of when accessing properties, 
			/// etc. The singleDayAppointmentUIElement's control is returned.
			/// </summary>
			/// <returns></returns>
			protected override Control GetMarshallingControl()
			{
				return this.singleDayAppointmentUIElement.Control;
			}

			/// <summary>
			/// Returns this accessible object if it is selected; otherwise null.
			/// </summary>
			/// <returns></returns>
			public override AccessibleObject GetSelected()
			{
				// Returns the wrapped accessible object only when State includes Selected.
				return ( this.State & AccessibleStates.Selected ) != AccessibleStates.Selected
					? null
					: base.AccessibleObject;
			}

			/// <summary>
			/// Returns the name of this accessible object
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;

					// A name set explicitly takes priority over the generated subject and time
					// text.
					if ( name != null && name.Length > 0 )
						return name;

					System.Text.StringBuilder sb = new System.Text.StringBuilder();
					sb.Append( "Appointment: " );
					sb.Append( this.singleDayAppointmentUIElement.Appointment.Subject );
					sb.Append( Environment.NewLine );
					sb.Append( "From " );
					sb.Append( this.singleDayAppointmentUIElement.Appointment.StartDateTime.ToShortTimeString() );
					sb.Append( " to " );
					sb.Append( this.singleDayAppointmentUIElement.Appointment.EndDateTime.ToShortTimeString() );
					return sb.ToString();
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Navigates to the appropriate accessible object
			/// </summary>
			/// <param name="navdir"></param>
			/// <returns></returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				IAccessibleDayUIElement dayAccessibilityInstance = this.singleDayAppointmentUIElement.GetAncestor( typeof( IAccessibleDayUIElement ) ) as IAccessibleDayUIElement;

				if ( dayAccessibilityInstance == null )
					return null;

				// Navigation between activities in the same day is tried first. When that gives
				// nothing, the base navigation is used.
				AccessibleObject result = UltraMonthViewSingleBase.NavigateActivities( dayAccessibilityInstance, this.singleDayAppointmentUIElement, navdir );

				if ( result != null )
					return result;

				return base.Navigate( navdir );
			}
			/// <summary>
			/// Returns the Role of this accessible object
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Text;
				}
			}

			/// <summary>
			/// Selecting the appointment through its accessible object is not supported; the call is ignored.
			/// </summary>
			/// <param name="flags"></param>
			public override void Select(AccessibleSelection flags)
			{
			}

			/// <summary>
			/// Returns the State of this accessible object
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					Appointment activity = this.singleDayAppointmentUIElement.Appointment;
					AccessibleStates state = AccessibleStates.None;

					UltraMonthViewSingleBase monthView = this.singleDayAppointmentUIElement.Control as UltraMonthViewSingleBase;

					if ( monthView == null )
						return state;

					// Are we enabled
					if ( !monthView.Enabled )
						state |= AccessibleStates.Unavailable;
					else
					{
						// Are we visible
						if ( !monthView.Visible || !activity.VisibleResolved )
							state |= AccessibleStates.Invisible;
						else
						{
							state |= AccessibleStates.Selectable;
							state |= AccessibleStates.Focusable;

							if ( activity.Selected )
								state |= AccessibleStates.Selected;

							IEmbeddableEditorOwner control = this.singleDayAppointmentUIElement.Control as IEmbeddableEditorOwner;
							if ( control != null && control.IsActivityInEditMode( this.singleDayAppointmentUIElement.Appointment ) )
							{
								state |= AccessibleStates.Focused;
							}
						}
					}

					// Empty bounds, for example when the control handle is not created, add the
					// Offscreen state.
					if ( this.Bounds.IsEmpty )
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			/// <summary>
			/// Returns the Value of this accessible object,
			/// in this case the subject of the associated Appointment.
			/// </summary>
			public override string Value
			{
				get
				{
					return this.singleDayAppointmentUIElement.Appointment.Subject;
				}
				set
				{
					// Setting Value changes the appointment's subject directly.
					this.singleDayAppointmentUIElement.Appointment.Subject = value;
				}
			}
		}


		#endregion AccessibilityInstance

		#region UIRole
		/// <summary>
		/// Gets the <see cref="Infragistics.Win.AppStyling.UIRole"/> object associated with the element. This can be null 
		/// if no role is associated with the element.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleBase = this.Control as UltraScheduleControlBase;

				UltraScheduleControlRoleBase role = scheduleBase != null
					? scheduleBase.ScheduleControlRole
					: null;

				// Return the ActivityArea UIrole object from the AppStyling collection
				return role.GetRole( this.Appointment.AllDayEvent
					? Infragistics.Win.UltraWinSchedule.ScheduleControlBaseApplicationStylingRole.AllDayActivityArea
					: Infragistics.Win.UltraWinSchedule.ScheduleControlBaseApplicationStylingRole.ActivityArea );
			}
		}
		#endregion //UIRole
		
	}
}
