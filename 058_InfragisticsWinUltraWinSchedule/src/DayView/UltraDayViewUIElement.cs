/*
 * Acts as the root element of the day view control. It resolves control-level colours, moves focus
 * to the control on mouse down, and passes keyboard actions through to it. During layout it
 * verifies metrics and configures the time slot scroll bar before reading any sizes. The main area
 * then fills the inner rect minus a right-hand strip as wide as a scroll bar. That strip holds the
 * time slot scroll bar, and when the all-day area needs scrolling, a second vertical bar fills the
 * heading-height slot above it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinSchedule.DayView
{
    /// <summary>
    /// Main element of the day view control.
    /// </summary>
    public class UltraDayViewUIElement : ControlUIElementBase
    {
        public UltraDayViewUIElement(UltraDayView dayView) : base(dayView, dayView)
        {
        }

        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // The back colour is painted only for the Solid and Inset border styles. Every other
            // resolved style leaves the background unpainted here.
            switch (this.BorderStyle)
            {
                case UIElementBorderStyle.Solid:
                case UIElementBorderStyle.Inset:
                    base.DrawBackColor(ref drawParams);
                    return;
            }
        }

        /// <summary>
        /// Left empty, so the control area paints no background image.
        /// </summary>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
        }

        public override UIElementBorderStyle BorderStyle
        {
            get { return this.DayView.BorderStyleResolved; }
        }

        public override Border3DSide BorderSides
        {
            get { return Border3DSide.All; }
        }

        protected override int ChildElementArrayCapacity
        {
            // Sets the initial capacity of the child array. The layout below adds at most three
            // children.
            get { return 6; }
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            UltraDayView dayView = this.DayView;
            // The control appearance and styling role are applied first. Only colours still unset
            // after that fall back to the control's own BackColor and ForeColor.
            dayView.ResolveControlAppearanceHelper(ref appearance, ref requestedProps, dayView.ComponentRole as UltraDayViewRole);

            if ((requestedProps & AppearancePropFlags.BackColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
            {
                appearance.BackColor = this.Control.BackColor;
                // Clearing the flag marks the colour as resolved for the steps that follow.
                requestedProps &= ~AppearancePropFlags.BackColor;
            }

            if ((requestedProps & AppearancePropFlags.ForeColor) != 0 && !appearance.HasPropertyBeenSet(AppearancePropFlags.ForeColor))
            {
                appearance.ForeColor = this.Control.ForeColor;
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }
        }

        protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
        {
            UltraDayView dayView = this.DayView;
            // Focus is requested only when the control is enabled and focus is not already inside
            // it.
            if (dayView.Enabled && !dayView.ContainsFocus)
                ScheduleUtilities.FocusIGControl(dayView);

            return false;
        }

        protected override long CurrentState
        {
            get { return (long)this.UltraDayView.CurrentState; }
        }

        protected override KeyActionMappingsBase KeyActionMappings
        {
            get { return this.DayView.KeyActionMappings; }
        }

        protected override bool PerformKeyAction(Enum actionCode, bool shift, bool control)
        {
            // Actions are compared by name. The create-appointment action is reported as handled
            // here without reaching the control.
            string actionName = actionCode.ToString();
            string createAppointmentActionName = UltraDayViewAction.CreateAppointmentAndEnterEditMode.ToString();

            if (actionName == createAppointmentActionName)
                return true;

            // Every other action code is cast to UltraDayViewAction and performed by the control.
            return this.UltraDayView.PerformKeyAction((UltraDayViewAction)actionCode, shift, control);
        }

        public override bool IsPrint
        {
            get { return ((UltraScheduleControlBase)this.Control).IsPrint; }
        }

        public override ColorRenderMode PrintColorMode
        {
            get
            {
                UltraScheduleControlBase scheduleControl = (UltraScheduleControlBase)this.Control;
                // With a print document set, its colour style decides print colours; without one,
                // the base setting applies.
                if (scheduleControl.PrintDocument != null)
                    return scheduleControl.PrintDocument.PrintColorStyle;

                return base.PrintColorMode;
            }
        }

        protected override void PositionChildElements()
        {
            UltraDayView dayView = this.DayView;
            // Without an owning day view there is nothing to lay out.
            if (dayView == null)
                return;

            Rectangle rect;
            // The previous children are kept for reuse and the collection is cleared, so only the
            // elements re-added below remain.
            UIElementsCollection oldElements = this.ChildElements;
            this.childElementsCollection = null;

            // Metrics must be verified before HeadingAreaHeight and the scroll bar flags are read
            // below.
            dayView.Metrics.Verify();

            // Main area
            MainUIElement mainElement = (MainUIElement)UIElement.ExtractExistingElement(oldElements, typeof(MainUIElement), true);
            if (mainElement == null)
                mainElement = new MainUIElement(this);

            rect = this.RectInsideBorders;
            // The main area always leaves the scroll bar strip free, even when no scroll bar
            // appears in it.
            rect.Width -= dayView.ScrollBarWidth;
            mainElement.Rect = rect;
            this.ChildElements.Add(mainElement);

            AllDayEventManager allDayEventManager = dayView.AllDayEventManager;
            int headingAreaHeight = dayView.Metrics.HeadingAreaHeight;
            // The all-day bar is needed only when the heading area has height and the all-day
            // manager reports a scroll bar.
            bool needAllDayEventScrollBar = headingAreaHeight > 0 && allDayEventManager.HasScrollBar;

            // The time slot scroll bar must be configured before NeedTimeSlotScrollBar is read.
            dayView.ConfigureTimeSlotScrollBar();
            bool needTimeSlotScrollBar = dayView.Metrics.NeedTimeSlotScrollBar;

            // Time slot scroll bar
            ScrollBarUIElement scrollBarElement = null;
            // The time slot bar element exists whenever either bar is needed. If only the all-day
            // area scrolls, the element is shown but disabled.
            if (needTimeSlotScrollBar | needAllDayEventScrollBar)
            {
                scrollBarElement = (ScrollBarUIElement)UIElement.ExtractExistingElement(oldElements, typeof(ScrollBarUIElement), true);
                if (scrollBarElement == null)
                    scrollBarElement = new ScrollBarUIElement(this, dayView.TimeSlotScrollBar);

                rect = this.RectInsideBorders;
                rect.X = rect.Right - dayView.ScrollBarWidth;
                rect.Width = dayView.ScrollBarWidth;
                // Leaves room at the bottom for the column group scroll bar.
                rect.Height -= dayView.ColumnGroupScrollBarHeight;

                if (needAllDayEventScrollBar)
                {
                    headingAreaHeight = dayView.Metrics.HeadingAreaHeight;
                    // Example: with inner height 400, a column group bar of 17 and a heading of
                    // 60, the bar starts 60 down and is 400-17-60 = 323 high.
                    rect.Y += headingAreaHeight;
                    rect.Height -= headingAreaHeight;
                }

                scrollBarElement.Rect = rect;
                scrollBarElement.Enabled = needTimeSlotScrollBar;
                this.ChildElements.Add(scrollBarElement);
            }

            // All day event area scroll bar
            if (needAllDayEventScrollBar)
            {
                ScrollBarInfo allDayEventScrollBar = allDayEventManager.ScrollManager.ScrollBar;
                // Takes a second old ScrollBarUIElement if one remains. An element that is missing
                // or not vertical is replaced by a new one bound to the all-day scroll bar.
                scrollBarElement = UIElement.ExtractExistingElement(oldElements, typeof(ScrollBarUIElement), true) as ScrollBarUIElement;
                if (scrollBarElement == null || scrollBarElement.Orientation != Orientation.Vertical)
                    scrollBarElement = new ScrollBarUIElement(this, allDayEventScrollBar);

                rect = this.RectInsideBorders;
                rect.X = rect.Right - dayView.ScrollBarWidth;
                rect.Width = dayView.ScrollBarWidth;
                // Fills the heading-height slot at the top of the right-hand strip, just above the
                // time slot bar.
                rect.Height = headingAreaHeight;

                scrollBarElement.Rect = rect;
                scrollBarElement.Enabled = allDayEventScrollBar.Enabled;
                // With no all-day rows the bar is disabled, whatever the scroll bar's own state
                // is.
                if (allDayEventManager.Rows.Length == 0)
                    scrollBarElement.Enabled = false;

                this.ChildElements.Add(scrollBarElement);
            }
        }

        public UltraDayView UltraDayView
        {
            get { return (UltraDayView)this.Control; }
        }

        internal UltraDayView DayView
        {
            get { return (UltraDayView)this.Control; }
        }

        public override UIRole UIRole
        {
            get
            {
                UltraDayView dayView = this.DayView;
                if (dayView == null)
                    return null;

                UltraDayViewRole componentRole = dayView.ComponentRole as UltraDayViewRole;
                // The control-area styling role is looked up through the day view's component
                // role.
                return componentRole.GetRole(DayViewApplicationStylingRole.DayViewControlArea);
            }
        }
    }
}
