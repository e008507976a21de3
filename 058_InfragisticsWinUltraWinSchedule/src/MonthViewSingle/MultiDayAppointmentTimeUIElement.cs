/*
 * Builds the element that shows the start or the end time of a multi-day appointment bar in the
 * month view. Depending on the control's TimeDisplayStyle, the time is shown as text or as a clock
 * image. The two-argument constructor measures the content and sets the element's own Rect at
 * once, next to the parent's left inner edge for a start time or its right inner edge for an end
 * time. The parent can therefore read that Rect right after construction to size the subject area.
 * PositionChildElements later rebuilds the single text or image child to fill that rectangle. The
 * parent must be a MultiDayAppointmentUIElement and the control an UltraMonthViewSingleBase,
 * because both are cast directly.
 */
namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    #region Using directives

    using System;
    using System.Drawing;
    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using System.Windows.Forms;
    using System.Runtime.Remoting.Contexts;

    #endregion //Using directives

    /// <summary>
    /// The UI element for a time within an appointment
    /// </summary>
    public class MultiDayAppointmentTimeUIElement : UIElement
    {
        #region Constructors

        /// <summary>
        ///  Creates an instance of UIElement
        /// </summary>
		public MultiDayAppointmentTimeUIElement( UIElement parent )
            : base( parent )
		{
		}

        /// <summary>
        /// Chooses whether the element reads the appointment's StartDateTime (true) or EndDateTime
        /// (false); the one-argument constructor leaves it true.
        /// </summary>
        private bool isStartTime = true;

        /// <summary>
		///  Creates an instance of UIElement
        /// </summary>
        public MultiDayAppointmentTimeUIElement( UIElement parent, 
            bool isStartTime )
            : base( parent )
        {
            // Must be stored before the measuring below, which picks both the date and the
            // horizontal anchor from it.
            this.isStartTime = isStartTime;
            
            UltraMonthViewSingleBase scheduleControl
                = (UltraMonthViewSingleBase)this.Control;

            int clockImageSizeConst = scheduleControl.GetClockImageSizeConst();
            int appointmentPadding = scheduleControl.AppointmentPadding;
            MultiDayAppointmentUIElement parentUIElement
                = (MultiDayAppointmentUIElement)this.Parent;

            // Content width: the measured text width, or the clock size constant in Clock mode.
            // For a style other than the three text styles handled below, textSize stays empty, so
            // the width stays 0 and the element is only the padding wide.
            int subjectControlWidth = 0;
            Size textSize = new Size();

            if (scheduleControl.TimeDisplayStyle
                != TimeDisplayStyleEnum.Clock)
            {
                DateTime dateTime;
                if (this.isStartTime)
                    dateTime = parentUIElement.Appointment.StartDateTime;
                else
                    dateTime = parentUIElement.Appointment.EndDateTime;

                if (scheduleControl.TimeDisplayStyle 
                    == TimeDisplayStyleEnum.Time12Hour)
                {
                    // Each branch measures the same string that AddChildUIElements later displays,
                    // so the Rect is sized for the text it will hold.
                    textSize = scheduleControl.MeasureString(
                        scheduleControl.GetTimeWithAMPMDesignator(
                        dateTime, true), this.Parent);
                }
                else if (scheduleControl.TimeDisplayStyle
                    == TimeDisplayStyleEnum.Time24Hour)
                    textSize = scheduleControl.MeasureString(
                        dateTime.ToString("HH:mm"), this.Parent);
				else if ( scheduleControl.TimeDisplayStyle == TimeDisplayStyleEnum.UseSystemSetting )
					textSize = scheduleControl.MeasureString( UltraScheduleControlBase.GetFormattedAppointmentTime( parentUIElement.Appointment, !this.isStartTime ), this.Parent );

				subjectControlWidth = textSize.Width;
            }
            else
            {
                subjectControlWidth = clockImageSizeConst;
            }

            // In Clock mode textSize stays empty, so the clock size decides the height; in text
            // mode a short font still gets at least the clock's height.
            int subjectControlHeight = Math.Max( textSize.Height,
                clockImageSizeConst );

            int x = 0;
            // Example with inner rect 10..210, padding 4 and text width 40: a start time gets x =
            // 10 + 2 = 12, and an end time gets x = 210 - 40 - 2 = 168.
            if (this.isStartTime)
                x = parentUIElement.RectInsideBorders.Left
                    + appointmentPadding / 2;
            else
                x = parentUIElement.RectInsideBorders.Right - subjectControlWidth
                    - appointmentPadding / 2;
            // The element height: the taller of text and clock plus the
            // full padding.
            int height = subjectControlHeight + appointmentPadding;
            // Centres the clock size within the parent's inner height and adds one pixel. Each
            // half uses integer division before Math.Ceiling, so odd values round down. Example:
            // inner top 5, height 21 and clock 16 give 5 + (10 - 8) + 1 = 8.
            int minutesY = parentUIElement.RectInsideBorders.Top + (int)(Math.Ceiling(
                (double)(parentUIElement.RectInsideBorders.Height / 2)) - Math.Ceiling(
                (double)(clockImageSizeConst / 2))) + 1;

            // Width adds the full padding to the content width, the same way the height does.
            this.Rect = new Rectangle( x, minutesY, 
                subjectControlWidth + appointmentPadding, height );
        }

        #endregion //Constructors

        #region Methods

		#region DrawBackColor

		/// <summary>
		/// Draws the background color for the element
		/// </summary>
		/// <param name="drawParams">Structure containing context information</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		#endregion DrawBackColor

        #region PositionChildElements

        /// <summary>
        /// Positions the child elements
        /// </summary>
        protected override void PositionChildElements()
        {
            // Children are discarded and rebuilt on each layout, so the text or image is
            // regenerated from the appointment's current times and the current display style.
            if (this.childElementsCollection != null)
                this.childElementsCollection.Clear();

            this.AddChildUIElements();
        }

        #endregion //PositionChildElements

        #endregion //Methods

        #region Properties

        #region BorderStyle

        /// <summary>
        /// Gets the border style of the element.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get 
            {
                // Returns None whatever the appearance says, so this element draws no border of
                // its own.
                return UIElementBorderStyle.None;
            }
        }

        #endregion BorderStyle

        #region ClipChildren

        /// <summary>
        /// Returns true if child elements should be clipped to the element raect.
        /// </summary>
        protected override bool ClipChildren
        {
            get { return true; }
        }

        #endregion ClipChildren

        #region Cursor

        /// <summary>
        /// Gets the mouse cursor that should be associated with the element.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                // Only the Cursor flag is requested from the appointment's resolved appearance. If
                // that appearance supplies no cursor, SizeAll is shown over the time.
                UltraMonthViewSingleBase scheduleControl
                    = (UltraMonthViewSingleBase)this.Control;
                MultiDayAppointmentUIElement parentElement
                    = (MultiDayAppointmentUIElement)this.Parent;
                AppearanceData resolvedData = new AppearanceData();
				AppearancePropFlags flags = AppearancePropFlags.Cursor;
                scheduleControl.ResolveAppointmentAppearance(
                    parentElement.Appointment, ref resolvedData, ref flags );
                if (resolvedData.Cursor != null)
                    return resolvedData.Cursor;
                return Cursors.SizeAll;
            }
        }

        #endregion Cursor

        #endregion Properties

        #region Private

        /// <summary>
        /// Creates the single child: a TextUIElement holding the formatted time, or an
        /// ImageUIElement holding a clock drawn for that time. The string choices mirror the
        /// constructor's measuring.
        /// </summary>
        private void AddChildUIElements()
        {
            UltraMonthViewSingleBase scheduleControl 
                = (UltraMonthViewSingleBase)this.Control;
            MultiDayAppointmentUIElement parentElement 
                = (MultiDayAppointmentUIElement)this.Parent;

            int appointmentPadding = scheduleControl.AppointmentPadding;

            if (scheduleControl.TimeDisplayStyle
                != TimeDisplayStyleEnum.Clock)
            {
                DateTime dateTime;
                if (isStartTime)
                    dateTime = parentElement.Appointment.StartDateTime;
                else
                    dateTime = parentElement.Appointment.EndDateTime;

                // Stays empty for any style other than the three text styles, which gives an empty
                // text child.
                string appointmentText = "";
                if (scheduleControl.TimeDisplayStyle
                    == TimeDisplayStyleEnum.Time12Hour)
                {
                    appointmentText
                       = scheduleControl.GetTimeWithAMPMDesignator(
                       dateTime, true);
                }
                else if (scheduleControl.TimeDisplayStyle
                    == TimeDisplayStyleEnum.Time24Hour)
                {
                    appointmentText = dateTime.ToString("HH:mm");
                }
				else if ( scheduleControl.TimeDisplayStyle
					== TimeDisplayStyleEnum.UseSystemSetting )
				{
                    appointmentText = UltraScheduleControlBase.GetFormattedAppointmentTime(parentElement.Appointment, !this.isStartTime);
				}
            
                // First add the text element for the time
			    TextUIElement textUIElement
				    = new TextUIElement(this, appointmentText);
                ChildElements.Add( textUIElement );

				Size size = scheduleControl.MeasureString(appointmentText,
                    this.Parent);

                // The text fills the whole inner rect, which the constructor sized from this same
                // string plus padding.
                textUIElement.Rect = this.RectInsideBorders;
            }
            else
            {
                // If the user has specified we should show a clock instead, 
                // then add an ImageUIElement of the specified hour and minute
                int clockImageSizeConst = scheduleControl.GetClockImageSizeConst();

                MultiDayAppointmentUIElement parent 
                    = (MultiDayAppointmentUIElement)this.Parent;
                Appointment item = parent.Appointment;

                // The appointment's resolved appearance is passed, together with the chosen time,
                // to Clock.GetClockImage.
                AppearanceData appData = new AppearanceData();
                AppearancePropFlags flags = (AppearancePropFlags)0x1FFFFFFFFFL;
                scheduleControl.ResolveAppointmentAppearance(item, 
                    ref appData, ref flags);

                DateTime dateTime;
                if (isStartTime)
                    dateTime = item.StartDateTime;
                else
                    dateTime = item.EndDateTime;

                ImageUIElement imageUIElement = new ImageUIElement(
                    this, Clock.GetClockImage(
                    dateTime, appData));
                ChildElements.Add( imageUIElement );

                // Now position the elements on the element
                imageUIElement.Rect = this.RectInsideBorders;
            }
        }

        #endregion
    }
}
