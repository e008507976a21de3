#region Using directives

using System;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

#endregion // Using directives

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Holds the CSS class names for each part of the calendar. The values are stored in the owner
	/// under keys "CS0" to "CS23" rather than in fields, so this object keeps no state of its own
	/// beyond the owner reference.
	/// </summary>
	public class CalendarCssClasses
	{
		#region Members
		
		/// <summary>
		/// Header CSS Class identifier
		/// </summary>
		private const string HeaderCssClassID = "CS0";
		/// <summary>
		/// Footer CSS Class identifier
		/// </summary>
		private const string FooterCssClassID = "CS1";
		/// <summary>
		/// Hover Footer CSS Class identifier
		/// </summary>
		private const string HoverFooterCssClassID = "CS2";
		/// <summary>
		/// Pressed Footer CSS Class identifier
		/// </summary>
		private const string PressedFooterCssClassID = "CS3";
		/// <summary>
		/// Day Of Week CSS Class identifier
		/// </summary>
		private const string DayOfTheWeekCssClassID = "CS4";
		/// <summary>
		/// Next Prev Button CSS Class identifier
		/// </summary>
		private const string NextPrevButtonCssClassID = "CS5";
		/// <summary>
		/// Hover Next Prev Button CSS Class identifier
		/// </summary>
		private const string HoverNextPrevButtonCssClassID = "CS6";
		/// <summary>
		/// Pressed Next Prev Button CSS Class identifier
		/// </summary>
		private const string PressedNextPrevButtonCssClassID = "CS7";
		/// <summary>
		/// Month Year CSS Class identifier
		/// </summary>
		private const string MonthYearCssClassID = "CS8";
		/// <summary>
		/// Hover Month Year CSS Class identifier
		/// </summary>
		private const string HoverMonthYearCssClassID = "CS9";
		/// <summary>
		/// Pressed Month Year CSS Class identifier
		/// </summary>
		private const string PressedMonthYearCssClassID = "CS10";
		/// <summary>
		/// Week Number CSS Class identifier
		/// </summary>
		private const string WeekNumberCssClassID = "CS11";
		/// <summary>
		/// Day CSS Class identifier
		/// </summary>
		private const string DayCssClassID = "CS12";
		/// <summary>
		/// Weekend Day CSS Class identifier
		/// </summary>
		private const string WeekendDayCssClassID = "CS13";
		/// <summary>
		/// Other Month Day CSS Class identifier
		/// </summary>
		private const string OtherMonthDayCssClassID = "CS14";
		/// <summary>
		/// Today Day CSS Class identifier
		/// </summary>
		private const string TodayDayCssClassID = "CS15";
		/// <summary>
		/// Hover Day CSS Class identifier
		/// </summary>
		private const string HoverDayCssClassID = "CS16";
		/// <summary>
		/// Selected Day CSS Class identifier
		/// </summary>
		private const string SelectedDayCssClassID = "CS17";
		/// <summary>
		/// Focus Day CSS Class identifier
		/// </summary>
		private const string FocusDayCssClassID = "CS18";
		/// <summary>
		/// Disabled Day CSS Class identifier
		/// </summary>
		private const string DisabledDayCssClassID = "CS19";
		/// <summary>
		/// Drop Down List CSS Class identifier
		/// </summary>
		private const string DropDownListCssClassID = "CS20";
		/// <summary>
		/// List Item Css Class identifier
		/// </summary>
		private const string ListItemCssClassID = "CS21";
		/// <summary>
		/// Hover List Item CSS Class identifier
		/// </summary>
		private const string HoverListItemCssClassID = "CS22";
		/// <summary>
		/// Selected List Item CSS Class identifier
		/// </summary>
		private const string SelectedListItemCssClassID = "CS23";

		/// <summary>
        /// This must be set for the appropriate number of CSS properties on this class
		/// </summary>
        private const int NumberOfProps = 24;

		/// <summary>
		/// The owning control
		/// </summary>
		private Framework.RunBot _owner;

		#endregion // Members	
	
		#region Constructor

	    /// <summary>
	    /// The owner may be null. In that case every getter returns an empty string, setters are
	    /// ignored, and IsEmpty reports true.
	    /// </summary>
	    internal CalendarCssClasses(Framework.RunBot owner)
		{
			_owner = owner;
		}
		
		#endregion // Constructor

		#region Properties

		/// <summary>
		/// Gets/sets the style class name to be used to render Headers
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
		[DefaultValue("")]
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
		/// <summary>
		/// Gets/sets the style class name to be used to render Footers
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
		[DefaultValue("")]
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
		/// Gets/sets the style class name to be used to render Hover Footers
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
		[DefaultValue("")]
		public string HoverFooterCssClass
		{
			get
			{
				return GetValue(HoverFooterCssClassID);
			}
			set
			{
				SetValue(HoverFooterCssClassID, value);
			}
		}
		/// <summary>
		/// Gets/sets the style class name to be used to render Pressed Footers
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
		[DefaultValue("")]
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
		/// <summary>
		/// Gets/sets the style class name to be used to render Days of week
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
		[DefaultValue("")]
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
		/// Gets/sets the style class name to be used to render Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
		[DefaultValue("")]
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
		/// <summary>
		/// Gets/sets the style class name to be used to render Hover Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
		[DefaultValue("")]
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
		/// <summary>
		/// Gets/sets the style class name to be used to render Weekend Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_WeekendDayCssClass")]
		[DefaultValue("")]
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
		/// Gets/sets the style class name to be used to render Other Month Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_OtherMonthDayCssClass")]
		[DefaultValue("")]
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
		/// <summary>
		/// Gets/sets the style class name to be used to render Today Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_TodayDayCssClass")]
		[DefaultValue("")]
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

		/// <summary>
		/// Gets/sets the style class name to be used to render Selected Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_SelectedDayCssClass")]
		[DefaultValue("")]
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
		/// <summary>
		/// Gets/sets the style class name to be used to render Focus Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_FocusDayCssClass")]
		[DefaultValue("")]
		public string FocusDayCssClass
		{
			get
			{
				return GetValue(FocusDayCssClassID);
			}
			set
			{
				SetValue(FocusDayCssClassID, value);
			}
		}
		/// <summary>
		/// Gets/sets the style class name to be used to render Disabled Days
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DisabledDayCssClass")]
		[DefaultValue("")]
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
		/// Gets/sets the style class name to be used to render Week Number
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_WeekNumberCssClass")]
		[DefaultValue("")]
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


        /// <summary>
        /// Gets/sets the style class name to be used to render link
        /// strings.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_NextPrevButtonCssClass")]
        [DefaultValue("")]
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

        /// <summary>
        /// Gets/sets the style class name to be used to render link
        /// strings when mouse hovers the link.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverNextPrevButtonCssClass")]
        [DefaultValue("")]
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
        /// <summary>
        /// Gets/sets the style class name to be used to render link
        /// strings when the link is pressed.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_PressedNextPrevButtonCssClass")]
        [DefaultValue("")]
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

        /// <summary>
        /// Gets/sets the style class name to be used to render link
        /// strings.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_MonthYearCssClass")]
        [DefaultValue("")]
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

        /// <summary>
        /// Gets/sets the style class name to be used to render link
        /// strings when mouse hovers the link.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_HoverMonthYearCssClass")]
        [DefaultValue("")]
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
        /// <summary>
        /// Gets/sets the style class name to be used to render link
        /// strings when the link is pressed.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_CalendarCssClasses_PressedMonthYearCssClass")]
        [DefaultValue("")]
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
		/// Gets/sets the style class name to be used to render Drop Down List.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
		[DefaultValue("")]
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


		/// <summary>
		/// Gets/sets the style class name to be used to render List Items.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
		[DefaultValue("")]
		public string ListItemCssClass
		{
			get
			{
				return GetValue(ListItemCssClassID);
			}
			set
			{
				SetValue(ListItemCssClassID, value);
			}
		}
		/// <summary>
		/// Gets/sets the style class name to be used to render Hover List Items.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
		[DefaultValue("")]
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
		/// Gets/sets the style class name to be used to render Selected List Items.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
		[DefaultValue("")]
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
        

		#endregion // Properties
		
		#region Methods

		/// <summary>
		/// Gets the value for the css class given in the ID
		/// </summary> 
		internal string GetValue(string id)
		{
			if (_owner != null)
			{
				// When the owner has nothing stored for the key, the getter falls back to an empty
				// string, so callers can read Length without checking for null.
				return _owner.GetValue(id, string.Empty);
			}
			return string.Empty;
		}

		/// <summary>
		/// Sets the value for the css class given in the ID
		/// </summary> 
		internal void SetValue(string id, string val)
		{
			// Without an owner, the value is discarded before validation. This means an invalid
			// class name goes unreported when there is no owner.
			if (_owner == null)
			{
				return;
			}

			// make sure the css class doesn't contain invalid chars
			if (val != null && ((val.IndexOf(',') >= 0) || (val.IndexOf('\"') >= 0) || (val.IndexOf('\'') >= 0)))
			{
				// Commas and both single and double quotes are rejected because the value would
				// not survive as a class name.
				string msg = SR.GetString("LS_CalendarCssClasses_CssValueException");
				// The exception is thrown before anything is stored, so a rejected value leaves
				// the previous class name in place.
				throw new NotSupportedException(msg);
			}
			// A null value passes validation and is handed to the owner unchanged.
			_owner.SetValue(id, val);
		}
		/// <summary>
		/// Clears all of the cssClasses valuess
		/// </summary>
		public void Reset()
		{
            // With no owner there is nothing to clear. The check also avoids doing 24 pointless
            // lookups.
            if (_owner == null)
            {
                return;
            }
			// This loop builds keys "CS0" to "CS23" from NumberOfProps, so it depends on the ID
			// constants being numbered consecutively from 0. Adding a CSS property requires both
			// the next "CSn" key and an increment to NumberOfProps; otherwise the new value is
			// skipped here and in IsEmpty.
			for (int i = 0; i < NumberOfProps; i++)
			{
				// Only keys that hold a value are written. An empty string contains no commas or
				// quotes, so the SetValue check always accepts it.
				if (GetValue("CS" + i).Length > 0)
				{
					SetValue("CS" + i, string.Empty);
				}
			}
		}

        /// <summary>
        /// Returns whether all properties are empty
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEmpty 
        {
            get
            {
                if (_owner == null)
                {
                    return true;
                }
                // The scan stops at the first non-empty value. When every value is empty it checks
                // all 24 keys and then returns true.
                for (int i = 0; i < NumberOfProps; i++)
                {
                    if (GetValue("CS" + i).Length > 0)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Outputs the format used by this object
        /// </summary>
        /// <returns>Default format for this object</returns>
        public override string ToString()
        {
            // An empty object shows as an empty string, for example in a property grid. Any stored
            // class name instead produces the localized "LD_HasData" text.
            if (IsEmpty)
            {
                return string.Empty;
            }
            return SR.GetString("LD_HasData");
        }

		#endregion // Methods
	}
}
