using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using System.Diagnostics;
using System.Collections;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
	/// <summary>
	/// Represents a particular day in the UltraDayView layout
	/// </summary>
	/// <remarks>
	/// <P class="body">Each day in the day view layout is represented by its own UIElement.
	/// </P>
	/// </remarks>
	public class DayUIElement : AdjustableUIElement
	{
		#region CLASS: DayUIElementAccessibleObject

		internal class DayUIElementAccessibleObject : UIElementAccessibleObject
		{
			#region Member Variables

			private DayUIElement dayElement = null;

			#endregion Member Variables
			#region Constructor

			public DayUIElementAccessibleObject(DayUIElement dayElement, AccessibleRole role, string name, string description)
				: base(dayElement, role, name, description)
			{
				if (dayElement == null)
					throw new ArgumentNullException("dayElement");

				this.dayElement = dayElement;
			}

			#endregion Constructor
			#region Base Class Overrides

			#region GetChild

			public override AccessibleObject GetChild(int index)
			{
				int childCount = 0;
				UIElement[] children = null;
				this.GetAccessibleChildrenHelper(out children, out childCount);
				// An index outside 0 to count-1 yields null rather than throwing.
				UIElement retVal = index >= 0 && index < childCount ? children[index] : null;
				return retVal != null ? retVal.AccessibilityInstance : null;
			}

			#endregion GetChild

			#region GetChildCount

			public override int GetChildCount()
			{
				int childCount = 0;
				UIElement[] children = null;
				this.GetAccessibleChildrenHelper(out children, out childCount);
				return childCount;
			}

			#endregion GetChildCount

			#region GetAccessibleChildrenHelper

			// The accessible children are the time slots, then the appointments and then
			// the more items indicators.
			//
			private void GetAccessibleChildrenHelper(out UIElement[] elements, out int count)
			{
				// The child order is time slots, then appointments, then more-items indicators.
				// GetChild indexes into this order, so it must stay fixed.
				ArrayList arrayList1 = UltraDayView.DayViewAccessibleObject.GetChildUIElements(this.dayElement, typeof(TimeSlotUIElement));
				ArrayList arrayList2 = UltraDayView.DayViewAccessibleObject.GetChildUIElements(this.dayElement, typeof(AppointmentUIElement));
				ArrayList arrayList3 = UltraDayView.DayViewAccessibleObject.GetChildUIElements(this.dayElement, typeof(Office2007MoreItemsIndicatorUIElement));
				ArrayList returnArray = new ArrayList(arrayList1.Count + arrayList2.Count + arrayList3.Count);
				returnArray.AddRange(arrayList1);
				returnArray.AddRange(arrayList2);
				returnArray.AddRange(arrayList3);
				elements = (UIElement[])returnArray.ToArray(typeof(UIElement));
				count = elements.Length;
			}

			#endregion GetAccessibleChildrenHelper

			#region GetFocused

			public override AccessibleObject GetFocused()
			{
				return null;
			}

			#endregion GetFocused

			#region GetSelected

			public override AccessibleObject GetSelected()
			{
				return null;
			}

			#endregion GetSelected

			#region Parent

			public override AccessibleObject Parent
			{
				get
				{ 
					UltraDayView dayView = this.dayElement.DayView;

					if (null == dayView)
						return null;

					UIElement parentElement = dayView.IsAppointmentGroupingInEffect
						? this.dayElement.GetAncestor(typeof(GroupUIElement))
						: this.dayElement.GetAncestor(typeof(UltraDayViewUIElement));

					return null != parentElement
						? parentElement.AccessibilityInstance
						: null;
				}
			}

			#endregion Parent
			#region Select

			public override void Select(AccessibleSelection flags)
			{
				return;
			}

			#endregion Select
			#region State

			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = AccessibleStates.None;
					UltraDayView dayView = this.dayElement.DayView;
					if (null == dayView)
						return state;

					if (false == dayView.Visible)
						state |= AccessibleStates.Invisible;

					UltraCalendarInfo calendarInfo = dayView.CalendarInfo;

					if (calendarInfo.IsDateDisabled(this.dayElement.Date))
						state |= AccessibleStates.Unavailable;

					if (this.dayElement.Adjustable)
						state |= AccessibleStates.Sizeable;

					if (this.Bounds.IsEmpty)
						state |= AccessibleStates.Offscreen;

					return state;
				}
			}

			#endregion State
			#region Navigate

			public override AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
			{
				UltraDayView dayView = this.dayElement.DayView;
				if (null == dayView || null == dayView.UIElement)
					return null;

				UIElement navResult = null;
				int navIndex = -1;

				switch (navdir)
				{
					case System.Windows.Forms.AccessibleNavigation.FirstChild:
					case System.Windows.Forms.AccessibleNavigation.LastChild:
						ArrayList timeSlotChildren =
							UltraDayView.DayViewAccessibleObject.GetChildUIElements(this.dayElement,
							typeof(TimeSlotUIElement));

						if (null != timeSlotChildren)
						{
							// An empty list would give index -1 for LastChild, and indexing at -1
							// or 0 throws on an empty ArrayList.
							navIndex = AccessibleNavigation.FirstChild == navdir
								? 0 : timeSlotChildren.Count - 1;

							navResult = timeSlotChildren[navIndex] as TimeSlotUIElement;
						}

						break;
					case System.Windows.Forms.AccessibleNavigation.Left:
					case System.Windows.Forms.AccessibleNavigation.Right:
					case System.Windows.Forms.AccessibleNavigation.Next:
					case System.Windows.Forms.AccessibleNavigation.Previous:
						UIElement ancestorElement = dayView.UIElement;
						if (null != ancestorElement)
						{
							ArrayList elements = new ArrayList();

							UltraDayView.DayViewAccessibleObject.GetDescendantUIElements(ancestorElement, 
								typeof(DayUIElement), 
								ref elements, 
								true);

							// IndexOf returns -1 if this day is not found. Then Next and Right
							// give index 0 (the first day), and Left and Previous give -1, which
							// the range check turns into null.
							int dayIndex = elements.IndexOf(this.dayElement);

							navIndex = AccessibleNavigation.Left == navdir || AccessibleNavigation.Previous == navdir
								? dayIndex - 1 : dayIndex + 1;

							if (navIndex >= 0 && navIndex < elements.Count)
								navResult = elements[navIndex] as DayUIElement;
						}
						break;
					case System.Windows.Forms.AccessibleNavigation.Up:
						navResult = this.dayElement.AssociatedAllDayEventAreaDayElement;
						break;
				}

				return navResult != null ? navResult.AccessibilityInstance : null;
			}

			#endregion Navigate
			#endregion Base Class Overrides
		}

		#endregion CLASS: DayUIElementAccessibleObject
		#region Member Variables

		private bool isFirstVisibleDay;
		private Owner owner;
		private int origColumnCount;
		private int resizeColumnCount;
		private InViewColumn inViewColumn = null;
        private DayUIElementAccessibleObject accessibleInstance = null;

		internal static readonly int MAX_TIME_SLOT_COLUMNS = 64;
		internal static readonly int INTER_APPT_SPACING = 4;

		#endregion Member Variables
		#region Constructor

		/// <summary>
		/// Creates an instance of the DayUIElement class and initializes the its data
		/// members
		/// </summary>
		/// <param name="parent">The parent element for the DayUIElements</param>
		/// <param name="isFirstVisibleDay">Used to determine whether to show the time descriptor in this column</param>
		/// <param name="date">Date of the day which the instance of this element will represent</param>
		/// <param name="owner">Owner for owner specific appointments.  Used when grouping is by owner mode.</param>
		public DayUIElement( UIElement parent, bool isFirstVisibleDay, DateTime date, Owner owner ) : base( parent, true, false )
		{
			this.isFirstVisibleDay = isFirstVisibleDay;

			base.PrimaryContext = date;
			this.owner = owner;
		}

		#endregion Constructor


		#region Base Class Overrides

		// Only call the base class' DrawBackColor if the back color is set.
		//
		/// <summary>
		/// Draws the back color if necessary
		/// </summary>
		/// <param name="drawParams">Draw Parameters</param>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			if ( drawParams.AppearanceData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				base.DrawBackColor( ref drawParams );
		}

		/// <summary>
		/// Returns the sides of the element on which the border is drawn
		/// </summary>
		public override Border3DSide BorderSides 
		{ 
			get
			{
				return this.DayView.ViewStyleResolved == ViewStyle.Office2007
					? Border3DSide.All
					: (Border3DSide) 0;
			}
		}

		/// <summary>
		/// Specifies how the element's border should be drawn
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.DayView.ViewStyleResolved == ViewStyle.Office2007 
					? UIElementBorderStyle.Raised
					: UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Override of the base class' DrawForeground passed in a drawParams structure
		/// </summary>
		/// <param name="drawParams">Structure with the parameters used to draw the element</param>
		protected override void DrawForeground( ref UIElementDrawParams drawParams )
		{
		}

		/// <summary>
		/// Indicates whether this element can be adjusted
		/// </summary>
		public override bool Adjustable
		{
			get
			{
				UltraDayView dayView = this.DayView;

				if ( dayView.AllowColumnResizingResolved == false )
					return false;

				int totalFullyVisibleDays = dayView.InViewColumnCount;
				// Resizing is offered when more than one column is in view, or when some logical
				// columns are not in view.
				return totalFullyVisibleDays > 1 || totalFullyVisibleDays < dayView.LogicalColumnCount;
			}
		}

		/// <summary>
		/// Called when adjustment completes. Passed in the offset by which the cursor has moved.
		/// </summary>
		/// <param name="delta">New location of the cursor.</param>
		public override void ApplyAdjustment( Point delta )
		{
			UltraDayView dayView = this.DayView;

			// Erase the column borders drawn while resizing.
			this.InvertColumnBorders( );

			// Get the new column count 
			int newColumnCount = this.CalculateTotalPossibleColumns( dayView.GetColumnWidth( 0 ) + delta.X );

			// The preferred width changes only when the drop changes how many columns fit. A drag
			// that stays within the same column count has no effect.
			if ( newColumnCount != this.origColumnCount )
			{
				DateTime date = this.Date;
				Owner owner = this.owner;

				dayView.PreferredColumnWidth = dayView.GetColumnWidth( 0 ) + delta.X;


				// After the width changes, the date and owner captured before the change are
				// scrolled back into view. They are read first because this element may be reused
				// for another day.
				dayView.EnsureColumnInView( date, owner, false );
			}

			this.resizeColumnCount = 0;
			this.origColumnCount = 0;
		}
 

		/// <summary>
		/// Draws adjustment bar
		/// </summary>
		/// <returns>False to suppress it.</returns>
		protected override bool DrawAdjustmentBarWhileSizing
		{
			get
			{
				// Return false so the adjustment bar doesn't get drawn while dragging
				//
				return false;
			}
		}

		/// <summary>
		/// Called to calculate adjustment ranges
		/// </summary>
		/// <param name="point">Mouse cursor's location.</param>
		/// <param name="range">Structure containing the result its values.</param>
		public override void GetAdjustmentRange( Point point, out UIElementAdjustmentRangeParams range )
		{
			UltraDayView dayView							= this.DayView;
			MainUIElement mainElement						= this.GetAncestor( typeof( MainUIElement ) ) as MainUIElement;
			Rectangle myRect								= this.Rect;

			range							= new UIElementAdjustmentRangeParams();
			// Dragging left can shrink the column only down to MinimumColumnWidth. Dragging right
			// can go only as far as the right inside edge of the main element. Both limits are
			// clamped to 0 so neither one ever points the wrong way.
			range.maxDeltaLeft				= -System.Math.Max( 0, dayView.GetColumnWidth( 0 ) - 
				dayView.MinimumColumnWidth );
			range.maxDeltaRight				= System.Math.Max( 0, mainElement.RectInsideBorders.Right - myRect.Right );

			// Both counts start at the count for the current width. OnNewDeltaX compares against
			// resizeColumnCount and ApplyAdjustment compares against origColumnCount.
			this.resizeColumnCount          =
				this.origColumnCount        = this.CalculateTotalPossibleColumns( dayView.GetColumnWidth( 0 ) );

			// The control is updated before the borders are inverted. Otherwise a pending repaint
			// would paint over the inverted lines, and the next inversion would draw them again
			// instead of erasing them.
			dayView.Update( );

			// Draw the adjustment borders
			//
			this.InvertColumnBorders();
		}
 

		/// <summary>
		/// Returns the context of the specified type by searching all the parents.
		/// </summary>
		/// <param name="type">The type to return.</param>
		/// <param name="checkParentElementContexts">Specifies whether the parent element contexts are examined.</param>
		/// <returns>The context of the specified type if found, else null.</returns>
		public override object GetContext( Type type, bool checkParentElementContexts )
		{	
			if ( (null != this.owner) && (typeof( Owner ).IsAssignableFrom( type )) )
				return owner;

			return base.GetContext( type, checkParentElementContexts );
		}


		/// <summary>
		/// Returns the descendant of the specified element's type.
		/// <seealso cref="GetContext"/>
		/// </summary>
		/// <param name="type">The type of element to return.</param>
		/// <param name="contexts">The context that lets you distinguish between multiple elements of the same type, 
		/// if null, it returns the first element of the specified type.</param>
		/// <returns>Returns an instance of an Element.</returns>
		public override UIElement GetDescendant( Type type, object[] contexts )
		{
			// The time slot descriptor area is never a descendant of a day element.
			//
			if ( typeof( TimeSlotDescriptorAreaUIElement ) == type )
				return null;

			if ( IsContextOfType( this, type ) && 
				(null != contexts) && 
				(2 == contexts.Length) )
			{
				// The contexts hold a date and an owner in either order.
				//
				object context0	= contexts[0];
				object context1	= contexts[1];

				// DateTime.MinValue marks "no date in the contexts", so it never matches.
				DateTime date = context0 is DateTime
					? (DateTime)context0
					: ( context1 is DateTime	
					? (DateTime)context1
					: DateTime.MinValue );

				Owner owner = context0 is Owner ? 
					context0 as Owner
					: context1 as Owner;

				if ( date != DateTime.MinValue && date == this.Date && (object)this.Owner == (object)owner  )
					return this;
			}

			return base.GetDescendant( type, contexts );
		}


		/// <summary>
		/// Called when user aborts dragging to resize.
		/// </summary>
		protected override void OnCaptureAborted()
		{
			// Erase the column borders drawn while resizing.
			//
			InvertColumnBorders();
			
			base.OnCaptureAborted();
		}

		/// <summary>
		/// Called when a new x-offset is available for adjustment
		/// </summary>
		/// <param name="newDeltaX">New x-offset</param>
		protected override void OnNewDeltaX( int newDeltaX )
		{
			// Adjust the delta that was passed in to reflect the 'Actual'
			//
			newDeltaX = Utilities.GetZoomedValue( newDeltaX, 
				this.DayView.ZoomFactor, 
				true );

			int newColumnCount = this.CalculateTotalPossibleColumns( this.DayView.GetColumnWidth( 0 ) + newDeltaX );
			if ( newColumnCount != this.resizeColumnCount )
			{
				// Invert the old borders
				// 
				this.InvertColumnBorders();

				// Assign the new resizeColumnCount
				//
				this.resizeColumnCount = newColumnCount;

				// Draw the new borders based on the new resizeColumnCount
				//
				this.InvertColumnBorders();
			}

			// Call the base class' OnNewDeltaX
			base.OnNewDeltaX( newDeltaX );
		}

		/// <summary>
		/// Initializes an instance of AppearanceData using the resolved appearance for the element.
		/// </summary>
		/// <param name="appearance">The appearance to be enhanced</param>
		/// <param name="requestedProps">The requested properties</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            UltraDayView dayView = this.DayView;

            // Resolve the day specific appearances.
            dayView.ResolveDayAppearance( ref appearance, ref requestedProps, this.Date, this.Owner );

			base.InitAppearance( ref appearance, ref requestedProps );

			// Clear the border related property.
			requestedProps &= ~AppearancePropFlags.BorderColor;

            // Clear the back color property.
            requestedProps &= ~AppearancePropFlags.BackColor;
		}


		#endregion Base Class Overrides
		#region PositionChildElements

		/// <summary>
		/// Positions the child elements and sets the DayName and the TimeSlots sorted accordingly
		/// </summary>
		protected override void PositionChildElements()
		{
			// The old children are detached and kept aside so that ExtractExistingElement can
			// reuse them. Any old element that is not extracted is dropped. The three steps below
			// run in order, so the children stay ordered as time slots, then appointments, then
			// indicators.
			UIElementsCollection oldElements = this.ChildElements;
			this.childElementsCollection = null;

			// Create the TimeSlot elements
			// 
			this.CreateTimeSlotElements( oldElements );

			// Create the Appointment elements
			// 
			this.CreateAppointmentElements( oldElements );

			// Create the More Activity Indicator elements
			// 
			this.CreateMoreActivityIndicatorElements( oldElements );
		}

		#endregion PositionChildElements
		#region Helper Methods

		/// <summary>
		/// Calculates the number of columns that fit in the day view for the specified column width.
		/// </summary>
		/// <param name="columnWidth"></param>
		/// <returns></returns>
		private int CalculateTotalPossibleColumns( int columnWidth )
		{
			UltraDayView dayView = this.DayView;

			Debug.Assert( columnWidth > 0 );

			return dayView.GetInViewColumnCount( columnWidth );
		}

		/// <summary> 
		/// Invert the right border for each possible column count.
		/// </summary>
		/// <seealso cref="CalculateTotalPossibleColumns"/>
		private void InvertColumnBorders()
		{
			// A count below 1 means no resize is in progress (both counts are reset to 0 after
			// ApplyAdjustment), so nothing is inverted. It also keeps the division by
			// resizeColumnCount below from seeing zero.
			if ( this.resizeColumnCount < 1 )
				return;

			UltraDayView dayView						= this.DayView;
			MainUIElement mainElement					= this.GetAncestor( typeof( MainUIElement ) ) as MainUIElement;
			Debug.Assert( null != mainElement );

			if ( null == mainElement )
				return;

			// Actual width and height
			
			Rectangle borderRect						= Utilities.GetRectangleForZoomFactor( this.Rect, 
				dayView.ZoomFactor, false );
			
			Rectangle actualMainRect					= Utilities.GetRectangleForZoomFactor( 
				mainElement.RectInsideBorders, dayView.ZoomFactor, false );
			actualMainRect.X							+= Utilities.GetZoomedValue( 
				dayView.Metrics.TimeSlotDescriptorAreaMetrics.ContainerWidth, dayView.ZoomFactor, false );
			actualMainRect.Width						= Utilities.GetZoomedValue( 
				dayView.Metrics.DayAreaWidth, dayView.ZoomFactor, false );

			borderRect.Width							= 2;
			borderRect.Height							= borderRect.Bottom - actualMainRect.Top;
			borderRect.Y								= actualMainRect.Y;
			
			for ( int i = 1; i <= this.resizeColumnCount; i++ )
			{
				// Each border sits at the right edge of column i of resizeColumnCount equal-width
				// columns across the day area, shifted 2 pixels left so the 2-pixel bar stays
				// inside. Example: Left 100, Width 600, 3 columns gives X = 298, 498 and 698.
				borderRect.X		= actualMainRect.Left - 2 + actualMainRect.Width * i / this.resizeColumnCount;
				this.InvertRect( borderRect );
			}
		}

		/// <summary>
		/// Creates the TimeSlots
		/// </summary>
		/// <param name="oldElements">The elements of this instance's ChildElements array.</param>
		private void CreateTimeSlotElements( UIElementsCollection oldElements )
		{
			UltraDayView dayView = this.DayView;
			Rectangle myRect = this.RectInsideBorders;
			Rectangle itemRect;
			int firstVisibleIndex           = dayView.FirstVisibleTimeSlotIndex;

            for ( int i = 0; i < dayView.TotalVisibleTimeSlots; i++ )
            {
                TimeSlotUIElement timeSlotUIElement = (TimeSlotUIElement)ExtractExistingElement( oldElements, typeof( TimeSlotUIElement ), true );
                // Fresh time slot elements are created while the user is selecting slots or
                // dragging appointments, instead of reusing old ones.
                if ( null == timeSlotUIElement || dayView.IsSelectingTimeSlots || dayView.IsDraggingAppointments )
                    timeSlotUIElement = new TimeSlotUIElement( this, firstVisibleIndex, i == 0, this.IsFirstVisibleDay );
                else
                    timeSlotUIElement.Initialize( firstVisibleIndex, i == 0, this.IsFirstVisibleDay );

                int heightOfTimeSlot = dayView.Metrics.TimeSlotHeight;

                itemRect = myRect;
                itemRect.Y += i * heightOfTimeSlot;
                itemRect.Height = heightOfTimeSlot;
                timeSlotUIElement.Rect = itemRect;

                this.ChildElements.Add( timeSlotUIElement );
                firstVisibleIndex++;
			}
		}

		/// <summary>
		/// Creates the Appointments in the day
		/// </summary>
		/// <param name="oldElements">The elements of this instance's ChildElements array.</param>
		private void CreateAppointmentElements( UIElementsCollection oldElements )
		{	
			UltraDayView dayView		= this.DayView;

			AppointmentsSubsetCollection apptCol;
			UltraCalendarInfo calendarInfo				= dayView.CalendarInfo;
			DateTime dateContext						= (DateTime)this.PrimaryContext;

			DateTime startDateTime;
			DateTime endDateTime;

			calendarInfo.GetLogicalDayExtent( dateContext, out startDateTime, out endDateTime );


			Rectangle myRect							= this.RectInsideBorders;
			bool isOffice2007							= dayView.ViewStyleResolved == ViewStyle.Office2007;

			// When the application styling role provides its own selection look, the
			// selection bars are not created.
			//
			bool isAppStyledSelection					= null != dayView.ComponentRole
				&& dayView.ComponentRole.ViewStyle == Infragistics.Win.AppStyling.ViewStyle.Office2013;

			// When printing, the time range of the day is taken from the visible time slots.
			//
			bool isPrint = dayView.IsPrint;
			if ( isPrint )
			{
				// If there are no timeslots, then no point in rendering the appointments.
				//
				if ( dayView.TotalVisibleTimeSlots == 0 )
					return;

				// Get today's starting time and ending time from the visible start and end timeslots
				// respectively.
				// 
				DateTime firstSlotStartTime = dayView.FirstVisibleTimeSlot.StartTime;
				// When printing, the day's range is rebuilt from the visible slots. If the first
				// visible slot's time of day is earlier than the logical day's start, the slot
				// belongs to the next calendar date (the logical day crosses midnight), so it is
				// anchored to endDateTime's date instead.
				if ( firstSlotStartTime.TimeOfDay >= startDateTime.TimeOfDay )
				{
					firstSlotStartTime = startDateTime.Date;
					startDateTime = firstSlotStartTime.Add( dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay );
				}
				else
				{
					firstSlotStartTime = endDateTime.Date;
					startDateTime = firstSlotStartTime.Add( dayView.FirstVisibleTimeSlot.StartTime.TimeOfDay );
				}
				
				TimeSlot lastVisibleTimeSlot = dayView.TimeSlots[dayView.LastVisibleTimeSlotIndex];
				DateTime lastSlotEndTime;
				if ( lastVisibleTimeSlot.StartTime >= dayView.FirstVisibleTimeSlot.StartTime )
				{
					lastSlotEndTime = startDateTime.Date;
					lastSlotEndTime = lastSlotEndTime.Add( lastVisibleTimeSlot.EndTime.TimeOfDay );
					// One minute is added to the last slot's end time, so an appointment that
					// starts exactly at that end still counts as inside the range.
					endDateTime = lastSlotEndTime.Add( TimeSpan.FromMinutes( 1 ) );
				}
				else
				{
					lastSlotEndTime = endDateTime.Date;
					lastSlotEndTime = lastSlotEndTime.Add( lastVisibleTimeSlot.EndTime.TimeOfDay );
					endDateTime = lastSlotEndTime.Add( TimeSpan.FromMinutes( 1 ) );
				}
			}


			bool isGroupingInEffect		= ( dayView.GroupingStyle != DayViewGroupingStyle.NoGrouping );
			Owner owner					= this.Owner;

			// Get the appointments of the day.
			//
			apptCol = calendarInfo.GetDay( dateContext.Date, true ).Appointments;

			// Since the appointments collection can contain appointments that have no appointment tool elements such
			// as appointments scheduled to other owners we need another array to hold appointments that have 
			// actual visible presence.
			//
			int apptCount = 0;
			// The array has one extra slot for the auto-created appointment, which is added after
			// the collection is read.
			ApptHelper[] apptHelpers = new ApptHelper[apptCol.Count + 1];
			Owner[] ownersArray = new Owner[]{ owner };

			foreach ( Appointment appt in apptCol )
			{
				if ( !appt.VisibleResolved )
					continue;

				// For owner based groups we need to filter out the appointments that don't
				// belong to this owner.
				//
				if ( isGroupingInEffect && !appt.IsAssociatedWithOwners( ownersArray ) )
					continue;

				if ( false == dayView.DisplayAppointmentInAllDayEventArea( appt ) )
				{
					apptHelpers[ apptCount ] = new ApptHelper( dayView, appt, (DateTime)this.PrimaryContext );
					apptCount++;
				}
			}

			// When printing, the collection is disposed once it has been read.
			//
			if ( isPrint )
				apptCol.Dispose();

			Appointment autoCreatedAppt = dayView.AutoCreatedAppointment;
			if ( null != autoCreatedAppt )
			{
				if ( false == isGroupingInEffect ||
					autoCreatedAppt.IsAssociatedWithOwners( ownersArray ) )
				{
					if ( false == dayView.DisplayAppointmentInAllDayEventArea( autoCreatedAppt ) )
					{
						// The auto-created appointment is laid out only when its range touches the
						// day's range. Touching at an endpoint counts as overlapping.
						if ( startDateTime > autoCreatedAppt.EndDateTime 
							|| endDateTime < autoCreatedAppt.StartDateTime )
						{
							// Appointment doesn't fall within time frame of the desired day.
						}
						else
						{
							apptHelpers[ apptCount ] = new ApptHelper( dayView, autoCreatedAppt, (DateTime)this.PrimaryContext );
							apptCount++;
						}
					}
				}
			}

			// If no appointments fall within range then get out
			//
			if ( 0 == apptCount )
				return;
			

			// Build an array with a helper for each time slot that keeps track of which
			// appointment occupies which column of the time slot.
			//
			TimeSlotHelper[] timeSlots = new TimeSlotHelper[ this.DayView.TimeSlots.Count ];

			for ( int i = 0; i < this.DayView.TimeSlots.Count; i++ )
			{
				timeSlots[i] = new TimeSlotHelper();
			}
			
			// This is a greedy column assignment. Each appointment takes the highest first-free
			// column found across all the slots it spans, then claims that column in every one of
			// those slots. Appointments are placed in collection order, so that order affects the
			// layout. If a slot has no free column, GetFirstFreeColumn returns -1, but
			// currentColumn starts at 0, so the appointment stays in column 0.
			for ( int i = 0; i < apptCount; i++ )
			{
				ApptHelper ah = apptHelpers[i];
				int currentColumn = 0;
				for ( int j = ah.StartingTimeSlot; j <= ah.EndingTimeSlot; j++ )
				{
					
					int colNum = timeSlots[j].GetFirstFreeColumn( ah, isOffice2007 );
					if ( currentColumn < colNum )
						currentColumn = colNum;
				}

				for ( int j = ah.StartingTimeSlot; j <= ah.EndingTimeSlot; j++ )
				{
					timeSlots[j].AddAppt( ah, currentColumn );
					ah.TimeSlotColumn = currentColumn;
				}
			}

			// Each appointment gets the largest number of columns used in the time slots it spans.
			//
            for ( int i = 0; i < apptCount; i++ )
            {
                ApptHelper current = apptHelpers[i];

				for ( int j = current.StartingTimeSlot; j <= current.EndingTimeSlot; j++ )
				{
					current.SetLargestColumnCount( timeSlots[j].GetMaxUsedColumn( current, isOffice2007 ) + 1 );
				}
            } 

            // Iterate again to make sure that each appointment gets the largest column count
            // of the appointments it overlaps with.
			// 
            bool retry = false;
            // Column counts only ever grow (SetLargestColumnCount rejects smaller values), and
            // they are bounded by MAX_TIME_SLOT_COLUMNS. So this propagation to a fixed point
            // always ends. retry is set to the result of the last raise only, which may end a pass
            // early, before everything has settled.
            do 
            {
                retry = false;
                for ( int i = 0; i < apptCount; i++ )
                {
                    ApptHelper current = apptHelpers[ i ];
                    for ( int j = current.StartingTimeSlot; j <= current.EndingTimeSlot; j++ )
                    {
                        TimeSlotHelper currentTimeSlotHelper = timeSlots[j];
                        int totalUsedColumns = currentTimeSlotHelper.GetMaxUsedColumn( current, isOffice2007 ) + 1;

                        // Iterate through each column touched...
                        for ( int k = 0; k < totalUsedColumns; k++ )
                        { 
                            ApptHelper usedApptHelper = currentTimeSlotHelper.Appts[ k ];
				
                            if ( usedApptHelper == current || null == usedApptHelper )
                                continue;
                    
                            // Make sure the appointment currently in that column is not of a larger
                            // column count then the current appointment we are looking at is...
                            //
                            if ( usedApptHelper.LargestColumnCount > current.LargestColumnCount &&
                                TimeSlotHelper.DoDateRangesIntersect( usedApptHelper, current ) )
                                retry = current.SetLargestColumnCount( usedApptHelper.LargestColumnCount );
                        }
                    }
                } 
            } while ( retry );

            // Display Appts
            //
            AppointmentUIElement apptUIElement;
            Rectangle apptRect;

			AppointmentSelectedUIElement selectedElement;
            
            #region Office2007StyleAppearance

			InViewColumn inViewColumn = this.InViewColumn;

            bool showAppointmentShadow = dayView.AppointmentShadowVisibleResolved;

            #endregion Office2007StyleAppearance


            // The appointments that are not selected are added in the first pass and the
            // selected ones in the second pass so that the selected appointments are on top.
            //
            for ( int pass = 0; pass < 2; pass++ )
            {
            bool selectedPass = pass != 0;
            int start, end, step;
            if (  0 == pass  )
            {
                start = 0;
                end = apptCount;
                step = 1;
            }
            else
            {
                // The second pass walks backwards. Among overlapping selected appointments, the
                // earlier ones are added later, so they end up on top.
                start = apptCount - 1;
                end = -1;
                step = -1;
            }
            for ( int i = start;  i != end;  i += step)
            {
                if ( apptHelpers[i].Appt.Selected != selectedPass )
                    continue;

                if ( apptHelpers[i].IsVisible && apptHelpers[i].TimeSlotColumn > -1 )
                {
                    // Current Appointment Control
                    //
                    if ( dayView.IsResizingAppointment )
                        apptUIElement = null;
                    else
                        apptUIElement = (AppointmentUIElement)ExtractExistingElement( oldElements, typeof( AppointmentUIElement ), true );

                    if ( null == apptUIElement )
                        apptUIElement = new AppointmentUIElement( this, apptHelpers[i].Appt );
                    else
                        apptUIElement.Initialize( apptHelpers[i].Appt );

                    // AppointmentUIElement Coords
                    //
                    apptRect = myRect;

                    // Subtract 2 from the available width so there is more symetrical space above and
                    // below an appointment.
                    // 
                    int[] apptColumnWidths = GetAppointmentColumnWidths( apptRect.Width - 2, apptHelpers[i].LargestColumnCount );


                    // Padding
                    //
                    if ( apptHelpers[i].TimeSlotColumn != 0 )
                        apptRect.X += GetWidthOfPreviousColumns( apptColumnWidths, apptHelpers[ i ].TimeSlotColumn );

                    // Account for the left border of the appointment element.
                    // 
                    if ( ! isOffice2007 )
                    {
                        apptRect.X += 1;
                        apptRect.Width -= 1;
                    }

                    #region Office2007StyleAppearance

                    Debug.Assert( apptHelpers[i].TimeSlotColumn <= apptColumnWidths.Length, "The time slot index of the appointment is greater than the calculated total column count for the timeslots it occupies." );

                    // Leave a gap on the right side of the appointment.
                    //
					int fudgeAmount = (int)(apptColumnWidths[apptHelpers[i].TimeSlotColumn] * .10);
					if (fudgeAmount > 10) {
						fudgeAmount = 10;
					}
					if (apptUIElement.Appointment.StudyKeys == null && apptUIElement.Appointment.BGColor == apptUIElement.Appointment.BarColor)
						fudgeAmount = (int)(fudgeAmount / 1.6);
                    apptRect.Width = apptColumnWidths[apptHelpers[ i ].TimeSlotColumn] - fudgeAmount;

                    // Each column also shifts right by INTER_APPT_SPACING to match the gaps that
                    // were subtracted in GetAppointmentColumnWidths.
                    apptRect.X += INTER_APPT_SPACING * apptHelpers[i].TimeSlotColumn;
                    #endregion // Office2007StyleAppearance

                    apptRect.Y += ( apptHelpers[ i ].StartingTimeSlot - dayView.FirstVisibleTimeSlotIndex ) * dayView.Metrics.TimeSlotHeight;
                    // Moved up one pixel so that the top border overlaps the border of the slot
                    // above.
                    apptRect.Y -= 1;

                    // Height
                    //
                    int top = apptRect.Y;
                    apptRect.Height = this.GetAppointmentHeight( apptHelpers[ i ], dayView, isOffice2007, out top );
                    if ( isOffice2007 )
                        apptRect.Y = top;

                    apptUIElement.Rect = apptRect;

                    #region Office2007StyleAppearance

                    // Create office 2007 appointment shadow elements.
                    if ( isOffice2007 && showAppointmentShadow )
                        this.CreateAppointmentShadowElements( oldElements, apptUIElement, isOffice2007 );

                    #endregion Office2007StyleAppearance

                    this.ChildElements.Add( apptUIElement );

                    if ( apptHelpers[i].Appt.Selected )
                    {
                        if ( !isAppStyledSelection && ( !isOffice2007 || !apptHelpers[i].Appt.LockedResolved ) )
                        {
                            // If the appointment is selected then create the selection elements 
                            // above and below the appointment.
                            //
                            // Selection On Top
                            //
                            #region SelectionAbove

                            Border3DSide borderSides = apptUIElement.BorderSides;
                            bool showAppointmentTopBorder = ( borderSides & Border3DSide.Top ) == Border3DSide.Top;
                            bool showAppointmentBottomBorder = ( borderSides & Border3DSide.Bottom ) == Border3DSide.Bottom;

                            selectedElement = (AppointmentSelectedUIElement)ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true );
                            if ( null == selectedElement )
                            {
                                selectedElement = new AppointmentSelectedUIElement( this, apptHelpers[ i ].Appt );
                            }
                            // Update the appt if we already had a selected element.
                            //
                            else
                            {
                                selectedElement.Appointment = apptHelpers[ i ].Appt;
                            }

                            // AppointmentSelectedUIElement Coords
                            //
                            if ( isOffice2007 )
                            {
                                apptRect = apptUIElement.Rect;
                                apptRect.Y -= ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2;
                                apptRect.X = apptRect.X + ( apptUIElement.Rect.Width / 2 - ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2 );
                                apptRect.Width = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
                                apptRect.Height = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
                            }
                            else
                            {
                                apptRect = apptUIElement.Rect;
                                apptRect.Y -= 2;
                                apptRect.Height = 3;
                            }

                            selectedElement.Rect = apptRect;

                            // Each handle is added only when the appointment draws that border.
                            // When it is not added, the extracted element is simply dropped.
                            if ( showAppointmentTopBorder )
                                this.ChildElements.Add( selectedElement );
                            #endregion

                            // Selection On Bottom
                            //
                            #region SelectionBelow
                            selectedElement = null;
                            selectedElement = (AppointmentSelectedUIElement)ExtractExistingElement( oldElements, typeof( AppointmentSelectedUIElement ), true );
                            if ( null == selectedElement )
                            {
                                selectedElement = new AppointmentSelectedUIElement( this, apptHelpers[ i ].Appt );
                            }
                            // Update the appt if we already had a selected element.
                            //
                            else
                            {
                                selectedElement.Appointment = apptHelpers[ i ].Appt;
                            }

                            // AppointmentSelectedUIElement Coords
                            //
                            if ( isOffice2007 )
                            {
                                apptRect = apptUIElement.Rect;
                                apptRect.Y = apptUIElement.Rect.Bottom - 1;
                                apptRect.Y -= ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2;
                                apptRect.X = apptRect.X + ( apptUIElement.Rect.Width / 2 - ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE / 2 );
                                apptRect.Width = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
                                apptRect.Height = ScheduleDrawUtility.OFFICE2007_APPOINTMENT_GRAB_HANDLE_SIZE;
                            }
                            else
                            {
                                apptRect = apptUIElement.Rect;
                                apptRect.Y = apptRect.Bottom - 1;
                                apptRect.Height = 2;
                            }

                            selectedElement.Rect = apptRect;

                            if ( showAppointmentBottomBorder )
                                this.ChildElements.Add( selectedElement );
                            #endregion
						}
                    }
                    else
                    {
                        // Create the appointment shadow elements.
                        if ( showAppointmentShadow && !isOffice2007 )
                            this.CreateAppointmentShadowElements( oldElements, apptUIElement, false );
                    }

                }

                // Check to see if at least one appt isn't visible and allows us to
                // display the desired indicator
                //
                if ( !apptHelpers[ i ].IsVisible )
                    if ( apptHelpers[ i ].EndingTimeSlot < dayView.FirstVisibleTimeSlotIndex )
						if ( isOffice2007 )
                            inViewColumn.ShowMoreItemsUpIndicator = true;
						else
							dayView.ShowMoreItemsUpIndicator = true;
                    else
						if ( isOffice2007 )
                            inViewColumn.ShowMoreItemsDownIndicator = true;
						else
							dayView.ShowMoreItemsDownIndicator = true;
            }
            }
		}
        
        // Creates the shadow elements of an appointment element.
        // 
        private void CreateAppointmentShadowElements( UIElementsCollection oldElements,
            AppointmentUIElement appointmentElement, bool isOffice2007 )
        {
            Appointment appointment = appointmentElement.Appointment;

            if ( isOffice2007 )
            {
                AppointmentShadowUIElement appointmentShadow = ExtractExistingElement( oldElements, 
                    typeof( AppointmentShadowUIElement ), true ) as AppointmentShadowUIElement;
                if ( null == appointmentShadow )
                    appointmentShadow = new AppointmentShadowUIElement( this, appointment, UIElementShadowPosition.BottomAndRightEdge );
                else
                    appointmentShadow.Initialize( appointment, UIElementShadowPosition.BottomAndRightEdge );

                appointmentShadow.Rect = AppointmentShadowUIElement.GetRect( appointmentElement, UIElementShadowPosition.BottomAndRightEdge );
                this.ChildElements.Add( appointmentShadow );
            }
            else
            {
                AppointmentShadowUIElement appointmentShadow1 = ExtractExistingElement( oldElements, 
                    typeof( AppointmentShadowUIElement ), true ) as AppointmentShadowUIElement;
                if ( null == appointmentShadow1 )
                    appointmentShadow1 = new AppointmentShadowUIElement( this, appointment, UIElementShadowPosition.BottomEdge );
                else
                    appointmentShadow1.Initialize( appointment, UIElementShadowPosition.BottomEdge );
                    
                AppointmentShadowUIElement appointmentShadow2 = ExtractExistingElement( oldElements, 
                    typeof( AppointmentShadowUIElement ), true ) as AppointmentShadowUIElement;
                if ( null == appointmentShadow2 )
                    appointmentShadow2 = new AppointmentShadowUIElement( this, appointment, UIElementShadowPosition.RightEdge );
                else
                    appointmentShadow2.Initialize( appointment, UIElementShadowPosition.RightEdge );

                appointmentShadow1.Rect = AppointmentShadowUIElement.GetRect( appointmentElement, UIElementShadowPosition.BottomEdge );
                appointmentShadow2.Rect = AppointmentShadowUIElement.GetRect( appointmentElement, UIElementShadowPosition.RightEdge );
                
                this.ChildElements.Add( appointmentShadow1 );
                this.ChildElements.Add( appointmentShadow2 );
            }
        }

		#region GetAppointmentColumnWidths

		private int[] GetAppointmentColumnWidths( int totalAvailableWidth, int totalColumns )
		{
			int[] returnValue = new int[ totalColumns ];
			// The gaps between columns are removed first, and the quotient is at least 1 so each
			// column keeps a positive width. totalColumns must be at least 1. Otherwise this
			// divides by zero.
			totalAvailableWidth -= ( totalColumns - 1 ) * INTER_APPT_SPACING;
			int avgColWidth = System.Math.Max( 1, totalAvailableWidth / totalColumns );
			for ( int i = 0; i < totalColumns; i++ )
			{
				returnValue[i] = avgColWidth;
			}

			// Evenly divide the extra pixels.
			// 
			int viewTotalCellWidth = totalAvailableWidth;
			int extraPixels = viewTotalCellWidth % totalColumns;
			if ( extraPixels != 0 )
			{
				// The remainder pixels go one each to the leftmost columns.
				for ( int i = 0; i < extraPixels; i++ )
				{
					returnValue[i]++;
				}
			}

			return returnValue;
		}

		private int GetWidthOfPreviousColumns( int[] columWidths, int currentColumn )
		{
			int retVal = 0;
			for ( int i = 0; i < currentColumn; i++ )
			{
				retVal += columWidths[ i ];
			}
			return retVal;
		}
		#endregion // GetAppointmentColumnWidths

		#region CreateMoreActivityIndicatorElements

		/// <summary>
		/// Creates the indicators showing that there are appointments above or below the visible time slots.
		/// </summary>
		/// <param name="oldElements">The elements of this instance's ChildElements array.</param>
		private void CreateMoreActivityIndicatorElements( UIElementsCollection oldElements )
		{
			UltraDayView dayView = this.DayView;
			if ( dayView.ViewStyleResolved != ViewStyle.Office2007 )
				return;

			Rectangle myRect = this.RectInsideBorders;
			InViewColumn inViewColumn = this.InViewColumn;
			VisibleDay visibleDay = this.VisibleDay;
			Size indicatorSize = dayView.AdjustForTouchMode( Office2007MoreItemsIndicatorUIElement.elementSize );
			int timeSlotHeight = dayView.Metrics.TimeSlotHeight;

			if ( inViewColumn.ShowMoreItemsUpIndicator )
			{
				Office2007MoreItemsIndicatorUIElement upIndicator = ExtractExistingElement( oldElements, 
					typeof( Office2007MoreItemsIndicatorUIElement ), true ) as Office2007MoreItemsIndicatorUIElement;
				if ( null == upIndicator )
					upIndicator = new Office2007MoreItemsIndicatorUIElement( this, true, visibleDay.Date );
				else
					upIndicator.Initialize( true, visibleDay.Date );

				Rectangle indicatorRect = myRect;
				indicatorRect.Size = indicatorSize;
				indicatorRect.X = myRect.Right - ( indicatorSize.Width + 5 );
				// The up indicator is centred on the first slot's row, and the down indicator on
				// the last slot's row. Both sit 5 pixels in from the right edge.
				indicatorRect.Y = myRect.Top + timeSlotHeight / 2 - indicatorSize.Height / 2;
				upIndicator.Rect = indicatorRect;
				this.ChildElements.Add( upIndicator );
			}

			if ( inViewColumn.ShowMoreItemsDownIndicator )
			{
				Office2007MoreItemsIndicatorUIElement downIndicator = ExtractExistingElement( oldElements, 
					typeof( Office2007MoreItemsIndicatorUIElement ), true ) as Office2007MoreItemsIndicatorUIElement;
				if ( null == downIndicator )
					downIndicator = new Office2007MoreItemsIndicatorUIElement( this, false, visibleDay.Date );
				else
					downIndicator.Initialize( false, visibleDay.Date );

				Rectangle indicatorRect = myRect;
				indicatorRect.Size = indicatorSize;
				indicatorRect.X = myRect.Right - ( indicatorSize.Width + 5 );
				indicatorRect.Y = myRect.Bottom - timeSlotHeight / 2 - indicatorSize.Height / 2;
				downIndicator.Rect = indicatorRect;
				this.ChildElements.Add( downIndicator );
			}
		}

		#endregion CreateMoreActivityIndicatorElements

		#region GetAppointmentHeight

		/// <summary>
		/// Returns the height of the appointment element and, for the office 2007 style, its top position.
		/// </summary>
		private int GetAppointmentHeight( ApptHelper appointmentHelper, UltraDayView dayView, bool isOffice2007, out int top )
		{
			top = 0;
			Appointment appointment = appointmentHelper.Appt;
			if ( null == appointment )
				return 0;

			int height = 0;
			int timeSlotHeight = dayView.Metrics.TimeSlotHeight;

			if ( ! isOffice2007 )
			{
				// The height covers the time slots of the appointment up to the last visible one.
				//
				int lastTimeSlot = Math.Min( appointmentHelper.EndingTimeSlot, dayView.LastVisibleTimeSlotIndex );
				height = ( lastTimeSlot - appointmentHelper.StartingTimeSlot + 1 ) * timeSlotHeight;
			}
			else
			{
				int timeSlotInterval = (int)dayView.TimeSlotInterval;
				UltraCalendarInfo calendarInfo = dayView.CalendarInfo;
				DateTime apptStart = appointment.StartDateTime;
				DateTime apptEnd = appointment.EndDateTime;
				// Example: a 20-pixel slot and a 30-minute interval give 0.667 pixels per minute,
				// so a 45-minute appointment is 30 pixels tall.
				double pixelsPerMinute = (double)timeSlotHeight / (double)timeSlotInterval;

				TimeSlot apptStartTimeSlot = dayView.TimeSlots[ appointmentHelper.StartingTimeSlot ];
				TimeSlotUIElement firstVisibleElement = this.GetDescendant( typeof( TimeSlotUIElement ), 
					dayView.FirstVisibleTimeSlot ) as TimeSlotUIElement;
				TimeSlotUIElement lastVisibleElement = this.GetDescendant( typeof( TimeSlotUIElement ), 
					dayView.TimeSlots[ dayView.LastVisibleTimeSlotIndex ] ) as TimeSlotUIElement;

				if ( null == firstVisibleElement || null == lastVisibleElement )
					return 0;

				bool startsInView = apptStart >= firstVisibleElement.StartDateTime && apptStart < lastVisibleElement.EndDateTime;
				bool startsAboveView = !startsInView && apptStart < firstVisibleElement.StartDateTime;
				bool startsBeforeDay = apptStart.Date < firstVisibleElement.StartDateTime.Date
					|| ( firstVisibleElement.TimeSlotIndex == 0 && apptStart < firstVisibleElement.StartDateTime );

				DateTime dayStart, dayEnd;
				calendarInfo.GetLogicalDayExtent( this.Date, out dayStart, out dayEnd );

				int minutes = 0;
				if ( startsBeforeDay )
				{
					// Start the appointment at the start of the logical day.
					//
					apptStart = dayStart;
					minutes = (int)firstVisibleElement.StartDateTime.Subtract( apptStart ).TotalMinutes;
					top = firstVisibleElement.Rect.Top - (int)( minutes * pixelsPerMinute );
				}
				else if ( startsInView )
				{
					TimeSlotUIElement apptTimeSlotElement = this.GetDescendant( typeof( TimeSlotUIElement ), 
						apptStartTimeSlot ) as TimeSlotUIElement;
					if ( null != apptTimeSlotElement )
					{
						minutes = (int)apptStart.Subtract( apptTimeSlotElement.StartDateTime ).TotalMinutes;
						bool isLastTimeSlot = apptStartTimeSlot.Index == dayView.TimeSlots.Count - 1;
						// In the last slot the minute offset is ignored, so the appointment stays
						// on the slot's top and does not run past the day's bottom.
						top = apptTimeSlotElement.Rect.Top + ( isLastTimeSlot ? 0 : (int)( minutes * pixelsPerMinute ) );
					}
					else
						Debug.Assert( false, "Nope - appointmentTimeSlotElement is null." );
				}
				else if ( startsAboveView )
				{
					minutes = (int)firstVisibleElement.StartDateTime.Subtract( apptStart ).TotalMinutes;
					top = firstVisibleElement.Rect.Top - (int)( minutes * pixelsPerMinute );
				}

				// Truncate the appointment at the end of the logical day.
				//
				bool endsAfterDay = 1 == timeSlotInterval
					? apptEnd.Subtract( ActivityBase.OneSecond ) > dayEnd
					: apptEnd > dayEnd;
				if ( endsAfterDay )
					apptEnd = dayEnd;

				double totalMinutes = apptEnd.Subtract( apptStart ).TotalMinutes;
				int durationMinutes = 1 == timeSlotInterval ? (int)Math.Ceiling( totalMinutes ) : (int)totalMinutes;

				// An appointment that runs past the day's end stretches to the element's bottom.
				// The result is never shorter than one slot.
				height = endsAfterDay
					? this.RectInsideBorders.Bottom - top
					: (int)( durationMinutes * pixelsPerMinute );
			}

			return Math.Max( height, timeSlotHeight );
		}

		#endregion GetAppointmentHeight

		#region GetTimeSlotTimes

		private void GetTimeSlotTimes( UltraDayView dayView, DateTime logicalDate, out DateTime firstSlotStartTime, out DateTime lastSlotEndTime )
		{
			UltraCalendarInfo calendarInfo = dayView.CalendarInfo;
			DateTime dayStart = logicalDate;
			calendarInfo.ApplyLogicalDayOffset( ref dayStart );

			firstSlotStartTime = dayStart;
			lastSlotEndTime = dayStart.Add( calendarInfo.LogicalDayDuration );
		}

		#endregion GetTimeSlotTimes

		/// <summary>
		/// Sets the primary context.
		/// </summary>
		/// <param name="context"></param>
		internal void SetPrimaryContext( object context )
		{
			this.PrimaryContext = context;
		}

		/// <summary>
		/// Resets the element's state properties.
		/// </summary>
		/// <param name="date"></param>
		/// <param name="owner"></param>
		internal void Initialize( DateTime date, Owner owner )
		{
            // The accessible object holds this element's date and owner, so it is discarded when
            // they change.
            this.accessibleInstance = null;
			this.PrimaryContext = date;
			this.owner = owner;
		}

		#endregion Helper Methods
		#region IsXCoordinateInElement

		/// <summary>
		/// Determines whether a specified xCoordinate is within its horizontal extents
		/// </summary>
		/// <returns>True if int is in element</returns>
		internal bool IsXCoordinateInElement( int xCoordinate )
		{
			Rectangle rect2 = this.Rect;
			return rect2.Contains( xCoordinate, this.Rect.Top );
		}

		#endregion IsXCoordinateInElement
		#region IsYCoordinateInElement

		/// <summary>
		/// Determines whether a specified yCoordinate is within its vertical extents
		/// </summary>
		/// <returns>True if int is in element</returns>
		internal bool IsYCoordinateInElement( int yCoordinate )
		{
			Rectangle rect2 = this.Rect;
			return rect2.Contains( this.Rect.Left, yCoordinate );
		}

		#endregion IsYCoordinateInElement
		#region Properties

		#region Date

		/// <summary>
		/// Returns the date of the instance
		/// </summary>
		public DateTime Date
		{
			get
			{
				// Compare dates by themselves ignoring the time portion.
				//
				return ((DateTime)this.GetContext( typeof( DateTime ) )).Date;
			}
		}

		#endregion Date
		#region Owner

		/// <summary>
		/// Returns the owner of the instance
		/// </summary>
		public Owner Owner
		{
			get
			{
				return owner;
			}
		}

		#endregion Owner

		#region DayView

		/// <summary>
		/// Returns a reference to the UltraDayView object
		/// </summary>
		internal UltraDayView DayView
		{
			get
			{
				return (UltraDayView)this.Control;
			}
		}

		#endregion DayView
		#region IsFirstVisibleDay

		/// <summary>
		/// Gets/sets whether this is the first visible day in the viewport
		/// </summary>
		internal bool IsFirstVisibleDay
		{
			get
			{
				return isFirstVisibleDay;
			}
			set
			{
				isFirstVisibleDay = value;
			}
		}

		#endregion IsFirstVisibleDay

		#region VisibleDay
		
		/// <summary>
		/// Returns the VisibleDay instance associated with this instance
		/// of the DayUIElement
		/// </summary>
		internal VisibleDay VisibleDay
		{
			get
			{
				// Compare dates by themselves ignoring the time portion.
				//
				DateTime date = ((DateTime)this.GetContext( typeof( DateTime ) )).Date;
				return this.DayView.VisibleDays[date];
			}
		}

		#endregion VisibleDay
		#region InViewColumn

		internal InViewColumn InViewColumn
		{
			get
			{
				return this.inViewColumn;
			}
			set
			{
				this.inViewColumn = value;
			}
		}

		#endregion InViewColumn

		/// <summary>
		/// Retrieves all day ui element associated with this day uielement.
		/// </summary>
		internal AllDayEventAreaDayUIElement AssociatedAllDayEventAreaDayElement
		{
			get
			{
				UltraDayView dayView = this.DayView;
				if ( null == dayView )
					return null;

                // When grouping is in effect, the all day event area element is searched
                // within the group element, otherwise within the control element.
                //
                bool groupingInEffect	= dayView.IsAppointmentGroupingInEffect;
                DateTime date			= this.Date;
                Owner owner				= this.Owner;

                UIElement rootUIElement = groupingInEffect ? 
                    this.GetAncestor( typeof( GroupUIElement ) ) :
                    this.ControlElement;
				
                if ( null != rootUIElement )
                {
                    object[] contexts = groupingInEffect ? new object[] { date, owner } : new object[] { date };


                    AllDayEventAreaDayUIElement allDayEventAreaDayElem = rootUIElement.GetDescendant( typeof( AllDayEventAreaDayUIElement ),
                        contexts 
                        ) as AllDayEventAreaDayUIElement;
                    
                    return allDayEventAreaDayElem;
                }

                return null;
			}
		}

		#region UIRole
		/// <summary>
		/// Gets the AppStyling role associated with this element.
		/// </summary>
		/// <remarks>
		/// If this element does not resolve a role, returns null.
		/// </remarks>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase scheduleRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;
				ScheduleControlBaseApplicationStylingRole role = this.Date == DateTime.Today
					? ScheduleControlBaseApplicationStylingRole.TodayHeaderArea
					: ScheduleControlBaseApplicationStylingRole.DesignatedBackArea;

				// This assumes scheduleRole is not null. It is null when Control is not an
				// UltraScheduleControlBase.
				return scheduleRole.GetRole( role );
			}
		}
		#endregion //UIRole

		private int AppointmentPadding
		{
			get
			{
				return this.DayView.ViewStyleResolved == ViewStyle.Office2007 
					? 8 : TimeSlotUIElement.COLOR_BAR_WIDTH;
			}
		}

		#endregion Properties

        #region DayUIElementAccessibleObject
        #region AccessibilityInstance
        /// <summary>
        /// Returns the element's <see cref="System.Windows.Forms.AccessibleObject"/> instance.
        /// </summary>
        public override AccessibleObject AccessibilityInstance
        {
            get
            {
                if (null == this.accessibleInstance)
                {
                    AccessibleRole role = UltraDayView.DayViewAccessibleObject.AccessibleRole_DayUIElement;
                    Owner owner = this.Owner;
                    string ownerName = owner != null ? string.Format(" [{0}]", owner.NameResolved) : string.Empty;
                    string elementName = Infragistics.Shared.SR.GetString("DayUIElementAccessibleObject_DisplayName");
                    string name = this.Date.ToShortDateString();
                    string description = this.Date.ToLongDateString();
                    string nameDescription = string.Format("{0}: {1} {2}", elementName, name, ownerName);

                    // The long date is passed as the name and the formatted label as the
                    // description. Initialize clears the cached instance so it is rebuilt for the
                    // new date and owner.
                    this.accessibleInstance = new DayUIElementAccessibleObject(this, role, description, nameDescription);
                }

                return this.accessibleInstance.AccessibleObject;
            }
        }
        #endregion AccessibilityInstance

        #region IsAccessibleElement
        /// <summary>
        /// Used to determine if this element supports IAccessibility/AccessibleObject
        /// </summary>
        public override bool IsAccessibleElement
        {
            get
            {
                return true;
            }
        }
        #endregion IsAccessibleElement
        #endregion DayUIElementAccessibleObject

		#region Nested Class ApptHelper

		// Purpose of this class is to help determine which cells will be used for layout
		// in the time slots for each appt and the largest column size of other
		// appointments (divisions in the time slots in which other appointments will consume)
		// given the appt(s) this appt will require a division with.
		//
		private class ApptHelper
		{
			#region Member Variables

			internal UltraDayView DayView;
			internal Appointment Appt;
			internal int StartingTimeSlot;
			internal int EndingTimeSlot;
			internal int TotalTimeSlots;

			private int largestColumnCount;

			internal int TimeSlotColumn = -1;
			internal int StartTimeOffset = 0;
			internal int EndTimeOffset = 0;

			#endregion Member Variables
			#region Constructor

            internal ApptHelper( UltraDayView dayView, Appointment appt, DateTime date )
			{
				this.DayView = dayView;
				this.Appt = appt;
				this.SetStartingAndEndingTimeSlots( date );
				this.TotalTimeSlots = this.EndingTimeSlot - this.StartingTimeSlot + 1;
			}


			#endregion Constructor
			#region Private Methods

			private void SetStartingAndEndingTimeSlots( DateTime date )
			{
				int startingTimeSlotIndex;
				int endingTimeSlotIndex;

				UltraCalendarInfo calendarInfo				= this.DayView.CalendarInfo;
				this.DayView.GetTimeSlotIndexForAppointmentOnDate( 
					this.Appt, 
					date, 
					out startingTimeSlotIndex,
					out endingTimeSlotIndex );

				this.StartingTimeSlot						= startingTimeSlotIndex;
				this.EndingTimeSlot							= endingTimeSlotIndex;

				int startTimeOffset							= 0;
				int endTimeOffset							= 0;
				bool isOffice2007							= this.DayView.ViewStyleResolved == ViewStyle.Office2007;
				if ( isOffice2007 )
				{
					DateTime logicalDayStart				= date.Add( calendarInfo.LogicalDayOffset );
					DateTime apptStartTime					= this.Appt.StartDateTime;

					TimeSpan ts			= apptStartTime.Subtract( logicalDayStart );
					startTimeOffset     = Math.Max( 0, (int) ts.TotalMinutes );
					ts					= this.Appt.EndDateTime.Subtract( logicalDayStart );
					
					// Subtract a minute to account for rounding down when appointment's end time 
					// is right on a boundary.
					// 
					endTimeOffset		= Math.Max( 0, (int)(ts.TotalMinutes - 1 ) );
				}
                
				this.StartTimeOffset		= startTimeOffset;
				this.EndTimeOffset			= endTimeOffset;
			}

			#endregion  Private Methods

			#region Internal Properties

			internal bool IsVisible
			{
				get
				{
				for( int i = this.StartingTimeSlot; i <= this.EndingTimeSlot; i++)
					if ( this.DayView.TimeSlots[i].IsVisible )
							return true;
					return false;
				}
			}
			
			internal int LargestColumnCount
			{
				get
				{
					return this.largestColumnCount;
				}
			}

			internal bool SetLargestColumnCount( int value )
			{
				if ( value > this.largestColumnCount )
				{
					this.largestColumnCount = value;
					return true;
				}
				return false;
			}

			#endregion Internal Properties
		}

		#endregion Nested Class ApptHelper
    
		#region TimeSlotHelper

		/// <summary>
		/// Shared for each cell in the grid
		/// </summary>
		private class TimeSlotHelper
		{

			private ApptHelper[] appts = null;

			internal TimeSlotHelper( )
			{
			}

			internal ApptHelper[] Appts
			{
				get
				{
					// The array is allocated on demand.
					//
					if ( null == this.appts )
						this.appts = new ApptHelper[ DayUIElement.MAX_TIME_SLOT_COLUMNS ];

					return appts;
				}
			}

			private int maxIndex = 0;
			internal void AddAppt( ApptHelper appt, int index )
			{
				if ( index > maxIndex )
					maxIndex = index;

				this.Appts[ index ] = appt;
			}

			/// <summary>
			/// Returns the number of index where the appointment has been used so that the
			/// calling method can build the full size of the columns area to support all
			/// visible appointments...
			/// </summary>
			/// <returns></returns>
			internal int GetMaxUsedColumn( ApptHelper apptHelper, bool isOffice2007 )
			{
				if ( isOffice2007 )
				{
					// Count the columns occupied by the appointments that overlap the specified one.
					//
					int occupiedColumn = 0;
					for ( int i = 0; i < MAX_TIME_SLOT_COLUMNS; i++ )
					{
						if ( null != appts[ i ] && appts[ i ] != apptHelper
							&& DoDateRangesIntersect( appts[ i ], apptHelper ) )
							occupiedColumn++;
					}
					return Math.Min( occupiedColumn, MAX_TIME_SLOT_COLUMNS - 1 );
				}
				else
					return maxIndex;
			}


			/// <summary>
			/// Loops through the timeslotcolumn array to determine which available column
			/// is free for use in the case of an empty slot in the middle of the array or not
			/// </summary>
			/// <param name="apptHelper">the ApptHelper to find a free column for</param>
			/// <returns>the number of the next free column</returns>
			internal int GetFirstFreeColumn( ApptHelper apptHelper, bool isOffice2007 )
			{
				if ( null == this.appts )
					return 0;

				// Office2007 reuses a column when its occupant's time does not overlap. Other
				// styles reuse only empty columns. If all 64 are taken, the result is -1.
				for ( int i = 0; i < MAX_TIME_SLOT_COLUMNS; i++ )
				{
					if ( null == this.appts[ i ] )
						return i;

					if ( isOffice2007 )
					{
						if ( ! DoDateRangesIntersect( this.appts[ i ], apptHelper ) )
							return i;
					}
				}

				return -1;
			}

			#region DoDateRangesIntersect

			internal static bool DoDateRangesIntersect( ApptHelper x, ApptHelper y )
			{
				if ( null == x || null == y )
					return false;
				else if ( x == y )
					return false;

				int xStart    = x.StartTimeOffset;
				int xEnd      = x.EndTimeOffset;
				int yStart    = y.StartTimeOffset;
				int yEnd      = y.EndTimeOffset;

				// Fix the last timeslot pixel issue.
				// 
				int timeSlotInterval = (int)x.DayView.TimeSlotInterval;
				// Each range is widened to at least one full slot interval. Example: a 5-minute
				// appointment in 30-minute slots at offset 60 becomes 60 to 89.
				int xTimeSlotIntervalEndTime = xStart + timeSlotInterval - 1;
				xEnd = Math.Max( xEnd, xTimeSlotIntervalEndTime );
				int yTimeSlotIntervalEndTime = yStart + timeSlotInterval - 1;
				yEnd = Math.Max( yEnd, yTimeSlotIntervalEndTime );

				// Appointments starting within the last time slot are treated as starting
				// at the start of the last time slot.
				// 
				UltraDayView dayView = x.DayView;
				int lastTimeSlotStartTime, lastTimeSlotEndTime;
				GetLastTimeSlotOffsets( dayView, out lastTimeSlotStartTime, out lastTimeSlotEndTime );

				if ( xStart > lastTimeSlotStartTime && xStart <= lastTimeSlotEndTime )
					xStart = lastTimeSlotStartTime;

				if ( yStart > lastTimeSlotStartTime && yStart <= lastTimeSlotEndTime )
					yStart = lastTimeSlotStartTime;

                // If y starts in middle of x OR starts at the same time as x 
                //
                if (     (yStart >= xStart) && (yStart <= xEnd))
                    return true;

                // If y ends in middle of x OR ends at the same time as x.
                //
                else if ((yEnd	 >= xStart) && (yEnd <= xEnd))
                    return true;

                // If x starts in middle of y OR starts at the same time as y
                //
                else if ((xStart >= yStart) && (xStart <= yEnd))
                    return true;

                // If x ends in middle of y OR ends at the same time as y
                //
                else if ((xEnd	 >= yStart) && (xEnd <= yEnd))
                    return true;
                else
                    return false;
			}

			internal static void GetLastTimeSlotOffsets( UltraDayView dayView, out int startTime, out int endTime )
			{
				startTime = endTime = 0;
				UltraCalendarInfo calendarInfo = dayView.CalendarInfo;
				TimeSpan logicalDayDuration = calendarInfo.LogicalDayDuration;
				TimeSlotsCollection timeSlots = dayView.TimeSlots;

				int lastIndex = timeSlots.Count - 1;
				TimeSlot lastTimeSlot = timeSlots[ lastIndex ];
				TimeSpan lastTimeSlotTimeSpanned = lastTimeSlot.TimeSpanned;

				endTime = (int)logicalDayDuration.TotalMinutes;
				// These are offsets in minutes from the logical day's start. Example: a
				// 1440-minute day whose last slot spans 30 minutes gives 1410 and 1440.
				startTime = endTime - (int)lastTimeSlotTimeSpanned.TotalMinutes;
			}

			#endregion // DoDateRangesIntersect
		}
		
		#endregion TimeSlotHelper
    }
}
