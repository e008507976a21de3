/*
 * Defines two helper types for a month calendar web control: one holds the names of client-side
 * event handlers, the other holds CSS class names. CalendarClientEvents registers sixteen event
 * names with its base class and exposes each as a string property, read and written by a fixed
 * integer index through GetProperty and SetProperty. It also answers, per event index, whether
 * that event posts back, by reading the owning calendar's AutoPostBackFlags. CalendarCssClasses
 * keeps no values itself. It stores twenty-four class strings in its owner under keys "CS0" to
 * "CS23", rejects values containing commas or quotes, and can clear every key or report whether
 * any key is set.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework.Networking;
using Infragistics.Web.UI.Layout;
using Infragistics.Web.UI.Framework;
using System.ComponentModel.Design;
using System.Resources;
using System.Web.UI.WebControls;
using System.Web;
using Infragistics.Shared.Serialization;
using System.Drawing.Design;


namespace Infragistics.Web.UI.EditorControls
{
    /// <summary>
    /// Exposes the calendar's client-side event handlers as string properties, each bound to a
    /// fixed slot index in the base class.
    /// </summary>
    public class CalendarClientEvents : ClientEventsBase
    {
        /// <summary>
        /// Registers the local names right after base construction so that IDs 3 to 18 resolve to
        /// them; the same owner is read back through Owner and cast in PostBackAction.
        /// </summary>
        protected internal CalendarClientEvents(WebMonthCalendar owner, bool trackViewState)
            : base(owner, trackViewState)
        {
            AddNames(_namesLocal);
        }

        #region Data Members...
        
        /// <summary>
        /// Order matters: each entry's position plus 3 equals its ID constant below, from
        /// VisibleMonthChanging at 3 to ListAnimationStopped at 18, so inserting or reordering a
        /// name shifts every later mapping.
        /// </summary>
        private static string[] _namesLocal = new string[]{
			"VisibleMonthChanging",
			"VisibleMonthChanged",
			"SelectionChanging",
			"SelectionChanged",
			"RenderDay",
			"MouseDown",
			"MouseOver",
			"MouseOut",
			"KeyDown",
			"Focus",
			"Blur",
			"ListOpening",
			"ListOpened",
			"ListClosing",
			"ListClosed",
			"ListAnimationStopped",
        };

        /// <summary>
        /// IDs start after three leading slots and must stay contiguous and aligned with the order
        /// of _namesLocal.
        /// </summary>
        private const int VisibleMonthChangingID = 3;
        private const int VisibleMonthChangedID = 4;
        private const int SelectionChangingID = 5;
        private const int SelectionChangedID = 6;
        private const int RenderDayID = 7;
        private const int MouseDownID = 8;
        private const int MouseOverID = 9;
        private const int MouseOutID = 10;
        private const int KeyDownID = 11;
        private const int FocusID = 12;
        private const int BlurID = 13;
        private const int ListOpeningID = 14;
        private const int ListOpenedID = 15;
        private const int ListClosingID = 16;
        private const int ListClosedID = 17;
        private const int ListAnimationStoppedID = 18;

        /// <summary>
        /// Count of entries in _namesLocal; change it together with the array and the ID constants.
        /// </summary>
        private const int NumberOfPropertiesLocal = 16;
      
        /// <summary>
        /// Total slot count seen by subclasses: 3 leading slots plus the 16 local names gives 19,
        /// one past the highest ID 18, so the next free index is 19.
        /// </summary>
        protected const int NumberOfProperties = 19;

        /// <summary>
        /// Naming the editor by an assembly-qualified string instead of typeof means the type is
        /// resolved only when a designer asks for it, so runtime code needs no reference to the
        /// design assembly.
        /// </summary>
        private const string ClientSideEventEditorTypeName = "Infragistics.Web.UI.Design.ClientSideEventEditor, Fensarix.Web.Design.v10.3, Version=10.3.20103.1013, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        #endregion

        #region VisibleMonthChanging

        /// <summary>
        /// The handler signature declares the calendar as sender plus a month-changing argument
        /// type; the default empty string means no handler is set.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangingEventArgs")]
		[SwitchToDesignView( true )]
		[Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanging")]
		public string VisibleMonthChanging
		{
			get
			{
				// Like every event property here, reads and writes go straight to the base slot
				// for this ID, so the property has no backing field of its own.
				return GetProperty( VisibleMonthChangingID );
			}
			set
			{
				SetProperty( VisibleMonthChangingID, value );
			}
		}

		#endregion //VisibleMonthChanging

		#region VisibleMonthChanged

		/// <summary>
		/// One of only two events that PostBackAction maps to a postback flag, here
		/// AutoPostBackFlags.VisibleMonthChanged.
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.VisibleMonthChangedEventArgs")]
		[SwitchToDesignView( true )]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_VisibleMonthChanged")]
		public string VisibleMonthChanged
		{
			get
			{
				return GetProperty( VisibleMonthChangedID );
			}
			set
			{
				SetProperty( VisibleMonthChangedID, value );
			}
		}

		#endregion //VisibleMonthChanged

		#region SelectionChanging

		/// <summary>
		/// Declared with a selection-changing argument type, distinct from the selection-changed
		/// type used below.
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangingEventArgs")]
		[SwitchToDesignView( true )]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanging")]
		public string SelectionChanging
		{
			get
			{
				return GetProperty( SelectionChangingID );
			}
			set
			{
				SetProperty( SelectionChangingID, value );
			}
		}

		#endregion //SelectionChanging

		#region SelectionChanged

		/// <summary>
		/// The second event that PostBackAction maps to a flag, AutoPostBackFlags.SelectionChanged.
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarSelectionChangedEventArgs")]
		[SwitchToDesignView( true )]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_SelectionChanged")]
		public string SelectionChanged
		{
			get
			{
				return GetProperty( SelectionChangedID );
			}
			set
			{
				SetProperty( SelectionChangedID, value );
			}
		}

		#endregion //SelectionChanged

		#region RenderDay

		/// <summary>
		/// Per-day hook with its own argument type; it never posts back.
		/// </summary>
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarRenderDayEventArgs")]
		[SwitchToDesignView( true )]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_CalendarClientEvents_RenderDay")]
		public string RenderDay
		{
			get
			{
				return GetProperty( RenderDayID );
			}
			set
			{
				SetProperty( RenderDayID, value );
			}
		}

		#endregion //RenderDay

        #region Focus

        /// <summary>
        /// Focus and Blur declare the plain EventArgs type, unlike KeyDown and MouseDown, which
        /// declare CancelEventArgs.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_Focus")]
        public string Focus
        {
            get
            {
                return GetProperty(FocusID);
            }
            set
            {
                SetProperty(FocusID, value);
            }
        }

        #endregion //Focus

        #region Blur

        /// <summary>
        /// Same argument declaration as Focus; slot 13.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_Blur")]
        public string Blur
        {
            get
            {
                return GetProperty(BlurID);
            }
            set
            {
                SetProperty(BlurID, value);
            }
        }

        #endregion //Blur

        #region KeyDown

        /// <summary>
        /// Declares CancelEventArgs as its argument type, as MouseDown does.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_KeyDown")]
        public string KeyDown
        {
            get
            {
                return GetProperty(KeyDownID);
            }
            set
            {
                SetProperty(KeyDownID, value);
            }
        }

        #endregion //KeyDown

        #region MouseDown

        /// <summary>
        /// Property order in the class differs from slot order: MouseDown uses slot 8 even though
        /// it is declared after KeyDown at slot 11.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CancelEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_MouseDown")]
        public string MouseDown
        {
            get
            {
                return GetProperty(MouseDownID);
            }
            set
            {
                SetProperty(MouseDownID, value);
            }
        }
        
        #endregion //MouseDown

        #region MouseOver

        /// <summary>
        /// MouseOver and MouseOut share the plain EventArgs declaration.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOver")]
        public string MouseOver
        {
            get
            {
                return GetProperty(MouseOverID);
            }
            set
            {
                SetProperty(MouseOverID, value);
            }
        }

        #endregion //MouseOver

        #region MouseOut

        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.EventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_MouseOut")]
        public string MouseOut
        {
            get
            {
                return GetProperty(MouseOutID);
            }
            set
            {
                SetProperty(MouseOutID, value);
            }
        }

        #endregion //MouseOut

        #region ListOpening

        /// <summary>
        /// ListOpening and ListOpened declare separate argument types, while ListClosing and
        /// ListClosed below share one.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpeningEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpening")]
        public string ListOpening
        {
            get
            {
                return GetProperty(ListOpeningID);
            }
            set
            {
                SetProperty(ListOpeningID, value);
            }
        }

        #endregion //ListOpening

        #region ListOpened

        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListOpenedEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListOpened")]
        public string ListOpened
        {
            get
            {
                return GetProperty(ListOpenedID);
            }
            set
            {
                SetProperty(ListOpenedID, value);
            }
        }

        #endregion //ListOpened

        #region ListClosing

        /// <summary>
        /// Uses the same close argument type as ListClosed.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosing")]
        public string ListClosing
        {
            get
            {
                return GetProperty(ListClosingID);
            }
            set
            {
                SetProperty(ListClosingID, value);
            }
        }

        #endregion //ListClosing

        #region ListClosed

        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListCloseEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListClosed")]
        public string ListClosed
        {
            get
            {
                return GetProperty(ListClosedID);
            }
            set
            {
                SetProperty(ListClosedID, value);
            }
        }

        #endregion //ListClosed

        #region ListAnimationStopped

        /// <summary>
        /// Last local event, slot 18, closing the range counted by NumberOfPropertiesLocal.
        /// </summary>
        [ClientSideEventArguments("sender", "Infragistics.Web.UI.WebMonthCalendar", "eventArgs", "Infragistics.Web.UI.CalendarListAnimationStoppedEventArgs")]
        [SwitchToDesignView(true)]
        [Editor(ClientSideEventEditorTypeName, typeof(UITypeEditor))]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarClientEvents_ListAnimationStopped")]
        public string ListAnimationStopped
        {
            get
            {
                return GetProperty(ListAnimationStoppedID);
            }
            set
            {
                SetProperty(ListAnimationStoppedID, value);
            }
        }

        #endregion //ListAnimationStopped

        /// <summary>
        /// Maps an event slot index, the same number used with GetProperty and SetProperty, to the
        /// postback behaviour the base should apply.
        /// </summary>
        protected override AutoPostBackFlag PostBackAction(int indexOfClientEventName)
        {
            // Only the two "changed" events are wired to the owner's flags; the cast relies on the
            // owner passed to the constructor, which is typed WebMonthCalendar.
            if (indexOfClientEventName == SelectionChangedID)
            {
                // The flag is read on each call, so later changes to the calendar's
                // AutoPostBackFlags take effect without rebuilding this object.
                return ((WebMonthCalendar)Owner).AutoPostBackFlags.SelectionChanged;
            }
            else if (indexOfClientEventName == VisibleMonthChangedID)
            {
                return ((WebMonthCalendar)Owner).AutoPostBackFlags.VisibleMonthChanged;
            }

            // Every other index falls through to Off; for example, index 5 (SelectionChanging)
            // returns Off, while 6 returns the owner's SelectionChanged flag.
            return AutoPostBackFlag.Off;
        }
    }

    /// <summary>
    /// Named CSS class strings for the calendar, stored in the owner under keys built from "CS" and
    /// a number rather than in fields.
    /// </summary>
    public class CalendarCssClasses
    {
        #region Constants...

        /// <summary>
        /// Keys run from CS0 to CS23 without gaps. Reset and IsEmpty rebuild the keys from a
        /// counter, so both would skip a key outside that range or after a gap.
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

        /// <summary>
        /// Number of keys, one past the highest suffix 23; raise it whenever a key is added.
        /// </summary>
        private const int NumberOfProps = 24;

        #endregion //Constants...

        /// <summary>
        /// Owner may be null; every member below then falls back to empty reads and ignored writes.
        /// </summary>
        internal CalendarCssClasses(RunBot owner)
        {
            _owner = owner;
        }

        #region Properties...

        /// <summary>
        /// Each class property delegates to GetValue and SetValue with its key, so the comma and
        /// quote check in SetValue applies to all of them.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HeaderCssClass
        {
            get
            {
                return GetValue(HeaderCssClassID);
            }
            set
            {
                SetValue(HeaderCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string FooterCssClass
        {
            get
            {
                return GetValue(FooterCssClassID);
            }
            set
            {
                SetValue(FooterCssClassID, value);
            }
        }

        /// <summary>
        /// Hover and pressed variants use keys separate from the base footer class, so clearing
        /// FooterCssClass leaves them untouched.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HoverFooterCssClass
        {
            get
            {
                return GetValue(HoverFooterCssClassID);
            }
            set
            {
                SetValue(HoverFooterCssClassID ,value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string PressedFooterCssClass
        {
            get
            {
                return GetValue(PressedFooterCssClassID);
            }
            set
            {
                SetValue(PressedFooterCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DayOfTheWeekCssClass
        {
            get
            {
                return GetValue(DayOfTheWeekCssClassID);
            }
            set
            {
                SetValue(DayOfTheWeekCssClassID, value);
            }
        }

        /// <summary>
        /// Each day-state class has its own key, and its getter returns only that key's value, with
        /// no fallback to DayCssClass when empty.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DayCssClass
        {
            get
            {
                return GetValue(DayCssClassID);
            }
            set
            {
                SetValue(DayCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HoverDayCssClass
        {
            get
            {
                return GetValue(HoverDayCssClassID);
            }
            set
            {
                SetValue(HoverDayCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string WeekendDayCssClass
        {
            get
            {
                return GetValue(WeekendDayCssClassID);
            }
            set
            {
                SetValue(WeekendDayCssClassID, value);
            }
        }

        /// <summary>
        /// Declaration order does not follow key order: OtherMonthDayCssClass uses CS14 wherever it
        /// sits in the class.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string OtherMonthDayCssClass
        {
            get
            {
                return GetValue(OtherMonthDayCssClassID);
            }
            set
            {
                SetValue(OtherMonthDayCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string TodayDayCssClass
        {
            get
            {
                return GetValue(TodayDayCssClassID);
            }
            set
            {
                SetValue(TodayDayCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectedDayCssClass
        {
            get
            {
                return GetValue(SelectedDayCssClassID);
            }
            set
            {
                SetValue(SelectedDayCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string FocusDayCssClass
        {
            get
            {
                return GetValue(FocusDayCssClassID);
            }
            set
            {
                SetValue(FocusDayCssClassID,value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DisabledDayCssClass
        {
            get
            {
                return GetValue(DisabledDayCssClassID);
            }
            set
            {
                SetValue(DisabledDayCssClassID, value);
            }
        }

        /// <summary>
        /// WeekNumberCssClass maps to CS11, although it is declared after the day classes.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string WeekNumberCssClass
        {
            get
            {
                return GetValue(WeekNumberCssClassID);
            }
            set
            {
                SetValue(WeekNumberCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string NextPrevButtonCssClass
        {
            get
            {
                return GetValue(NextPrevButtonCssClassID);
            }
            set
            {
                SetValue(NextPrevButtonCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HoverNextPrevButtonCssClass
        {
            get
            {
                return GetValue(HoverNextPrevButtonCssClassID);
            }
            set
            {
                SetValue(HoverNextPrevButtonCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string PressedNextPrevButtonCssClass
        {
            get
            {
                return GetValue(PressedNextPrevButtonCssClassID);
            }
            set
            {
                SetValue(PressedNextPrevButtonCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MonthYearCssClass
        {
            get
            {
                return GetValue(MonthYearCssClassID);
            }
            set
            {
                SetValue(MonthYearCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HoverMonthYearCssClass
        {
            get
            {
                return GetValue(HoverMonthYearCssClassID);
            }
            set
            {
                SetValue(HoverMonthYearCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string PressedMonthYearCssClass
        {
            get
            {
                return GetValue(PressedMonthYearCssClassID);
            }
            set
            {
                SetValue(PressedMonthYearCssClassID, value);
            }
        }

        /// <summary>
        /// The list classes take the top of the range, CS20 to CS23, which NumberOfProps = 24
        /// covers.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DropDownListCssClass
        {
            get
            {
                return GetValue(DropDownListCssClassID);
            }
            set
            {
                SetValue(DropDownListCssClassID, value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ListItemCssClass
        {
            get
            {
                return GetValue(ListItemCssClassID);
            }
            set
            {
                SetValue(ListItemCssClassID,value);
            }
        }

        [LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HoverListItemCssClass
        {
            get
            {
                return GetValue(HoverListItemCssClassID);
            }
            set
            {
                SetValue(HoverListItemCssClassID, value);
            }
        }

        /// <summary>
        /// Last key, CS23; the loops in Reset and IsEmpty stop at i = 23.
        /// </summary>
        [LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SelectedListItemCssClass
        {
            get
            {
                return GetValue(SelectedListItemCssClassID);
            }
            set
            {
                SetValue(SelectedListItemCssClassID, value);
            }
        }

        #endregion //Properties...

        #region Methods...

        #region Data Members

        /// <summary>
        /// Holds every value of this object; set once in the constructor and never replaced.
        /// </summary>
        private RunBot _owner;

        #endregion //Data Members

        #region GetValue

        /// <summary>
        /// Passes string.Empty as the second argument to the owner's lookup and returns
        /// string.Empty when there is no owner, so callers such as Reset can read Length without
        /// checking the owner themselves.
        /// </summary>
        internal string GetValue(string id)
        {
            if (_owner != null)
            {
                return this._owner.GetValue(id, string.Empty);
            }

            return string.Empty;
        }
        #endregion //GetValue

        #region SetValue

        /// <summary>
        /// Validates, then forwards the value; with no owner the write is dropped silently instead
        /// of throwing.
        /// </summary>
        internal void SetValue(string id, string val)
        {
            if (_owner == null)
                return;


            // Null skips the character check and is forwarded to the owner as is.
            if (val != null)
            {
                // Rejects a comma, a double quote or a single quote before anything is stored. For
                // example, "cal,head" or "x'y" throws NotSupportedException, while "calHeader
                // hoverDay" passes because spaces are allowed.
                if (val.IndexOf(',') >= 0 || val.IndexOf('\"') >= 0 || val.IndexOf('\'') >= 0)
                {
                    string msg = SR.GetString("LS_CalendarCssClasses_CssValueException");
					throw new NotSupportedException("The value for property should not contain Coma and Quot characters.");
                }
            }
            // Reached only for null or after the character check passes.
            _owner.SetValue(id, val);
        }

        #endregion //SetValue

        #region Reset

        /// <summary>
        /// Clears the classes by writing an empty string into each of the 24 keys that currently
        /// holds text; keys that are already empty are not written.
        /// </summary>
        public void Reset()
        {
            if (_owner == null)
                return;

            // i runs from 0 to 23; string.Concat("CS", 5) yields "CS5", matching the constants
            // above.
            for ( int i = 0; i < NumberOfProps; i++ )
            {
                if ( this.GetValue( string.Concat( "CS", i) ).Length > 0 )
                {
                    // An empty string passes SetValue's character check, so Reset cannot throw
                    // from there.
                    this.SetValue(string.Concat("CS", i), string.Empty);
                }
            }
        }

        #endregion //Reset

        #region IsEmpty

        /// <summary>
        /// Hidden from the property grid and from designer code serialization; it is only a
        /// computed view of the stored keys.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool IsEmpty
        {
            get
            {
                // No owner counts as empty, which matches GetValue returning string.Empty.
                if (_owner == null) return true;

                // Stops at the first key with text; for example, if only CS17 is set, the loop
                // returns false at i = 17.
                for (int i = 0; i < NumberOfProps; i++)
                {
                    if (this.GetValue(string.Concat("CS", i)).Length > 0)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        #endregion //IsEmpty

        #region ToString

        /// <summary>
        /// Overrides ToString method.
        /// </summary>	
        public override string ToString()
        {
            // An empty object gives an empty string; otherwise the result is the localized
            // resource text for "LD_HasData", not the class values themselves.
            if (this.IsEmpty)
            {
                return string.Empty;
            }

            return SR.GetString("LD_HasData");
        }

        #endregion //ToString

        #endregion //Methods...
    }
}
