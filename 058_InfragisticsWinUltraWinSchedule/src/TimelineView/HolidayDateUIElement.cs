using System;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// Element used to display the date of a holiday.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class HolidayDateUIElement : ActivityTextUIElementBase
    {
        #region Private Vars

        /// <summary>
        /// True for the start date element, false for the end date; it selects both the appearance
        /// context and the hit test area.
        /// </summary>
        private bool start = true;
        
        #endregion Private Vars

        #region Constructor

        /// <summary>
        /// Initializes a new HolidayDateUIElement
        /// </summary>
        /// <param name="parent">The parent <see cref="HolidayUIElement"/> of the element.</param>
        /// <param name="text">The text for this uiElement</param>
        /// <param name="start">true if this uiElement display the start date.</param>
        public HolidayDateUIElement(HolidayUIElement parent, string text, bool start) : base(parent, text)
        {
            this.start = start;
        }

        /// <summary>
        /// Reuses the element; the text is set first, then which end of the holiday it shows.
        /// </summary>
        public void Initialize(string text, bool start)
        {
            this.Initialize(text);
            this.start = start;
        }

        #endregion Constructor

        #region Overrides

        #region Base Overrides
        #region InitAppearance

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView tlv = this.Control as UltraTimelineView;
            Holiday holiday = this.GetContext(typeof(Holiday)) as Holiday;
            Infragistics.Win.AppStyling.RoleState state = RoleState.Normal;

            if (holiday.Selected)
                state |= RoleState.Selected;

            // Start and end dates resolve their appearance separately.
            HolidayAppearanceResolutionContext context = start ? HolidayAppearanceResolutionContext.StartDate : HolidayAppearanceResolutionContext.EndDate;

            tlv.AppearanceManager.ResolveHolidayAppearance(holiday, state, context, ref appearance, ref requestedProps);
        }
        #endregion //InitAppearance

        #region GetContext

        /// <summary>
        /// Returns the context of the specified type or null 
        /// </summary>
        /// <param name="type">The type of context to retrieve</param>
        /// <param name="checkParentElementContexts">True to check the parent element's contexts. False if not.</param>
        /// <returns>The context of the specified type or null</returns>
        public override object GetContext(Type type, bool checkParentElementContexts)
        {
            // A date element reports itself as a continuation indicator, so hovering it shows the
            // from or to date text in the tooltip.
            if (type == typeof(HolidayHitTestArea))
                return start ? HolidayHitTestArea.DateTimeContinuationIndicatorFrom : HolidayHitTestArea.DateTimeContinuationIndicatorTo;

            return base.GetContext(type, checkParentElementContexts);
        }
        #endregion //GetContext
        #endregion Base Overrides
        #endregion Overrides

    }

}
