/*
 * Shows one time zone caption as text in the day view. It takes its colours and alignment from the
 * owning day view control and does not resolve them itself.
 */
namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Text element displaying the caption of a time zone.
    /// </summary>
    public class TimeZoneLabelUIElement : TextUIElement
    {
        public TimeZoneLabelUIElement(UIElement parent, string text) : base(parent, text)
        {
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.DayView.ResolveTimeZoneLabelElementAppearance(ref appearance, ref requestedProps);
        }

        internal UltraDayView DayView
        {
            // This cast assumes the element sits inside an UltraDayView. Under any other control
            // it throws.
            get { return (UltraDayView)this.Control; }
        }
    }
}
