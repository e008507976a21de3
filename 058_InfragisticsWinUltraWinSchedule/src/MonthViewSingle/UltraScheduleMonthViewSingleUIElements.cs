#region Using directives
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using Infragistics.Win;
using Infragistics.Shared;
#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	#region MonthAreaUIElement

	/// <summary>
	/// Element representing the area of the control (i.e., not including headers) in which actual week rows
	/// are drawn.
	/// </summary>
	public class MonthAreaUIElement : UIElement
	{
		private AccessibleObject accessibleObject = null;

		#region Constructor

		/// <summary>Initializes a new instance of <c>MonthAreaUIElement</c>.</summary>
		/// <param name="parent">The parent of this element.</param>
		public MonthAreaUIElement(UIElement parent)
			: base(parent)
		{ }
		#endregion // Constructor

		/// <summary>Draws the element's background.</summary>
		/// <param name="drawParams">Provides information about the drawing operation.</param>
		/// <seealso cref="Infragistics.Win.UIElement.DrawBackColor(ref UIElementDrawParams)"/>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			// do nothing; the border and background of the parent control will draw the background
		}

		/// <summary>Positions the child elements of this element.</summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingle monthViewSingle = this.UltraMonthViewSingle();

			if (monthViewSingle == null)
				return;

			// The old children are kept in a local before the field is cleared, so the week and
			// note builders can reuse existing elements and anything not reused is dropped.
			UIElementsCollection chi = this.childElementsCollection;
			// Clear the collection so the children can be removed.
			if (null != this.childElementsCollection)
			{
				this.childElementsCollection = null;
			}

			// Weeks are added before notes because AddNoteUIElements reads the new week children
			// to find the date range it needs.
			this.AddWeekUIElements(chi);
			this.AddNoteUIElements(chi);
		}

		private void AddWeekUIElements(UIElementsCollection oldElements)
		{
			int numVisibleWeeks = this.GetNumberOfVisibleWeeks();

			// Don't do anything if the number of visible weeks is zero.
			//
			if (numVisibleWeeks < 1)
				return;

			// Get the inside rectangle after borders, etc.
			//
			Rectangle clientRect = this.RectInsideBorders;

			// Determine how wide each week row element should be.
			//
			int weekWidth = clientRect.Width;

			// Determine how tall each week row element should be.
			// increase decimal accuracy then convert back to int
			//
			int weekHeight = clientRect.Height * 10 / numVisibleWeeks;
			// Example: a height of 605 over 6 weeks gives 6050 / 6 = 1008, then 1008 / 10 = 100,
			// the same as 605 / 6. Scaling by 10 does not keep any fraction, and the last row
			// absorbs the remainder.
			weekHeight /= 10;

			// Starting at the top, loop and create a week row element for each visible week.
			//
			int top = clientRect.Top;

			// Old week elements are recycled. Populate a list of the old elements keyed by the first day
			// in the week that the element displays.
			DateTime firstVisibleDayInFirstWeek = this.UltraMonthViewSingle().GetFirstVisibleDayAsDateTime();

			// Old rows are matched by their first day before any new row is placed, so a row that
			// shows the same week keeps its element and that element's state.
			Hashtable existingWeekElements = new Hashtable(numVisibleWeeks);
			for (int i = 0; i < numVisibleWeeks; i++)
			{
				// Week i starts exactly i * 7 days after the first visible day. This key must
				// match the weekStart values used in the loop below, or the lookup misses.
				DateTime tempDay = firstVisibleDayInFirstWeek.AddDays(i * 7);
				WeekUIElement existingWeek = this.RecycleWeekUIElement(oldElements, tempDay);
				// A missed match stores null under its key, and the loop below treats null as no
				// recycled element.
				existingWeekElements.Add(tempDay, existingWeek);
			}

			DateTime weekStart = firstVisibleDayInFirstWeek;
			for (int i = 0; i < numVisibleWeeks; i++)
			{
				// Example: 605 over 6 rows of 100 leaves a last row of 605 - 500 = 105, so the
				// rows reach the bottom with no gap.
				if (i == numVisibleWeeks - 1)
				{
					// weekHeight is a lossy value. Make sure the last week extends all 
					// the way to the bottom of the client rect.
					weekHeight = clientRect.Height - weekHeight * (numVisibleWeeks - 1);
				}

				Rectangle weekRowRect = new Rectangle(
					clientRect.Left,
					top,
					weekWidth,
					weekHeight);

				// The as cast turns a stored null into a null element, which CreateWeekUIElement
				// then replaces with any leftover or a new one.
				WeekUIElement existingWeekRow = existingWeekElements[weekStart] as WeekUIElement;
				this.CreateWeekUIElement(oldElements, weekRowRect, i, weekStart, existingWeekRow);

				top += weekHeight;
				weekStart = weekStart.AddDays(7);
			}
		}

		private void CreateWeekUIElement(UIElementsCollection oldElements, Rectangle rect, int visiblePosition, DateTime firstVisibleDay, WeekUIElement weekElement)
		{
			if (weekElement == null)
			{
				// Weeks not matched by date are still reused as any leftover WeekUIElement, and
				// InitElement below gives it the new position and date.
				weekElement = (WeekUIElement)UIElement.ExtractExistingElement(oldElements, typeof(WeekUIElement), true);

				if ( weekElement == null )
					weekElement = new WeekUIElement(this, visiblePosition, firstVisibleDay);
			}

			// InitElement runs for recycled elements too, so an element taken from another week
			// never shows stale dates.
			weekElement.InitElement(visiblePosition, firstVisibleDay);

			weekElement.Rect = rect;

			// Add it on to this element
			//
			this.ChildElements.Add(weekElement);
		}

		private WeekUIElement RecycleWeekUIElement(UIElementsCollection oldElements, DateTime date)
		{
			if (oldElements == null)
				return null;

			// Get the WeekUIElement whose first visible day matches the one passed in
			WeekUIElement weekUIElement = null;
			// Only the first match is taken and then removed from oldElements, so the same element
			// can never be handed to two rows.
			for (int i = 0; i < oldElements.Count; i++)
			{
				WeekUIElement element = oldElements[i] as WeekUIElement;

				if (element != null && date == element.FirstVisibleDayInWeek)
				{
					weekUIElement = element;
					break;
				}
			}

			if (weekUIElement != null)
				oldElements.Remove(weekUIElement);

			return weekUIElement;
		}

		private int GetNumberOfVisibleWeeks()
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
			return control.VisibleWeeks;
		}

		private int GetNumberOfVisibleHeaders()
		{
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
			return control.GetNumberOfVisibleHeaders();
		}

		/// <summary>Returns the <see cref="UltraMonthViewSingle"/> control associated with this element
		/// or tree of elements.</summary>
		/// <returns>The <c>UltraMonthViewSingle</c> control associated with this element.</returns>
		private UltraMonthViewSingle UltraMonthViewSingle()
		{
			// This control is the ultimate parent.
			//
			UltraMonthViewSingle control = (UltraMonthViewSingle)this.Control;
			return control;
		}

		private void AddNoteUIElements(UIElementsCollection oldElements)
		{
			UltraMonthViewSingleBase monthViewSingle = this.Control as UltraMonthViewSingleBase;

			// Without calendar info there is no source for notes, so no note elements are added.
			UltraCalendarInfo calendarInfo = (null != monthViewSingle) ? monthViewSingle.CalendarInfo : null;

			if (null == calendarInfo)
				return;

			UIElementsCollection chi = this.ChildElements;

			// Find the range in which we need to check for notes to display.
			WeekUIElement weekUI = null;
			ArrayList calendarWeekUIs = new ArrayList(10);
			// The min and max start inverted, so the first week found sets both. If there are no
			// weeks, the range passed on stays MaxValue to MinValue.
			DateTime minCalendarDate = DateTime.MaxValue, maxCalendarDate = DateTime.MinValue;
			for (int i = 0; i < chi.Count; i++)
			{
				weekUI = chi[i] as WeekUIElement;
				if (null != weekUI)
				{
					DateTime weekDate = weekUI.FirstVisibleDayInWeek;
					// Each row covers seven days, so the last day is the first day plus six.
					DateTime lastDayDate = weekDate.AddDays(6);

					if (weekDate < minCalendarDate)
						minCalendarDate = weekDate;

					if (lastDayDate > maxCalendarDate)
						maxCalendarDate = lastDayDate;
				}
			}

			// Get the object owner and calendar notes.
			Owner owner = this.Owner;
			// A null owner is passed through when the element has no OwnerUIElement ancestor.
			NotesSubsetCollection notes = calendarInfo.GetNotesInRange(minCalendarDate, maxCalendarDate, owner);
			for (int i = 0; i < notes.Count; i++)
			{
				Note note = notes[i];
				NoteUIElement newElement = UIElement.ExtractExistingElement(oldElements, typeof(NoteUIElement), true, note) as NoteUIElement;

				if (newElement == null)
					newElement = new NoteUIElement(this, note);

				// Notes get an empty rectangle here. This element only creates them; it does not
				// give them a size or position.
				newElement.Rect = Rectangle.Empty;

				chi.Add(newElement);
			}
		}

		// Returns the owner associated with the element this UIElement is contained in
		internal Owner Owner
		{
			get
			{
				OwnerUIElement ownerUIElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
				return (null != ownerUIElement) ? ownerUIElement.Owner : null;
			}
		}

		#region IsAccessibleElement

		/// <summary>
		/// Overriden. Returns true.
		/// </summary>
		public override bool IsAccessibleElement
		{
			get { return true; }
		}

		#endregion // IsAccessibleElement

		#region AccessibilityObject

		/// <summary>
		/// You can implement or return another accessible object that implements your ui element
		/// accessibility. For an example look at the UltraMonthViewSingle.ViewAccessibleObject.
		/// </summary>
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// The accessible object is created once and cached for the life of the element.
				if ( null == this.accessibleObject )
				{
					UltraMonthViewSingle monthViewSingle = this.Control as UltraMonthViewSingle;

					if ( null != monthViewSingle )
						this.accessibleObject = monthViewSingle.CreateAccessibilityInstance( this );
					else
					{
						// Used when the control is not an UltraMonthViewSingle; the wrapper
						// supplies the AccessibleObject.
						this.accessibleObject = ( (AccessibleObjectWrapper)new MonthAreaAccessibleObject( this ) ).AccessibleObject;
					}
				}

				return this.accessibleObject;
			}
		}

		/// <summary>
		/// Accessible object for UltraMonthViewSingle.MonthAreaUIElement UIElement.
		/// </summary>
		public class MonthAreaAccessibleObject : Infragistics.Win.UIElementAccessibleObject
		{
			#region Constructor

			/// <summary>
			/// Creates a month area accessible object for the specified UIElement.
			/// </summary>
			public MonthAreaAccessibleObject( MonthAreaUIElement monthAreaUIElement )
				: base( monthAreaUIElement, AccessibleRole.Grouping, "Month Area" )
			{
				// The base constructor has already been given the element, so this check only
				// guards the field used by the overrides.
				if ( null == monthAreaUIElement )
					throw new ArgumentNullException( "monthAreaUIElement" );

				this.monthAreaUIElement = monthAreaUIElement;
			}

			#endregion // Constructor

			#region Base Class Overrides

			#region GetChild

			/// <summary>
			/// Returns the accessible child corresponding to the specified index.
			/// </summary>
			/// <param name="index">Child index</param>
			/// <returns>Accessible child</returns>
			/// <exception cref="ArgumentOutOfRangeException">Thrown if index parameter is invalid</exception>
			public override AccessibleObject GetChild( int index )
			{
				// An index outside ChildElements throws, as the XML doc states.
				return monthAreaUIElement.ChildElements[ index ].AccessibilityInstance;
			}

			#endregion // GetChild

			#region GetChildCount

			/// <summary>
			/// Returns the number of children belonging to an accessible object.
			/// </summary>
			public override int GetChildCount( )
			{
				UltraMonthViewSingle monthViewSingle = monthAreaUIElement.Control as UltraMonthViewSingle;

				if ( null == monthViewSingle )
					return 0;

				// The count is the number of visible weeks, not ChildElements.Count, which also
				// includes notes. Indexes past the week rows are never reported as children.
				return monthViewSingle.VisibleWeeks;
			}

			#endregion // GetChildCount

			#region GetFocused

			/// <summary>
			/// Returns the currently focused item.
			/// </summary>
			/// <returns>Focused item/child</returns>
			public override AccessibleObject GetFocused( )
			{
				UltraMonthViewSingle monthViewSingle = monthAreaUIElement.Control as UltraMonthViewSingle;

				if ( null == monthViewSingle )
					return null;

				// The focused child is found by walking down to the DayUIElement of the active
				// day. If that day is not shown, the result is null.
				Day activeDay = monthViewSingle.CalendarInfo.ActiveDay;
				DayUIElement dayUIElement = monthAreaUIElement.GetDescendant( typeof( DayUIElement ), activeDay ) as DayUIElement;

				if ( null != dayUIElement )
					return dayUIElement.AccessibilityInstance.GetFocused();

				return null;
			}

			#endregion // GetFocused

			#region GetSelected

			/// <summary>
			/// Returns the currently selected item.
			/// </summary>
			/// <returns>Selected item/child</returns>
			public override AccessibleObject GetSelected( )
			{
				UltraMonthViewSingle monthViewSingle = monthAreaUIElement.Control as UltraMonthViewSingle;

				if ( null == monthViewSingle )
					return null;

				Day activeDay = monthViewSingle.CalendarInfo.ActiveDay;
				DayUIElement dayUIElement = monthAreaUIElement.GetDescendant( typeof( DayUIElement ), activeDay ) as DayUIElement;

				if ( null != dayUIElement )
					return dayUIElement.AccessibilityInstance.GetSelected( );

				return null;
			}

			#endregion // GetSelected

			#region Navigate

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">Specifies the direction in which to navigate.</param>
			/// <returns>An AccessibleObject holding the accessible object in the specified Navigate direction.</returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				UIElement ownerUIElement;
				UltraMonthViewSingle monthViewSingle;

				switch ( navdir )
				{
					case AccessibleNavigation.Up:
					case AccessibleNavigation.Previous:
						// Navigate back to the Header UIElement, if it exists
						ownerUIElement = monthAreaUIElement.GetAncestor( typeof( OwnerUIElement ) );

						if ( null != ownerUIElement )
						{
							// Up and Previous go to the owner header's drop-down button. If it is
							// missing, the base navigation is used.
							UIElement headerUIElement = ownerUIElement.GetDescendant( typeof( OwnerHeaderDropDownButtonUIElement ) );

							if ( null != headerUIElement )
								return headerUIElement.AccessibilityInstance;
						}
						break;
					case AccessibleNavigation.Next:
						// Navigate to the activities link, if it exists
						monthViewSingle = monthAreaUIElement.Control as UltraMonthViewSingle;

						if ( null != monthViewSingle )
							return monthViewSingle.ActivitiesAccessibleObject;
						break;
				}

				return base.Navigate( navdir );
			}

			#endregion // Navigate

			#region State

			/// <summary>
			/// Gets the State of the accessible object.
			/// </summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates states = AccessibleStates.None;

					UltraMonthViewSingleBase control = monthAreaUIElement.Control as UltraMonthViewSingleBase;

					if ( null == control )
						return states;

					// Unavailable and Invisible are exclusive here: visibility is only checked
					// when the control is enabled.
					if ( false == control.Enabled )
						states |= AccessibleStates.Unavailable;
					else
					{
						if ( false == control.Visible )
							states |= AccessibleStates.Invisible;
					}

					if ( this.Bounds.IsEmpty )
						states |= AccessibleStates.Offscreen;

					return states;
				}
			}

			#endregion // State

			#endregion // Base Class Overrides

			#region Private Data Members

			private MonthAreaUIElement monthAreaUIElement;

			#endregion // Private Data Members
		} 

		#endregion // AccessibilityObject
	} 

	#endregion // MonthAreaUIElement

	#region MoreActivityIndicatorUIElement

	/// <summary>Draws the indicator that there are more activities than will fit in a day cell.</summary>
	public class MoreActivityIndicatorUIElement : UIElement
	{
		private DateTime date;

		#region Constructor
		/// <summary>Initializes a new instance of <c>MoreActivityIndicatorUIElement</c>.</summary>
		/// <param name="parent">The parent of this element.</param>
		/// <param name="date">The date whose day cell holds more activities than will fit.</param>
		public MoreActivityIndicatorUIElement(UIElement parent, DateTime date)
			: base(parent)
		{
			this.date = date;
		}
		#endregion // Constructor

		#region Base Class Overrides

		#region SelectableItem

		/// <summary>
		/// Overridden. Returns null.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				return null;
			}
		}

		#endregion // SelectableItem
				
		#endregion // Base Class Overrides

		/// <summary>
		/// Returns the date associated with this indicator.
		/// </summary>
		public DateTime Date
		{
			get
			{
				return this.date;
			}
		}

		/// <summary>
		/// Returns the role associated with the indicator.
		/// </summary>
		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleBase = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase roleBase = scheduleBase == null ? null : scheduleBase.ScheduleControlRole;
				ScheduleControlBaseApplicationStylingRole sysRole = ScheduleControlBaseApplicationStylingRole.ScheduleMoreActivityIndicatorDown;
				// roleBase is null when the control is not an UltraScheduleControlBase, and this
				// line then throws.
				return roleBase.GetRole( sysRole );
			}
		}

		/// <summary>
		/// Called when the element is clicked on.
		/// </summary>
		protected override void OnClick()
		{
			UltraMonthViewSingleBase control = (UltraMonthViewSingleBase)this.Control;

			MoreActivityIndicatorClickedEventArgs args =
				new MoreActivityIndicatorClickedEventArgs(control, this.Date);

			// The control's handler runs before the base click handling.
			control.OnMoreActivityIndicatorClicked(args);

			base.OnClick();
		}

		/// <summary>Creates and positions child elements for the current element.</summary>
		protected override void PositionChildElements()
		{
			UltraMonthViewSingleBase monthViewSingle = this.Control as UltraMonthViewSingleBase;

			UIElementsCollection chi = this.ChildElements;

			// Always clear the ChildElements collection since we are recreating them
			this.childElementsCollection = null;

			// monthViewSingle comes from an as cast and is used without a null check.
			Image image = monthViewSingle.MoreItemsDownImage;

			// Only the first old child is reused, and only if it is an ImageUIElement; it gets the
			// current image.
			ImageUIElement imageUIElement =
				chi != null && chi.Count > 0 ? chi[0] as ImageUIElement : null;

			// Recreate or recycle this element, but always position it
			if (imageUIElement == null)
				imageUIElement = new ImageUIElement(this, image);
			else
				imageUIElement.Image = image;

			// The image fills the whole element rectangle.
			imageUIElement.Rect = this.Rect;

			this.ChildElements.Add(imageUIElement);
		}

	}
	#endregion // MoreActivityIndicatorUIElement

	#region Office2007MoreActivityIndicatorUIElement

	/// <summary>
	/// Class which represents a UI element displaying buttons which can be used to expand days having
	/// hidden appointments into or collapse days having expanded appointments into date header cells in
	/// Agenda view and all day area in Timeline and Work Week views.
	/// </summary>
	public class Office2007MoreActivityIndicatorUIElement : Infragistics.Win.UltraWinSchedule.DayView.Office2007MoreItemsIndicatorUIElement
	{
		#region Constructor

		/// <summary>
		/// Class constructor.
		/// </summary>
		/// <param name="parent">Parent element.</param>
		/// <param name="date">Date for which if hidden appointments exist, the indicator is to be displayed.</param>
		public Office2007MoreActivityIndicatorUIElement( UIElement parent, DateTime date )
			: base( parent, false, date )
		{
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region Initialize

		/// <summary>
		/// Initializes the UIElement with the newly specified date.
		/// </summary>
		/// <param name="date">Date for which if hidden appointments exist, the indicator is to be displayed.</param>
		public void Initialize( DateTime date )
		{
			// The false matches the false passed by the constructor, so re-initialising keeps the
			// same mode and only changes the date.
			this.Initialize( false, date );
		}

		#endregion // Initialize

		#region SelectableItem

		/// <summary>
		/// Returns null.
		/// </summary>
		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get
			{
				return null;
			}
		}

		#endregion // SelectableItem

		#endregion // Base Class Overrides
	} 

	#endregion // Office2007MoreActivityIndicatorUIElement

	#region MultiDayAppointmentSubjectUIElement 

	/// <summary>
	/// UIElement representing the appointment's subject in MultiDayAppointmentUIElement.
	/// </summary>
	public class MultiDayAppointmentSubjectUIElement : UIElement
	{
		/// <summary>
		/// Initializes a MultiDayAppointmentSubjectUIElement.
		/// </summary>
		/// <param name="parent">Parent UIElement.</param>
		public MultiDayAppointmentSubjectUIElement( UIElement parent )
			: base( parent )
		{ }


		#region Base Class Overrides
		/// <summary>
		/// Called before DrawBorders. Draws the element's background.
		/// </summary>
		/// <param name="drawParams">Provides information about the drawing operation.</param>
		/// <seealso cref="Infragistics.Win.UIElement.DrawBackColor(ref UIElementDrawParams)"/>
		protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// Do nothing. Let the container control draw the background.
		}

		/// <summary>
		/// Determines the style of border drawn on the edges of the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				return UIElementBorderStyle.None;
			}
		}

		/// <summary>
		/// Returns true so any children don't draw outside the bounds of this element.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				// Clipping keeps the subject text, image and symbols inside this element's bounds.
				return true;
			}
		}

		/// <summary>
		/// Determines how the child elements of this element are positioned.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection chi = this.ChildElements;
			if ( null != this.childElementsCollection )
				this.childElementsCollection = null;

			this.AddChildUIElements( chi );
		} 

		#endregion // Base Class Overrides


		#region Private Methods

		private void AddChildUIElements( UIElementsCollection oldElements )
		{
			UltraMonthViewSingleBase control = (UltraMonthViewSingleBase)this.Control;
			MultiDayAppointmentUIElement appointmentUIElement = (MultiDayAppointmentUIElement)this.Parent;

			string locationStr = "";
			// The location appears in parentheses after the subject, and only its first line is
			// used. Example: subject "Review", location "Room 2" gives "Review (Room 2)".
			if ( appointmentUIElement.Appointment.Location.Length > 0 )
				locationStr = " (" + UltraScheduleControlBase.GetFirstLineOfString( appointmentUIElement.Appointment.Location ) + ")";

			string s = UltraScheduleControlBase.GetFirstLineOfString( appointmentUIElement.Appointment.Subject ) + locationStr;
			AppearanceData appData = new AppearanceData();
			AppearancePropFlags requestedProps = (AppearancePropFlags)0;

			// Every appearance property flag is requested so the resolve call fills all of them.
			requestedProps = (AppearancePropFlags)0x1FFFFFFFFF;
			control.ResolveAppointmentAppearance( appointmentUIElement.Appointment, ref appData, ref requestedProps );

			ImageUIElement imageUIElement = null;

			if ( appData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
			{
				Image image = (System.Drawing.Image)appData.Image;
				if ( image != null )
				{
					imageUIElement = new ImageUIElement( this, image );

					this.ChildElements.Add( imageUIElement );

					control.AlignImageUIElement( imageUIElement, control.ConvertHAlignVAlignToContentAlignment( appData.ImageHAlign, appData.ImageVAlign ) );
				}

			}

			Font font = control.Font;

			Font newFont = null;

			if ( appData.HasFontData )
			{
				// A font is created only when the appearance has font data. It is disposed at the
				// end of this method.
				newFont = appData.CreateFont( font );

				if ( newFont != null )
					font = newFont;
			}


			Appointment appointment = appointmentUIElement.Appointment;
			

			IEditableActivity  ea = appointment;
			
			EmbeddableEditorBase editor = control.EditorInfoProvider.GetEditor( ea );
			// The appointment's old editor element is reused if one of the editor's element type
			// exists in the old children.
			EmbeddableUIElementBase oldAppointmentElement = Infragistics.Win.UIElement.ExtractExistingElement( oldElements, editor.GetEmbeddableElementType(), true, appointment ) as EmbeddableUIElementBase;
			
			bool shouldIncludeFlyout = control.ShouldIncludeEditElements( appointment );
			EmbeddableUIElementBase appointmentElement = control.EditorInfoProvider.GetEditor( appointment ).GetEmbeddableElement( 
				this, control.EmbeddableEditorOwner, appointment, shouldIncludeFlyout, false, false, false, oldAppointmentElement );


			Rectangle area = this.RectInsideBorders;

			// Centered text takes the full area and may overlap the image.
			if ( appData.TextHAlign == HAlign.Center )
				appointmentElement.Rect = area;
			else
			{
				if ( imageUIElement == null )
					appointmentElement.Rect = area;
				else
				{
					int left = area.Left;
					int top = area.Top;
					int width = area.Width;
					int height = area.Height;

					// A left-aligned image moves the text start right by the image width. A
					// right-aligned image only narrows the text. Other alignments leave the text
					// the full width.
					if ( appData.ImageHAlign == HAlign.Left )
					{
						left +=  imageUIElement.Rect.Width ;
						width -= imageUIElement.Rect.Width ;
					}
					else if (  appData.ImageHAlign == HAlign.Right ) 
						width -= imageUIElement.Rect.Width;

					appointmentElement.Rect = new Rectangle( left, top, width, height );
				}
			}

			this.ChildElements.Add( appointmentElement );

			if ( control.ShowSymbolCharacters )
			{
				SymbolCharactersUIElement symbolUIElement = new SymbolCharactersUIElement( this, appointment );

				Size symbolSize = symbolUIElement.GetSize( );

				if ( !symbolSize.IsEmpty )
				{
					int left = appointmentElement.Rect.Left;
					// Use the height of the element to center the glyph.
					// 
					int top = area.Top + area.Height / 2 - symbolSize.Height / 2;

					symbolUIElement.Rect = new Rectangle( area.Left, top, symbolSize.Width, symbolSize.Height );
					this.ChildElements.Add( symbolUIElement );
				}

				// The editor element is narrowed by the symbol width even when the size is empty,
				// in which case the width is zero and nothing changes.
				appointmentElement.Rect = new Rectangle( appointmentElement.Rect.Left + symbolSize.Width, appointmentElement.Rect.Top, appointmentElement.Rect.Width - symbolSize.Width, appointmentElement.Rect.Height );
			}

			// The font was created in this method, so it is disposed here once layout no longer
			// needs it.
			if ( newFont != null )
				newFont.Dispose( );
		}

		private Rectangle GetStartTimeAreaRect( )
		{
			foreach ( UIElement elem in this.Parent.ChildElements )
			{
				if ( elem is MultiDayAppointmentTimeUIElement )
				{
					return elem.Rect;
				}
			}

			// Returned when the parent has no time element, so callers get a zero-size rectangle
			// instead of null.
			return new Rectangle(0,0,0,0);

		}
		#endregion // Private Methods

	} 
	#endregion // MultiDayAppointmentSubjectUIElement
}
