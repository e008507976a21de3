using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;

using Infragistics.Win.UltraWinSchedule.Timeline;
using Infragistics.Win.UltraWinSchedule.TimelineView.Section508;


namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
	/// <summary>
	/// Base class for all UI elements that are related to activities.
	/// </summary>
	[Infragistics.InfragisticsFeatureAttribute(Version = "9.2", FeatureName = "UltraTimeLineView")]
	public abstract class ActivityUIElementBase : AdjustableUIElement
	{
		#region Constants

		/// <summary>
		/// The radius used to determine the roundness of the upper-left and upper-right corners of the element.
		/// </summary>
		public const int RoundingRadius = 4;

		/// <summary>
		/// The amount of pixels that will be used to offset the text from the left and right borders.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int HorizontalBorderOffset = 6;

		/// <summary>
		/// The amount of pixels that will be used to offset the text from the left and right borders when an activity is to short to display the default DateTime.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public const int HorizontalBorderOffsetShort = 1;

		/// <summary>
		/// The amount of the activity width that is reserved for resizing.
		/// </summary>
		public const int ActivityGrabHandleWidth = 5;
		#endregion //Constants

		#region Abstract Properties
		/// <summary>
		/// Determines if an activity is currently selected.
		/// </summary>
		public abstract bool IsSelected { get; }
		#endregion //Abstract Properties

		#region Member Variables

		/// <summary>
		/// Both flags are set in Initialize, which the constructor calls with its arguments.
		/// </summary>
		private bool startTimeVisible = false;
		private bool endTimeVisible = false;


		/// <summary>
		/// Stores the accessible object for this element.
		/// </summary>
		private AccessibleObject accessibleObject = null;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Creates an instance of the ActivityUIElementBase class.
		/// </summary>
		/// <param name="parent">A UIElement representing the parent contaiing this one.</param>
		/// <param name="activity">The Activity represented by this element.</param>
		/// <param name="startTimeVisible">A boolean indicating if the Activity starts on the current date.</param>
		/// <param name="endTimeVisible">A boolean indicating if the Activity ends on the current date.</param>
		public ActivityUIElementBase(ActivityAreaUIElement parent, ActivityBase activity, bool startTimeVisible, bool endTimeVisible)
			: base(parent, true, false)
		{
			this.Initialize(activity, startTimeVisible, endTimeVisible);
		}

		/// <summary>
		/// Initializes this element from an Activity.
		/// </summary>
		/// <param name="activity">The Activity represented by this element.</param>
		/// <param name="startTimeVisible">A boolean indicating if the Activity starts on the current date.</param>
		/// <param name="endTimeVisible">A boolean indicating if the Activity ends on the current date.</param>
		public virtual void Initialize(ActivityBase activity, bool startTimeVisible, bool endTimeVisible)
		{
			#region Constructor Assertions

			// Checked here rather than in the constructor, because elements can be reused and
			// initialized again with another activity.
			if (null == activity)
				throw new ArgumentNullException("activity");

			#endregion //Constructor Assertions

			// Start, End and Activity all read the activity back from PrimaryContext.
			this.PrimaryContext = activity;
			this.startTimeVisible = startTimeVisible;
			this.endTimeVisible = endTimeVisible;
			// Reset accessible object in case this object gets reused for a different activity.
			this.accessibleObject = null;
		}
		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Returns the UltraTimelineView instance.
		/// </summary>
		public UltraTimelineView TimelineView
		{
			get
			{
				return this.Control as UltraTimelineView;
			}
		}

		#region Start/End
		/// <summary>
		/// Returns the start time for the activity for which this element is associated.
		/// </summary>
		public DateTime Start
		{
			get
			{
				ActivityBase activity = this.PrimaryContext as ActivityBase;
				// Throws if Initialize was never called, because PrimaryContext would not be an
				// ActivityBase.
				return activity.Start;
			}
		}

		/// <summary>
		/// Returns the end time for the activity for which this element is associated.
		/// </summary>
		public DateTime End
		{
			get
			{
				ActivityBase activity = this.PrimaryContext as ActivityBase;
				return activity.End;
			}
		}
		#endregion Start/End

		/// <summary>
		/// Returns true if element represents an appointment that starts on the current date.
		/// </summary>
		public bool StartTimeVisible
		{
			get
			{
				return this.startTimeVisible;
			}
		}

		/// <summary>
		/// Returns true if element represents an appointment that ends on the current date.
		/// </summary>
		public bool EndTimeVisible
		{
			get
			{
				return this.endTimeVisible;
			}
		}



		#region Region (virtual property override) [Read-Only]
		/// <summary>
		/// Overridden. Returns a region with rounded corners for the Office2007 ViewStyle.
		/// </summary>
		public override System.Drawing.Region Region
		{
			get
			{
				UltraTimelineView timelineView = this.TimelineView;

				// The view is used without a null check here, unlike ClipSelf.
				bool isOffice2007 = timelineView.ViewStyleResolved == ViewStyle.Office2007;

				// For the Office2007 view style, we want to draw rounded corners, so we need to return a region.
				//
				if (isOffice2007)
				{
					// Round the corners on the sides where the activity starts or ends.
					//
					Corners corners = Corners.None;
					// Only sides where the activity really starts or ends are rounded; a side cut
					// off by the visible range stays square.
					if (this.startTimeVisible)
					{
						corners |= Corners.TopLeft;
						corners |= Corners.BottomLeft;
					}
					if (this.endTimeVisible)
					{
						corners |= Corners.TopRight;
						corners |= Corners.BottomRight;
					}

					// Built from rectValue with the same radius of 4 used for the rounded border.
					return Infragistics.Win.DrawUtility.CreateRoundedRegion(this.rectValue,
						UltraWinSchedule.TimelineView.ActivityUIElementBase.RoundingRadius, corners);
				}

				return base.Region;
			}
		}
		#endregion // Region



		#region ClipSelf (virtual property override)
		/// <summary>
		/// Overridden. Returns true if we clip using the Region
		/// </summary>
		protected override bool ClipSelf
		{
			get
			{
				UltraTimelineView obj = this.TimelineView;

				// Clipping follows the Region: only Office2007 returns a rounded region to clip
				// against.
				return null != obj && obj.ViewStyleResolved == ViewStyle.Office2007;
			}
		}
		#endregion // ClipSelf


		#region BorderSides
		/// <summary>
		/// Determines which border sides are drawn
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Border3DSide BorderSides
		{
			get
			{
				// Top and bottom are always drawn; the left and right sides only where the
				// activity starts or ends in view.
				Border3DSide borderSides = Border3DSide.Top | Border3DSide.Bottom;

				if (this.startTimeVisible)
					borderSides |= Border3DSide.Left;

				if (this.endTimeVisible)
					borderSides |= Border3DSide.Right;

				return borderSides;
			}
			set
			{
				// not supported
				throw new NotSupportedException();
			}
		}
		#endregion //BorderSides

		#region BorderStyle
		/// <summary>
		/// Returns/sets the <see cref="Infragistics.Win.UIElementBorderStyle"/> that will be used to draw the border.
		/// </summary>
		[Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraWinSchedule.UltraTimelineView timelineView = this.TimelineView;
				UltraWinSchedule.ViewStyle viewStyle = timelineView.ViewStyleResolved;
				bool isSelected = this.IsSelected;

				switch (viewStyle)
				{
					case UltraWinSchedule.ViewStyle.Office2007:
						// For Office2007, the selected activity gets a thick rounded border,
						// all other activities a regular rounded border.
						return (isSelected) ? UIElementBorderStyle.Rounded4Thick : UIElementBorderStyle.Rounded4;
					default:
						return UIElementBorderStyle.Solid;
				}
			}
			set
			{
				throw new NotSupportedException();
			}
		}
		#endregion // BorderStyle
		

		#region Activity (property)

		/// <summary>
		/// Returns the Activity.
		/// </summary>
		public ActivityBase Activity
		{
			get
			{
				return this.PrimaryContext as ActivityBase;
			}
		}

		#endregion //Activity 

		#endregion //Properties

		#region Base Class Overrides

		#region RectInsideBorders
		/// <summary>
		/// Overridden. Used to determine the area within the borders.
		/// </summary>
		public override Rectangle RectInsideBorders
		{
			get
			{
				switch (this.BorderStyle)
				{
					case UIElementBorderStyle.Rounded4:
					case UIElementBorderStyle.Rounded4Thick:
						// Thick thickness is used for both rounded styles, so the inner rectangle
						// doesn't move when selection changes.
						int borderThickness = TimelineMetricsBase.GetBorderThickness(UIElementBorderStyle.Rounded4Thick);
						Rectangle rect = this.Rect;
						rect.Y += borderThickness;
						rect.Height -= borderThickness * 2;

						// For activities that have clipped dates use lesser value for the left and
						// right border offset.
						int left = this.startTimeVisible ? ActivityUIElementBase.HorizontalBorderOffset : ActivityUIElementBase.HorizontalBorderOffsetShort;
						int right = this.endTimeVisible ? ActivityUIElementBase.HorizontalBorderOffset : ActivityUIElementBase.HorizontalBorderOffsetShort;

						rect.X += left;
						rect.Width -= left + right;

						// Narrow or short bars can go negative after the insets, so both sizes are
						// floored at 0.
						rect.Width = Math.Max(0, rect.Width);
						rect.Height = Math.Max(0, rect.Height);

						return rect;
				}

				return base.RectInsideBorders;
			}
		}
		#endregion // RectInsideBorders

		#region PositionChildElements
		/// <summary>
		/// Overridden. Positions the child elements within the area inside the borders.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			// Clearing the collection lets the subclass take back reusable children from
			// oldElements instead of making new ones.
			this.childElementsCollection = null;
			UltraTimelineView control = this.TimelineView;

			if (null != control)
			{
				Rectangle rectInsideBorders = this.RectInsideBorders;
				TimelineViewMetrics metrics = control.Metrics;

				this.PositionChildElements(control, metrics, oldElements, rectInsideBorders);
			}
		}

		internal virtual void PositionChildElements(
			UltraTimelineView control,
			Infragistics.Win.UltraWinSchedule.Timeline.TimelineViewMetrics metrics,
			UIElementsCollection oldElements,
			System.Drawing.Rectangle rectInsideBorders)
		{
			// Subclasses are expected to override this; the base positions no children.
			System.Diagnostics.Debug.Fail("Should not be hitting the base class implementation.");
		}
		#endregion // PositionChildElements
		#endregion Base Class Overrides

		#region Internal Functions

		internal void InternalInitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.InitAppearance(ref appearance, ref requestedProps);
		}

		#region DrawBorders (override)
		/// <summary>
		/// Overridden. Draws the borders of the element.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			base.DrawBorders(ref drawParams);
		}
		#endregion // DrawBorders (override)

		#region DrawBackColor

		/// <summary>
		/// Overridden. Draws the back color of the element.
		/// </summary>
		/// <param name="drawParams"></param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			base.DrawBackColor(ref drawParams);
		}
		#endregion //DrawBackColor

		#region ExtractElement
		internal static UIElement ExtractElement(UIElementsCollection oldElements, Type elementType)
		{
			// The true argument is passed through to ExtractExistingElement.
			return ExtractExistingElement(oldElements, elementType, true) as UIElement;
		}
		#endregion //ExtractElement

		#region GetFormattedDateTimeRange

		internal static string GetFormattedDateTimeRange(ActivityBase activity)
		{
			bool isAllDayEvent = activity.IsAllDayEvent == DefaultableBoolean.True;
			// All-day events are shown by date only, without times.
			DateTime start = isAllDayEvent ? activity.Start.Date : activity.Start;
			// Non all-day ends are rounded up by ActivityBase.Ceiling before formatting.
			DateTime end = isAllDayEvent ? activity.End.Date : ActivityBase.Ceiling( activity.End );

			// An all-day event whose start and end share a date shows one date instead of a range.
			if (isAllDayEvent && start == end)
				return start.ToShortDateString();
				
			string startOutput = isAllDayEvent ? start.ToShortDateString() : UltraWinSchedule.UltraScheduleControlBase.GetFormattedActivityTime(start);
			string endOutput = isAllDayEvent ? end.ToShortDateString() : UltraWinSchedule.UltraScheduleControlBase.GetFormattedActivityTime( end );

			// Times that cross midnight get their dates added, or the range would be ambiguous.
			if ( ! isAllDayEvent && start.Date != end.Date )
			{
				startOutput = string.Format( "{0} {1}", start.ToShortDateString(), startOutput );
				endOutput = string.Format( "{0} {1}", end.ToShortDateString(), endOutput );
			}

			return string.Format( "{0}{1}{2}", startOutput, " - ", endOutput );
		}

		#endregion //GetFormattedDateTimeRange

		#endregion //Internal Functions

		#region AccessibilityInstance

		/// <summary>
		/// Returns the object that provides accessibility information for the element.
		/// </summary>
		/// <remarks>
		/// <p class="body">The accessibility object associated with an element is used to return information about it to an application that is providing an accessible object model through <i>Microsoft Active Accessibility</i>. The resulting information can be used by applications for screen readers, screen magnifiers and other devices to assist users with disabilities or special needs.</p>
		/// </remarks>
		/// <seealso cref="AccessibleObject"/>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override AccessibleObject AccessibilityInstance
		{
			get
			{
				// Created lazily and cached; Initialize resets it so a reused element doesn't keep
				// another activity's object.
				if ( null == this.accessibleObject )
					this.accessibleObject = this.CreateAccessibleObjectInstance();

				return this.accessibleObject;
			}
		}

		internal abstract AccessibleObject CreateAccessibleObjectInstance();
		#endregion //AccessibilityInstance

		#region ActivityAccessibleObjectBase class
		/// <summary>
		/// Provides accessibility information for the ActivityUIElementBase.
		/// </summary>
		public class ActivityAccessibleObjectBase : AccessibleObjectWrapper
		{
			/// <summary>
			/// The ActivityUIElementBase instance for which this instance provides accessibility information.
			/// </summary>
			protected ActivityUIElementBase element = null;

			/// <summary>
			/// Initializes a new instance of the ActivityAccessibleObjectBase class.
			/// </summary>
			/// <param name="element">The ActivityUIElementBase for which this instance provides accessibility information.</param>
			public ActivityAccessibleObjectBase( ActivityUIElementBase element )
			{
				if ( null == element )
					throw new ArgumentNullException( "element" );

				this.element = element;
			}

			/// <summary>
			/// Gets the location and size of the accessible object.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UltraTimelineView monthViewMulti = this.element.TimelineView;

					// Returning Rectangle.Empty causes the ProcessScrollIntoView Win32 call to
					// always scroll it into view so return Rectangle.Empty if the control's handle
					// is not created.
					//
					if ( null == monthViewMulti || ! monthViewMulti.IsHandleCreated )
						return Rectangle.Empty;

					// ClipRect limits the bounds to the part of the element actually shown on
					// screen.
					return monthViewMulti.RectangleToScreen( this.element.ClipRect );
				}
			}

			/// <summary>
			/// Retrieves the specified child object.
			/// </summary>
			/// <param name="index">The index of the Child element.</param>
			/// <returns>An <see cref="AccessibleObject"/> that represents the requested child.</returns>
			public override AccessibleObject GetChild( int index )
			{
				// Activity elements are exposed as leaves: no children are reported.
				return null;
			}

			/// <summary>
			/// Retrieves the number of children belonging to an accessible object.
			/// </summary>
			/// <returns>The number of children belonging to an accessible object.</returns>
			/// <seealso cref="AccessibleObject"/>
			public override int GetChildCount()
			{
				return 0;
			}

			/// <summary>
			/// Returns the <see cref="Control"/> for which GetGetChild() and GetChildCount() should work in the context of.
			/// </summary>
			protected override Control GetMarshallingControl()
			{
				return this.element.TimelineView;
			}

			/// <summary>
			/// Gets the parent of an accessible object.
			/// </summary>
			/// <seealso cref="AccessibleObject"/>
			public override AccessibleObject Parent
			{
				get
				{
					UltraTimelineView ultraTimelineView = this.element.Control as UltraTimelineView;

					return null != ultraTimelineView ? ultraTimelineView.AccessibilityObject : null;
				}
			}

			/// <summary>
			/// Gets the role of this accessible object.
			/// </summary>
			/// <value></value>
			/// <returns>One of the <see cref="AccessibleRole"/> values.</returns>
			/// <seealso cref="AccessibleObject"/>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.Text;
				}
			}

			/// <summary>
			/// Navigates to another accessible object.
			/// </summary>
			/// <param name="navdir">The direction in which to navigate.</param>
			/// <returns>The accessible object in the given direction.</returns>
			public override AccessibleObject Navigate( AccessibleNavigation navdir )
			{
				UltraTimelineView control = this.element.Control as UltraTimelineView;

				if (control == null)
					return base.Navigate(navdir);
				// Navigation is resolved by the control's manager, relative to the activity's
				// owner.
				return control.AccessibleObjectManager.GetNavigationTarget(this.element, navdir, Infragistics.Win.UltraWinSchedule.TimelineView.Section508.NavigationTargetType.Owner);
			}
		}
		#endregion //ActivityAccessibleObjectBase class
	}
}
