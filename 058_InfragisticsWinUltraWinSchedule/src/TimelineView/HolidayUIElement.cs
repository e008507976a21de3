/*
 * Shows one holiday on the timeline as an element that can never be moved or resized. Its date and
 * name children are laid out by ElementUtilities.HolidayElementPositioningHelper. HitTest reads
 * the hit-test-area context of the element under the point, which HolidayDateUIElement reports as
 * the From or To continuation indicator. The tooltip code uses that result to choose between
 * continuation text and a general date-and-name tooltip. Appearance and styling role come from the
 * view, with selection as the only role state added here, and accessibility clients see the
 * holiday by name and as read-only.
 */
using System;
using System.Text;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// A UI element that represents a holiday.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class HolidayUIElement : ActivityUIElementBase, IToolTipItem
    {
        #region Constructor
        /// <summary>
        /// Initializes a new <see cref="HolidayUIElement"/>
        /// </summary>
        /// <param name="parent">The parent <see cref="ActivityAreaUIElement"/> for the element.</param>
        /// <param name="holiday">The <see cref="Holiday"/> associated with the element.</param>
        public HolidayUIElement(ActivityAreaUIElement parent, Holiday holiday, bool startTimeVisible, bool endTimeVisible) : base(parent, holiday, startTimeVisible, endTimeVisible)
        {
            // Calls the override below so the element becomes its own tooltip item.
            this.Initialize(holiday, startTimeVisible, endTimeVisible);
        }

        public override void Initialize(
            ActivityBase activity,
            bool startTimeVisible,
            bool endTimeVisible)
        {
            // Set before the base call so tooltip requests reach the explicit IToolTipItem
            // implementation in this class.
            this.ToolTipItem = this;
            base.Initialize(activity, startTimeVisible, endTimeVisible);
        }

        #endregion //Constructor

        #region Properties
        #region Public
        /// <summary>
        /// Returns the <see cref="Holiday"/> that is associated with the element.
        /// </summary>
        public Holiday Holiday
        {
            // Null when the element's activity is not a Holiday.
            get { return this.PrimaryContext as Holiday; }
        }

        /// <summary>
        /// Returns true if the holiday is selected
        /// </summary>
        public override bool IsSelected
        {
            get { return this.Holiday.Selected; }
        }
        /// <summary>
        /// Returns the <see cref="Holiday"/> for the element.
        /// </summary>
        public override ISelectableItem SelectableItem
        {
            get
            {
                // The holiday itself serves as the selectable item.
                return this.Holiday;
            }
        }

        #endregion Public
        #endregion // Properties

        #region Methods

        #region Private
        #region PositionChildElements
        internal override void PositionChildElements(UltraTimelineView control, TimelineViewMetrics metrics, UIElementsCollection oldElements, Rectangle rectInsideBorders)
        {
            //Note that the metrics parameter is not used. This is because we need to always take in considerations all-day timeslots
            //when displaying a holiday. 
            bool startTimeVisible = this.StartTimeVisible;
            bool endTimeVisible = this.EndTimeVisible;

            // set up an appearance so we can determining the text size
            AppearancePropFlags flags = TimelineMetricsBase.MeasurementProps | AppearancePropFlags.AllRenderingRelated;
            AppearanceData data = new AppearanceData();
            // The appearance is resolved with measurement properties included before layout, so
            // the helper can size the date and name text.
            this.InitAppearance(ref data, ref flags);

            // Layout uses only edge visibility and the resolved appearance.
            ElementUtilities.HolidayElementPositioningHelper(control, oldElements, this, startTimeVisible, endTimeVisible, ref data);
        }
        #endregion PositionChildElements

        #region InitAppearance
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView tlv = this.TimelineView;
            UltraCalendarInfo ci = tlv.CalendarInfo;
            Holiday holiday = this.Holiday;
            Infragistics.Win.AppStyling.RoleState state = RoleState.Normal;

            // Selection is the only state added, so a holiday's appearance differs between
            // selected and unselected but not for editing.
            if (holiday.Selected)
                state |= RoleState.Selected;

            tlv.AppearanceManager.ResolveHolidayAppearance(holiday, state, HolidayAppearanceResolutionContext.Holiday, ref appearance, ref requestedProps);
        }
        #endregion //InitAppearance

        #endregion Private
        #endregion Methods

        #region Base class overrides

        #region HitTest

        /// <summary>
        /// Determines where a specified point lies on this uiElement.
        /// </summary>
        public HolidayHitTestArea HitTest(Point point)
        {
            UIElement elementAtPoint = null;

            return this.HitTest(point, out elementAtPoint);
        }

        internal HolidayHitTestArea HitTest(Point point, out UIElement elementAtPoint)
        {
            elementAtPoint = null;

            // A point outside the element gives None and leaves elementAtPoint null.
            if (!this.Rect.Contains(point))
                return HolidayHitTestArea.None;

            elementAtPoint = this;

            // The deepest element under the point supplies the area. A HolidayDateUIElement hit
            // there answers DateTimeContinuationIndicatorFrom for a start date and
            // DateTimeContinuationIndicatorTo for an end date.
            UIElement elem = this.ElementFromPoint(point);
            object context = elem != null ? elem.GetContext(typeof(HolidayHitTestArea)) : null;


            // Ancestors are walked from the parent upward. The first date, name or continuation
            // element becomes elementAtPoint, and otherwise it stays this element.
            while (elem != null)
            {
                elem = elem.Parent;

                // there are only a few things that we need to hit test - the others are fine
                // just returning the item
                if (elem is HolidayDateUIElement ||
                    elem is HolidayNameUIElement || 
                    elem is DateTimeContinuationUIElement)
                {
                    elementAtPoint = elem;
                    break;
                }
            }


            // Without a HolidayHitTestArea context, the point counts as Content.
            HolidayHitTestArea ret = context != null && context is HolidayHitTestArea ? (HolidayHitTestArea)context : HolidayHitTestArea.Content;

            return ret;
        }
        #endregion //HitTest

        #region IToolTipItem

        ToolTipInfo IToolTipItem.GetToolTipInfo(System.Drawing.Point mousePosition, UIElement element, UIElement previousToolTipElement, ToolTipInfo toolTipInfoDefault)
        {
            Holiday holiday = this.Holiday;

            // Over the resize border, or without a holiday, the default info is returned
            // untouched.
            if (holiday != null &&
                !this.PointInAdjustableArea(mousePosition))
            {
                UltraTimelineView tlv = this.Control as UltraTimelineView;
                string formattedBorderText = string.Empty;
                                
                Point ptMouse = tlv.PointToClient(mousePosition);
                TimelineViewActivityToolTipVisibility toolTipVisibility = tlv.HolidayToolTipVisibilityResolved;
                bool showToolTip = false;

                // Never, or any unlisted value, leaves the text empty. Holidays use their own
                // HolidayToolTipVisibilityResolved setting.
                switch (toolTipVisibility)
                {
                    default:
                    case TimelineViewActivityToolTipVisibility.Never:
                        break;
                    case TimelineViewActivityToolTipVisibility.OnlyWhenNeeded:
                    case TimelineViewActivityToolTipVisibility.Always:
                        bool showAnyways = toolTipVisibility == TimelineViewActivityToolTipVisibility.Always;
                        HolidayHitTestArea hitTestArea = this.HitTest(ptMouse);
                        switch (hitTestArea)
                        {
                            // Continuation indicators show DateTimeContinuationUIElement.ToString
                            // for the side hit, with true for From, under both Always and
                            // OnlyWhenNeeded.
                            case HolidayHitTestArea.DateTimeContinuationIndicatorFrom:
                                formattedBorderText = DateTimeContinuationUIElement.ToString(holiday, true);
                                break;
                            case HolidayHitTestArea.DateTimeContinuationIndicatorTo:
                                formattedBorderText = DateTimeContinuationUIElement.ToString(holiday, false);
                                break;
                            default:
                                // Always shows the general tooltip anywhere else. Under
                                // OnlyWhenNeeded, a clipped name element or an edge outside the
                                // visible range shows it instead.
                                showToolTip = showAnyways;

                                if (showToolTip == false)
                                {
                                    if (showToolTip == false)
                                    {
                                        HolidayNameUIElement nameElement = this.GetDescendant(typeof(HolidayNameUIElement)) as HolidayNameUIElement;

                                        // if the element is clipped, then show the info in the tooltip instead
                                        if (nameElement != null && nameElement.IsTextFullyVisible == false)
                                            showToolTip = true;
                                    }

                                    // if we still have to show the tooltip because the display times are not visible
                                    if (showToolTip == false && showAnyways == false)
                                    {
                                        if (this.StartTimeVisible == false || this.EndTimeVisible == false)
                                            showToolTip = true; 
                                    }
                                }
                                break;
                        }
                        // The general tooltip is the formatted date range followed by the holiday
                        // name, each on its own line.
                        if (showToolTip && string.IsNullOrEmpty(formattedBorderText))
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.AppendLine(ActivityUIElementBase.GetFormattedDateTimeRange(holiday));

                            sb.AppendLine(holiday.Name);
                            
                            formattedBorderText = sb.ToString();
                        }
                        break;
                }
                // Called whichever branch ran, including when the text is empty.
                UltraTimelineView.ConfigureToolTipInfo(tlv, ref toolTipInfoDefault, formattedBorderText);
            }

            return toolTipInfoDefault;

        }
        #endregion IToolTipItem
        #region Adjustment Overrides

        #region Adjustable

        public override bool Adjustable
        {
            get
            {
                // Holidays can never be moved or resized from the timeline.
                return false;
            }
        }
        #endregion // Adjustable

        #endregion Adjustment Overrides
        #region UIRole

        /// <summary>
        /// Returns the <see cref="UIRole"/> associated with the element.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                UltraTimelineView tlv = this.Control as UltraTimelineView;
                if (tlv != null)
                {
                    UltraTimelineViewRole tlvRole = tlv.ComponentRole as UltraTimelineViewRole;
                    // Uses the ScheduleHoliday role for every holiday. The result is null without
                    // a timeline view or its component role.
                    return tlvRole != null ? tlvRole.GetRole(ScheduleControlBaseApplicationStylingRole.ScheduleHoliday) : null;
                }

                return null;
            }
        }
        #endregion //UIRole

        #region CreateAccessibleObjectInstance

        internal override System.Windows.Forms.AccessibleObject CreateAccessibleObjectInstance()
        {
            // Wraps the element in a HolidayAccessibleObject and returns that wrapper's
            // AccessibleObject.
            AccessibleObjectWrapper wrapper = new HolidayAccessibleObject(this);
            return wrapper != null ? wrapper.AccessibleObject : null;
        }

        #endregion //CreateAccessibleObjectInstance

        #region HolidayAccessibleObject Class

        /// <summary>
        /// An object representing the element that is accessible to accessibility clients.
        /// </summary>
        public class HolidayAccessibleObject : ActivityUIElementBase.ActivityAccessibleObjectBase
        {
            #region Constructor
            /// <summary>
            /// Presents the holiday to accessibility clients by name only, with no default action
            /// and no description.
            /// </summary>
            public HolidayAccessibleObject(HolidayUIElement element) : base(element) 
            {
            }
            #endregion //Constructor

            #region Private Properties
            private Holiday Holiday
            {
                get
                {
                    // Null when the element's activity is not a Holiday.
                    return this.element.Activity as Holiday;
                }
            }

            #endregion //Private Propereties

            #region Overrides
            #region DefaultAction

            /// <summary>
            /// Returns a  string that describes the default action of the object.
            /// </summary>
            public override string DefaultAction
            {
                get 
                {
                    // No default action is reported, which matches the empty DoDefaultAction
                    // below.
                    return null;
                }
            }

			#endregion //DefaultAction

            #region DoDefaultAction
            /// <summary>
            /// Performs the default action of the element.
            /// </summary>
            public override void DoDefaultAction()
            {
            }
            #endregion //DoDefaultAction

            #region Name
            /// <summary>
            /// Gets or sets the name of the element.
            /// </summary>
            public override string Name
            {
                get 
                {
                    // The getter reports the holiday name. A value given to the setter goes to
                    // base.Name and is not read back here.
                    return this.Holiday != null ? this.Holiday.Name : null;
                }
                set
                {
                    base.Name = value;
                }
            }
            #endregion //Name

            #region Description

            /// <summary>
            /// Gets a description of the element
            /// </summary>
            public override string Description
            {
                get
                {
                    // Holidays expose no description.
                    return null;
                }
            }
            
            #endregion //Description

            #region State
            /// <summary>
            /// Gets the state of this accessible object.
            /// </summary>
            /// <value>Read-only. One of the <see cref="AccessibleStates"/> values or a combination of two or more values.</value>
            public override System.Windows.Forms.AccessibleStates State
            {
                get
                {
                    UltraTimelineView control = this.element.TimelineView;

                    if (control == null)
                        return base.State;

                    System.Windows.Forms.AccessibleStates state = base.State;

                    Holiday act = this.element.Activity as Holiday;

                    if (act == null)
                        return base.State;

                    // Whenever a view and a holiday exist, ReadOnly is added. Unlike appointments,
                    // no selectable, sizeable, moveable or selected flags are added here.
                    state |= System.Windows.Forms.AccessibleStates.ReadOnly;

                    return state;
                }
            }
            #endregion //State

            #endregion //Overrides
        }
        #endregion //HolidayAccessibleObject Class 

        #endregion Base class overrides
    }
}
