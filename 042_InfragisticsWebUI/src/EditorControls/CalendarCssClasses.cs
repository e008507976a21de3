using System;
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.EditorControls
{
    #region CalendarCssClasses

    /// <summary>
    /// Provides access to the style sheet classes specified on the WebMonthCalendar.
    /// </summary>
    public class CalendarCssClasses
    {

       #region Constants...

        /// <summary>
        /// The IDs are the strings "CS0" to "CS23" with no gaps. Reset and IsEmpty rebuild them as
        /// "CS" + i for i from 0 to NumberOfProps - 1, so a renumbered or skipped ID would be
        /// missed by both.
        /// </summary>
        private const string HeaderCssClassID = "CS0";
        private const string FooterCssClassID = "CS1";
        private const string HoverFooterCssClassID = "CS2";
        private const string PressedFooterCssClassID = "CS3";
        private const string DayOfTheWeekCssClassID = "CS4";
        private const string NextPrevButtonCssClassID = "CS5";
        private const string HoverNextPrevButtonCssClassID = "CS6";
        private const string PressedNextPrevButtonCssClassID = "CS7";
        private const string MonthYearCssClassID = "CS8";
        private const string HoverMonthYearCssClassID = "CS9";
        private const string PressedMonthYearCssClassID = "CS10";
        private const string WeekNumberCssClassID = "CS11";
        private const string DayCssClassID = "CS12";
        private const string WeekendDayCssClassID = "CS13";
        private const string OtherMonthDayCssClassID = "CS14";
        private const string TodayDayCssClassID = "CS15";
        private const string HoverDayCssClassID = "CS16";
        private const string SelectedDayCssClassID = "CS17";
        private const string FocusDayCssClassID = "CS18";
        private const string DisabledDayCssClassID = "CS19";
        private const string DropDownListCssClassID = "CS20";
        private const string ListItemCssClassID = "CS21";
        private const string HoverListItemCssClassID = "CS22";
        private const string SelectedListItemCssClassID = "CS23";

        #endregion //Constants...

        #region Member Variables

        /// <summary>
        /// Must equal the number of CS IDs above, which is 24 ("CS0" to "CS23"). A smaller value
        /// leaves the top classes out of Reset and IsEmpty, and a larger one only probes unused
        /// keys.
        /// </summary>
        private const int NumberOfProps = 24;
        
        /// <summary>
        /// May be null. In that case every getter returns an empty string and every setter,
        /// including Reset, does nothing.
        /// </summary>
        private RunBot _owner = null;

        #endregion //Member Variables

        #region Constructor

        /// <summary>
        /// The values are not kept in this object. They are read from and written to the owner
        /// under the CS keys, so this wrapper holds no state of its own.
        /// </summary>
        internal CalendarCssClasses(RunBot owner)
        {
            this._owner = owner;
        }

        #endregion //Constructor

        #region Properties

        #region HeaderCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar header.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
        [DefaultValue("")]
        public string HeaderCssClass
        {
            // The default is an empty string, which matches DefaultValue(""). GetValue asks the
            // owner for string.Empty when the key is unset.
            get { return this.GetValue(HeaderCssClassID); }
            set { this.SetValue(HeaderCssClassID, value); }
        }

        #endregion //HeaderCssClass

        #region FooterCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar footer.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
        [DefaultValue("")]
        public string FooterCssClass
        {
            get { return this.GetValue(FooterCssClassID); }
            set { this.SetValue(FooterCssClassID, value); }
        }

        #endregion //FooterCssClass

        #region HoverFooterCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar footer when the user hovers over it with the mouse.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
        [DefaultValue("")]
        public string HoverFooterCssClass
        {
            get { return this.GetValue(HoverFooterCssClassID); }
            set { this.SetValue(HoverFooterCssClassID, value); }
        }

        #endregion //HoverFooterCssClass

        #region PressedFooterCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar footer when the user presses the mouse button over it.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
        [DefaultValue("")]
        public string PressedFooterCssClass
        {
            get { return this.GetValue(PressedFooterCssClassID); }
            set { this.SetValue(PressedFooterCssClassID, value); }
        }

        #endregion //PressedFooterCssClass

        #region DayOfTheWeekCssClass

        /// <summary>
        /// The style sheet class for the days of the week.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
        [DefaultValue("")]
        public string DayOfTheWeekCssClass
        {
            get { return this.GetValue(DayOfTheWeekCssClassID); }
            set { this.SetValue(DayOfTheWeekCssClassID, value); }
        }

        #endregion //DayOfTheWeekCssClass

        #region DayCssClass

        /// <summary>
        /// The style sheet class for the days of the month.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
        [DefaultValue("")]
        public string DayCssClass
        {
            get { return this.GetValue(DayCssClassID); }
            set { this.SetValue(DayCssClassID, value); }
        }

        #endregion //DayCssClass

        #region HoverDayCssClass

        /// <summary>
        /// The style sheet class for the day of the month that the user hovers over with the mouse.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
        [DefaultValue("")]
        public string HoverDayCssClass
        {
            get { return this.GetValue(HoverDayCssClassID); }
            set { this.SetValue(HoverDayCssClassID, value); }
        }

        #endregion //HoverDayCssClass

        #region WeekendDayCssClass

        /// <summary>
        /// The style sheet class for any days in the weekend(Saturday or Sunday in the default calendar).
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
        [DefaultValue("")]
        public string WeekendDayCssClass
        {
            get { return this.GetValue(WeekendDayCssClassID); }
            set { this.SetValue(WeekendDayCssClassID, value); }
        }

        #endregion //WeekendDayCssClass

        #region OtherMonthDayCssClass

        /// <summary>
        /// The style sheet class for the days in the leading and ending parts of the current month displayed in the WebMonthCalendar.
        /// </summary>
        /// <remarks>
        /// <p class="body">Those days are the ones which precede the first day and follow the last day of the currently displayed month, and only belong to the current month by virtue of their proximity in time. The months they really belong to are displayed in their own cells instead (for example previous month is displayed in the left arrow button while next month is displayed in the right arrow button).</p>
        /// <p class="body">To enable the OtherMonthDayCssClass to work, you'll have to set the WebMonthCalendar's <b>ShowOtherMonthsDays</b> (<see cref="WebMonthCalendar.ShowOtherMonthsDays"/>) to true.</p>
        /// </remarks>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
        [DefaultValue("")]
        public string OtherMonthDayCssClass
        {
            get { return this.GetValue(OtherMonthDayCssClassID); }
            set { this.SetValue(OtherMonthDayCssClassID, value); }
        }

        #endregion //OtherMonthDayCssClass

        #region TodayDayCssClass
        
        /// <summary>
        /// The style sheet class for today, i.e. the day that the current date in the client computer falls inside.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
        [DefaultValue("")]
        public string TodayDayCssClass
        {
            get { return this.GetValue(TodayDayCssClassID); }
            set { this.SetValue(TodayDayCssClassID, value); }
        }
        #endregion //TodayDayCssClass

        #region SelectedDayCssClass

        /// <summary>
        /// The style sheet class for the date selected by the user.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
        [DefaultValue("")]
        public string SelectedDayCssClass
        {
            get { return this.GetValue(SelectedDayCssClassID); }
            set { this.SetValue(SelectedDayCssClassID, value); }
        }

        #endregion //SelectedDayCssClass

        #region FocusDayCssClass

        /// <summary>
        /// The style sheet class for the date that has focus in the WebMonthCalendar .
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
        [DefaultValue("")]
        public string FocusDayCssClass
        {
            get { return this.GetValue(FocusDayCssClassID); }
            set { this.SetValue(FocusDayCssClassID, value); }
        }

        #endregion //FocusDayCssClass

        #region DisabledDayCssClass

        /// <summary>
        /// The style sheet class for days that are disabled.
        /// </summary>
        /// <remarks>
        /// <p class="body">You can disable dates by looping through the dates in the RenderDay event.</p>
        /// <p class="body">You can also disable dates by setting the <see cref="WebMonthCalendar.MinDate"/> and <see cref="WebMonthCalendar.MaxDate"/> properties.</p>
        /// </remarks>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
        [DefaultValue("")]
        public string DisabledDayCssClass
        {
            get { return this.GetValue(DisabledDayCssClassID); }
            set { this.SetValue(DisabledDayCssClassID, value); }
        }

        #endregion //DisabledDayCssClass

        #region WeekNumberCssClass

        /// <summary>
        /// The style sheet class for the column of week numbers.
        /// </summary>
        /// <remarks>
        /// <p class="body">The week numbers in the default calendar are calculated according to the rules defined in ISO 8601.</p>
        /// </remarks>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
        [DefaultValue("")]
        public string WeekNumberCssClass
        {
            get { return this.GetValue(WeekNumberCssClassID); }
            set { this.SetValue(WeekNumberCssClassID, value); }
        }

        #endregion //WeekNumberCssClass

        #region NextPrevButtonCssClass

       /// <summary>
        /// The style sheet class for the next/previous month buttons.
       /// </summary>
       [NotifyParentProperty(true)]
       [LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
       [DefaultValue("")]
        public string NextPrevButtonCssClass
        {
            get { return this.GetValue(NextPrevButtonCssClassID); }
            set { this.SetValue(NextPrevButtonCssClassID, value); }
        }

        #endregion //NextPrevButtonCssClass

        #region HoverNextPrevButtonCssClass

       /// <summary>
       /// The style sheet class for the next/previous month buttons when the user hovers over them with the mouse.
       /// </summary>
       [NotifyParentProperty(true)]
       [LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
       [DefaultValue("")]
        public string HoverNextPrevButtonCssClass
        {
            get { return this.GetValue(HoverNextPrevButtonCssClassID); }
            set { this.SetValue(HoverNextPrevButtonCssClassID, value); }
        }

        #endregion //HoverNextPrevButtonCssClass

        #region PressedNextPrevButtonCssClass

       /// <summary>
        /// The style sheet class for the next/previous month buttons when the user presses the mouse button down while the cursor is over one of them.
       /// </summary>
       [NotifyParentProperty(true)]
       [LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
       [DefaultValue("")]
        public string PressedNextPrevButtonCssClass
        {
            get { return this.GetValue(PressedNextPrevButtonCssClassID); }
            set { this.SetValue(PressedNextPrevButtonCssClassID, value); }
        }

        #endregion //PressedNextPrevButtonCssClass

        #region MonthYearCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar's month and year links.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
        [DefaultValue("")]
        public string MonthYearCssClass
        {
            get { return this.GetValue(MonthYearCssClassID); }
            set { this.SetValue(MonthYearCssClassID, value); }
        }
        #endregion //MonthYearCssClass

        #region HoverMonthYearCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar's month and year links when the user hovers over them with the mouse.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
        [DefaultValue("")]
        public string HoverMonthYearCssClass
        {
            get { return this.GetValue(HoverMonthYearCssClassID); }
            set { this.SetValue(HoverMonthYearCssClassID, value); }
        }

        #endregion //HoverMonthYearCssClass

        #region PressedMonthYearCssClass

        /// <summary>
        /// The style sheet class for the WebMonthCalendar's month and year links when the user presses the mouse button while the cursor is over them.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
        [DefaultValue("")]
        public string PressedMonthYearCssClass
        {
            get { return this.GetValue(PressedMonthYearCssClassID); }
            set { this.SetValue(PressedMonthYearCssClassID, value); }
        }

        #endregion //PressedMonthYearCssClass

        #region DropDownListCssClass

        /// <summary>
        /// The style sheet class for the drop list showing the months or years.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
        [DefaultValue("")]
        public string DropDownListCssClass
        {
            get { return this.GetValue(DropDownListCssClassID); }
            set { this.SetValue(DropDownListCssClassID, value); }
        }

        #endregion //DropDownListCssClass

        #region ListItemCssClass

        /// <summary>
        /// The style sheet class for the list items in the combo list that opens when the user clicks the month or year link.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
        [DefaultValue("")]
        public string ListItemCssClass
        {
            get { return this.GetValue(ListItemCssClassID); }
            set { this.SetValue(ListItemCssClassID, value); }
        }

        #endregion //ListItemCssClass

        #region HoverListItemCssClass

        /// <summary>
        /// The style sheet class for the list items in the combo list that opens when the user clicks the month and year links.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
        [DefaultValue("")]
        public string HoverListItemCssClass
        {
            get { return this.GetValue(HoverListItemCssClassID); }
            set { this.SetValue(HoverListItemCssClassID, value); }
        }
        #endregion //HoverListItemCssClass

        #region SelectedListItemCssClass

       /// <summary>
        /// The style sheet class for the selected list item in the combo list that opens when the user clicks the month or year links.
       /// </summary>
       [NotifyParentProperty(true)]
       [LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
       [DefaultValue("")]
        public string SelectedListItemCssClass
        {
            get { return this.GetValue(SelectedListItemCssClassID); }
            set { this.SetValue(SelectedListItemCssClassID, value); }
        }

        #endregion //SelectedListItemCssClass

        #endregion //Properties

        #region Internal Methods

        #region GetValue
        /// <summary>
        /// With no owner this returns an empty string rather than null, so callers such as Reset
        /// and IsEmpty can read Length directly.
        /// </summary>
        internal string GetValue(string id)
        {
            if (this._owner != null)
                return this._owner.GetValue(id, string.Empty);
            else
                return string.Empty;
        }
        #endregion //GetValue

        #region SetValue
        /// <summary>
        /// Rejects class names that contain a comma, a double quote or a single quote. It throws
        /// NotSupportedException with a localized message before the owner is touched, so a
        /// rejected value never reaches the owner's store.
        /// </summary>
        internal void SetValue(string id, string val)
        {
            // Without an owner, the value is dropped silently and no validation error is raised.
            if (this._owner == null)
                return;
            // A null value skips the character check and is passed straight to the owner.
            if (null != val)
                if (val.IndexOf(',') >= 0
                                || val.IndexOf('"') >=0 
                                || val.IndexOf('\'') >=0 )
                     { 
                         string s = SR.GetString("LS_CalendarCssClasses_CssValueException");
                         throw new NotSupportedException(s);  
                     }          
            // Only reached when the owner exists and the value is null or free of commas and
            // quotes.
            this._owner.SetValue(id, val);
        } 
        #endregion //SetValue

        #endregion //Internal Methods

        #region Methods

        #region Reset Method
        /// <summary>
        /// Removes all overrides of the CSS classes, and returns them to their default styles.
        /// </summary>
        public void Reset()
        {
            // Without an owner there is nothing stored to clear.
            if (this._owner == null)
                return;
            // Walks every slot from "CS0" to "CS23" by number, which is why the ID constants must
            // stay contiguous.
            for (int i = 0; i < NumberOfProps; i++)
            {
                // Only non-empty slots are written, so slots already empty are left as they are.
                // The empty string passes SetValue's character check.
                if (GetValue("CS" + i).Length > 0)
                     SetValue("CS" + i, string.Empty);
            }
        }
        #endregion //Reset Method

        #endregion //Methods

        #region Infragistics Source Cleanup (Region)

        #region IsEmpty

        /// <summary>
        /// Boolean True/False value
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty
        {
            // True when there is no owner or when all 24 CS slots are empty. It stops at the first
            // non-empty slot it finds.
            get
            {
                if (this._owner == null)
                    return true;
                for (int i = 0; i < NumberOfProps; i++)
                {
                    if (GetValue("CS" + i).Length > 0)
                        return false;
                }
                return true;
            }
        }

        #endregion //IsEmpty

        #region ToString

        /// <summary>
        /// Returns a string esplaining what the CssClasses is being used for.
        /// </summary>
        /// <returns> String explaining what this object is being used for</returns>
        public override string ToString()
        {
            // An empty string when no class is set, otherwise a localized marker text. This lets a
            // property grid show whether any class has been assigned.
            if (this.IsEmpty)
                return string.Empty;
            return SR.GetString("LD_HasData");
        }

        #endregion //ToString

        #endregion // Infragistics Source Cleanup (Region)
        
    }

    #endregion // CalendarCssClasses
}
