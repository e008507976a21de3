/*
 * Displays a holiday's name inside a holiday element. Its appearance comes from the view's
 * AppearanceManager under the Name context.
 */
using System;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;
namespace Infragistics.Win.UltraWinSchedule.TimelineView
{
    /// <summary>
    /// Element used to display the name of a holiday.
    /// </summary>
    [InfragisticsFeature(Version = "9.2", FeatureName = "UltraTimeLineView")]
    public class HolidayNameUIElement : ActivityTextUIElementBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new HolidayNameUIElement
        /// </summary>
        /// <param name="parent">The parent <see cref="HolidayUIElement"/>.</param>
        /// <param name="text">The text for this UIElement</param>
        public HolidayNameUIElement(HolidayUIElement parent, string text) : base(parent, text)
        { 
        }
        #endregion Constructor

        #region Overrides
        #region Base Overrides

        #region InitAppearance
        /// <summary>
        /// The holiday comes from the element's contexts, and the Selected role state is added when
        /// the holiday is selected. The name therefore resolves through the same selection-aware
        /// path as the holiday's other parts, distinguished only by the Name context.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraTimelineView tlv = this.Control as UltraTimelineView;
            Holiday holiday = this.GetContext(typeof(Holiday)) as Holiday;
            Infragistics.Win.AppStyling.RoleState state = RoleState.Normal;

            if (holiday.Selected)
                state |= RoleState.Selected;

            tlv.AppearanceManager.ResolveHolidayAppearance(holiday, state, HolidayAppearanceResolutionContext.Name, ref appearance, ref requestedProps);
        }
        #endregion //InitAppearance
        
        #endregion Base Overrides
        #endregion Overrides
    }
}
