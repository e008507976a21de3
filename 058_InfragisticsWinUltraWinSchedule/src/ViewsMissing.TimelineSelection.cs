using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UIActionNotification;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region TimeSlotDescriptor

	/// <summary>
	/// A span of time of one owner's row of the <see cref="UltraTimelineView"/>: the item that the
	/// view's selection strategies select, range-select and use as the pivot.
	/// </summary>
	internal class TimeSlotDescriptor : ISelectableItem
	{
		private readonly UltraTimelineView control;
		private readonly Owner owner;
		private readonly DateTime startTime;
		private readonly DateTime endTime;

		internal TimeSlotDescriptor( UltraTimelineView control, Owner owner, DateTime startTime, DateTime endTime )
		{
			this.control = control;
			this.owner = owner;
			this.startTime = startTime;
			this.endTime = endTime;
		}

		internal Owner Owner { get { return this.owner; } }

		internal DateTime StartTime { get { return this.startTime; } }

		internal DateTime EndTime { get { return this.endTime; } }

		/// <summary>True when the view's selected date/time range covers the slot.</summary>
		public bool IsSelected
		{
			get
			{
				DateTimeRange range = this.control.SelectedDateTimeRange;
				return range != null && range.StartDateTime <= this.startTime && range.EndDateTime >= this.endTime;
			}
		}

		public bool IsSelectable { get { return true; } }

		public bool IsDraggable { get { return false; } }

		public bool IsTabStop { get { return false; } }
	}

	#endregion // TimeSlotDescriptor

	#region SelectionManager

	/// <summary>
	/// Selects the time slots and activities of the <see cref="UltraTimelineView"/>: the selected
	/// date/time range runs from the pivot slot to the active slot; activities go into the calendar
	/// info's selected appointments or holidays.
	/// </summary>
	internal class SelectionManager
	{
		/// <summary>The distance from an edge of the activity area within which a drag scrolls.</summary>
		private const int DragScrollMargin = 10;

		private readonly UltraTimelineView control;
		private TimeSlotDescriptor pivotTimeSlot;
		private TimeSlotDescriptor activeTimeSlot;
		private ActivityBase pivotActivity;
		private ISelectionStrategy activityStrategy;
		private SelectType activityStrategyType;

		internal SelectionManager( UltraTimelineView control )
		{
			this.control = control;
		}

		/// <summary>The slot a range selection starts from.</summary>
		internal TimeSlotDescriptor PivotTimeSlot
		{
			get { return this.pivotTimeSlot; }
			set { this.pivotTimeSlot = value; }
		}

		/// <summary>The slot a selection last reached.</summary>
		internal TimeSlotDescriptor ActiveTimeSlot
		{
			get { return this.activeTimeSlot; }
		}

		/// <summary>The activity a range selection of activities starts from.</summary>
		internal ActivityBase PivotActivity
		{
			get { return this.pivotActivity; }
			set { this.pivotActivity = value; }
		}

		/// <summary>True while no activity is being dragged or resized, so the mouse may select time slots.</summary>
		internal bool CanDrag
		{
			get { return !this.control.IsDraggingOrResizingActivity; }
		}

		/// <summary>The selection strategy of activities, by the calendar info's SelectTypeActivity.</summary>
		internal ISelectionStrategy SelectionStrategyActivity
		{
			get
			{
				SelectType type = this.control.CalendarInfo.SelectTypeActivity;
				if ( this.activityStrategy == null || this.activityStrategyType != type )
				{
					this.activityStrategyType = type;
					switch ( type )
					{
						case SelectType.None: this.activityStrategy = new SelectionStrategyNone( this.control ); break;
						case SelectType.Single: this.activityStrategy = new SelectionStrategySingle( this.control ); break;
						case SelectType.SingleAutoDrag: this.activityStrategy = new SelectionStrategySingleAutoDrag( this.control ); break;
						case SelectType.Extended: this.activityStrategy = new SelectionStrategyExtended( this.control ); break;
						default: this.activityStrategy = new SelectionStrategyExtendedAutoDrag( this.control ); break;
					}
				}

				return this.activityStrategy;
			}
		}

		/// <summary>True when the item is of the kind (time slot or activity) of the pivot, or there is no pivot.</summary>
		internal bool IsItemCompatibleWithPivot( ISelectableItem item )
		{
			if ( item is TimeSlotDescriptor )
				return this.pivotActivity == null || this.pivotTimeSlot != null;

			if ( item is ActivityBase )
				return this.pivotTimeSlot == null || this.pivotActivity != null;

			return false;
		}

		/// <summary>Selects the slot alone; it becomes the pivot and the active slot.</summary>
		internal bool Select( TimeSlotDescriptor timeSlot, UIAction action )
		{
			if ( !this.control.SelectDateTimeRangeHelper( timeSlot.Owner, timeSlot.StartTime, timeSlot.EndTime, action, false ) )
				return false;

			this.ClearSelectedActivities();
			this.pivotTimeSlot = timeSlot;
			this.activeTimeSlot = timeSlot;
			this.pivotActivity = null;
			return true;
		}

		/// <summary>Selects the range from the pivot slot to the slot, which becomes the active slot.</summary>
		internal bool SelectRange( TimeSlotDescriptor timeSlot, UIAction action )
		{
			if ( this.pivotTimeSlot == null )
				return this.Select( timeSlot, action );

			DateTime start = timeSlot.StartTime < this.pivotTimeSlot.StartTime ? timeSlot.StartTime : this.pivotTimeSlot.StartTime;
			DateTime end = timeSlot.EndTime > this.pivotTimeSlot.EndTime ? timeSlot.EndTime : this.pivotTimeSlot.EndTime;

			if ( !this.control.SelectDateTimeRangeHelper( this.pivotTimeSlot.Owner, start, end, action, false ) )
				return false;

			this.activeTimeSlot = timeSlot;
			return true;
		}

		/// <summary>
		/// Selects the activity (an appointment or a holiday), alone when <paramref name="clearExistingSelection"/>;
		/// the selected date/time range is cleared.
		/// </summary>
		internal bool Select( ActivityBase activity, bool clearExistingSelection, UIAction action )
		{
			UltraCalendarInfo info = this.control.CalendarInfo;

			if ( clearExistingSelection )
				this.ClearSelectedActivities();

			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;
			if ( appointment != null && !info.SelectedAppointments.Contains( appointment ) )
				info.SelectedAppointments.Add( appointment );
			else if ( holiday != null )
				info.SelectedHolidays.Add( holiday );

			this.control.SelectDateTimeRangeHelper( null, DateTime.MinValue, DateTime.MinValue, action, true );
			this.pivotTimeSlot = null;
			this.activeTimeSlot = null;
			this.pivotActivity = activity;
			return true;
		}

		/// <summary>Adds the activity to the selected activities, keeping the others.</summary>
		internal bool SelectRange( ActivityBase activity, UIAction action )
		{
			return this.Select( activity, false, action );
		}

		/// <summary>Removes the activity from the selected activities.</summary>
		internal bool Deselect( ActivityBase activity, UIAction action )
		{
			UltraCalendarInfo info = this.control.CalendarInfo;
			Appointment appointment = activity as Appointment;
			Holiday holiday = activity as Holiday;

			if ( appointment != null )
				info.SelectedAppointments.Remove( appointment );
			else if ( holiday != null )
				info.SelectedHolidays.Remove( holiday );
			else
				return false;

			return true;
		}

		/// <summary>Unselects every activity.</summary>
		internal void ClearAllSelectedActivities()
		{
			this.ClearSelectedActivities();
		}

		/// <summary>The activity area of <paramref name="owner"/>'s row (the first one when the owners share a row or none is given).</summary>
		internal ActivityAreaUIElement GetActivityAreaUIElement( Owner owner )
		{
			UIElement element = this.control.UIElement;
			if ( element == null )
				return null;

			if ( owner != null )
			{
				ActivityAreaUIElement ownersArea = element.GetDescendant( typeof( ActivityAreaUIElement ), new object[] { owner } ) as ActivityAreaUIElement;
				if ( ownersArea != null )
					return ownersArea;
			}

			return element.GetDescendant( typeof( ActivityAreaUIElement ) ) as ActivityAreaUIElement;
		}

		private void ClearSelectedActivities()
		{
			UltraCalendarInfo info = this.control.CalendarInfo;
			info.SelectedAppointments.Clear();
			info.SelectedHolidays.Clear();
		}

		/// <summary>
		/// Returns the strips along the near (left or top) and far (right or bottom) edges of the
		/// activity area, where a drag scrolls back or on; true when the point lies in or beyond one
		/// of them along the orientation.
		/// </summary>
		internal bool GetDragScrollBounds( Orientation orientation, Point location, out Rectangle nearScrollRect, out Rectangle farScrollRect )
		{
			int timerInterval = 0, preferredDistance;
			return this.GetDragScrollBounds( orientation, location, out nearScrollRect, out farScrollRect, ref timerInterval, out preferredDistance );
		}

		internal bool GetDragScrollBounds( Orientation orientation, Point location, out Rectangle nearScrollRect, out Rectangle farScrollRect, ref int timerInterval )
		{
			int preferredDistance;
			return this.GetDragScrollBounds( orientation, location, out nearScrollRect, out farScrollRect, ref timerInterval, out preferredDistance );
		}

		/// <summary>
		/// As the other overloads; the timer interval shortens as the point goes further out, and
		/// <paramref name="preferredDistance"/> is how far beyond the area between the strips the point lies.
		/// </summary>
		internal bool GetDragScrollBounds( Orientation orientation, Point location, out Rectangle nearScrollRect, out Rectangle farScrollRect, ref int timerInterval, out int preferredDistance )
		{
			UIElement element = this.control.UIElement;
			UIElement area = element != null ? element.GetDescendant( typeof( ActivityAreaUIElement ) ) : null;
			Rectangle layoutRect = area != null ? area.Rect : this.control.ClientRectangle;
			Rectangle inner = Rectangle.Inflate( layoutRect, -DragScrollMargin, -DragScrollMargin );
			bool horizontal = orientation == Orientation.Horizontal;
			nearScrollRect = horizontal ? Rectangle.FromLTRB( layoutRect.Left, layoutRect.Top, inner.Left, layoutRect.Bottom ) : Rectangle.FromLTRB( layoutRect.Left, layoutRect.Top, layoutRect.Right, inner.Top );
			farScrollRect = horizontal ? Rectangle.FromLTRB( inner.Right, layoutRect.Top, layoutRect.Right, layoutRect.Bottom ) : Rectangle.FromLTRB( layoutRect.Left, inner.Bottom, layoutRect.Right, layoutRect.Bottom );

			int low = horizontal ? inner.Left - location.X : inner.Top - location.Y;
			int high = horizontal ? location.X - inner.Right : location.Y - inner.Bottom;
			preferredDistance = Math.Max( Math.Max( low, high ), 0 );

			if ( preferredDistance == 0 )
				return false;

			timerInterval = Math.Max( 20, 200 - 10 * preferredDistance );
			return true;
		}
	}

	#endregion // SelectionManager
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region TimeSlotUIElement

	/// <summary>
	/// One column of an owner's row of the <see cref="UltraTimelineView"/>: the span of time under a
	/// column header, drawn with the working or non-working hour appearance, that the mouse selects.
	/// </summary>
	public class TimeSlotUIElement : UIElement
	{
		private DateTime startTime;
		private DateTime endTime;
		private int index;

		internal TimeSlotUIElement( ActivityAreaUIElement parent, DateTime startTime, DateTime endTime, int index ) : base( parent )
		{
			this.Initialize( startTime, endTime, index );
		}

		internal void Initialize( DateTime startTime, DateTime endTime, int index )
		{
			this.startTime = startTime;
			this.endTime = endTime;
			this.index = index;
		}

		/// <summary>The start of the time slot.</summary>
		public DateTime StartTime { get { return this.startTime; } }

		/// <summary>The end of the time slot.</summary>
		public DateTime EndTime { get { return this.endTime; } }

		/// <summary>The position of the slot in its row.</summary>
		internal int Index { get { return this.index; } }

		/// <summary>The owner of the row the slot is in.</summary>
		internal Owner Owner
		{
			get { return this.GetContext( typeof( Owner ), true ) as Owner; }
		}

		private ActivityAreaUIElement ActivityArea { get { return (ActivityAreaUIElement)this.Parent; } }

		/// <summary>The selectable item of the slot.</summary>
		internal TimeSlotDescriptor TimeSlotDescriptor
		{
			get
			{
				ActivityAreaUIElement area = this.ActivityArea;
				return new TimeSlotDescriptor( area.TimelineView, area.Owner, this.startTime, this.endTime );
			}
		}

		public override Infragistics.Shared.ISelectableItem SelectableItem
		{
			get { return this.TimeSlotDescriptor; }
		}

		public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				Timeline.ITimelineControl control = this.ActivityArea.TimelineView;
				return control.GetRole( TimelineViewApplicationStylingRole.TimelineViewTimeSlotBase );
			}
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			ActivityAreaUIElement area = this.ActivityArea;
			Infragistics.Win.AppStyling.RoleState state = this.TimeSlotDescriptor.IsSelected
				? Infragistics.Win.AppStyling.RoleState.Selected
				: Infragistics.Win.AppStyling.RoleState.Normal;

			area.TimelineView.AppearanceManager.ResolveTimeSlotAppearance( area.Owner, this.UIRole, this.startTime, this.endTime, ref appearance, ref requestedProps, state );
		}
	}

	#endregion // TimeSlotUIElement
}

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	#region DateTimeIntervalLabelUIElement

	/// <summary>
	/// The label left of the column headers of one of the timeline view's date/time intervals,
	/// showing the interval's <see cref="DateTimeInterval.LabelText"/>.
	/// </summary>
	public class DateTimeIntervalLabelUIElement : TimelineViewHeaderElementBase
	{
		private DateTimeInterval dateTimeInterval;

		public DateTimeIntervalLabelUIElement( UIElement parent, DateTimeInterval dateTimeInterval ) : base( parent, Orientation.Horizontal )
		{
			this.Initialize( dateTimeInterval );
		}

		public void Initialize( DateTimeInterval dateTimeInterval )
		{
			this.dateTimeInterval = dateTimeInterval;
			this.Initialize();
		}

		/// <summary>The interval the label belongs to.</summary>
		public DateTimeInterval DateTimeInterval { get { return this.dateTimeInterval; } }

		internal override void PositionChildElements( Timeline.ITimelineControl timelineControl, Timeline.TimelineMetricsBase metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders )
		{
			string text = this.dateTimeInterval != null ? this.dateTimeInterval.LabelText : null;
			if ( string.IsNullOrEmpty( text ) )
				return;

			TextUIElement textElement = UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true ) as TextUIElement;
			if ( textElement == null )
				textElement = new TextUIElement( this, text );
			else
				textElement.Text = text;

			textElement.Rect = rectInsideBorders;
			this.ChildElements.Add( textElement );
		}

		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			Timeline.ITimelineControl control = this.Control as Timeline.ITimelineControl;
			if ( control != null )
				control.AppearanceManager.ResolveDateTimeIntervalLabelAppearance( this.dateTimeInterval, ref appearance, ref requestedProps );
		}

		protected override string ToolTipText
		{
			get { return this.dateTimeInterval != null ? this.dateTimeInterval.LabelToolTipText : null; }
		}

		internal override int RoleID
		{
			get { return (int)TimelineViewApplicationStylingRole.TimelineViewDateTimeIntervalLabel; }
		}

		internal override AccessibleObject CreateAccessibleObjectInstance()
		{
			return new HeaderAccessibleObjectBase( this );
		}
	}

	#endregion // DateTimeIntervalLabelUIElement
}
