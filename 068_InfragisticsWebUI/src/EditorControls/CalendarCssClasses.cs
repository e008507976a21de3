using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework.JSON;
using Infragistics.Web.UI.Framework.Persistence;
using System.ComponentModel.Design;
using Infragistics.Web.UI.Framework.Collections;
using System;
using Infragistics.Web.UI.Framework.Design;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// WebMonthCalendarCssClasses class defines the various CSS classes that can be applied to the WebMonthCalendar UI elements.
	/// </summary>
	public class CalendarCssClasses
	{
		#region constants

		/// <summary>
		/// The keys must stay "CS" followed by 0 to 23 with no gaps. Reset and IsEmpty rebuild them
		/// as "CS" + i rather than using these constants.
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
		/// Must be one more than the highest "CS" key. Adding a class without raising it leaves
		/// that class out of Reset and IsEmpty.
		/// </summary>
		private const int NumberOfProps = 24;

		#endregion

		#region Private data members

		/// <summary>
		/// May be null. Reads then return the empty string and writes are dropped without an error.
		/// </summary>
		private Infragistics.Web.UI.Framework.RunBot _owner = null;

		#endregion

		#region Constructor

		/// <summary>
		/// The constructor.
		/// </summary>
		internal CalendarCssClasses( Infragistics.Web.UI.Framework.RunBot owner )
		{
			_owner = owner;
		}

		#endregion

		#region Public properties



		
		/// <summary>
		/// Gets/sets the CSS class that is applied to the WebMonthCalendar header.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_HeaderCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HeaderCssClass
		{
			get
			{
				// Never returns null while the owner is null. With an owner, the empty string is
				// passed as the fallback for a key that was never set.
				return this.GetValue(HeaderCssClassID);
			}
			set
			{
				// Values containing a comma, double quote or single quote throw
				// NotSupportedException here rather than being stored.
				this.SetValue(HeaderCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// Gets/sets the CSS class that is applied to the WebMonthCalendar footer.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_FooterCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string FooterCssClass
		{
			get
			{
				return this.GetValue(FooterCssClassID);
			}
			set
			{
				this.SetValue(FooterCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// Gets/sets the CSS class that is applied to the WebMonthCalendar footer when mouse hover.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_HoverFooterCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HoverFooterCssClass
		{
			get
			{
				return this.GetValue(HoverFooterCssClassID);
			}
			set
			{
				this.SetValue(HoverFooterCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// Gets/sets the CSS class that is applied to the WebMonthCalendar footer when mouse pressed.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_PressedFooterCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string PressedFooterCssClass
		{
			get
			{
				return this.GetValue(PressedFooterCssClassID);
			}
			set
			{
				this.SetValue(PressedFooterCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// Gets/sets the CSS class that is applied to the WebMonthCalendar day of the week item.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_DayOfTheWeekCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DayOfTheWeekCssClass
		{
			get
			{
				return this.GetValue(DayOfTheWeekCssClassID);
			}
			set
			{
				this.SetValue(DayOfTheWeekCssClassID, value);
			}
		}

		
		/// <summary>
		/// Gets/sets the CSS class that is applied for days.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_DayCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DayCssClass
		{
			get
			{
				return this.GetValue(DayCssClassID);
			}
			set
			{
				this.SetValue(DayCssClassID, value);
			}
		}


		
		/// <summary>
		/// Gets/sets the CSS class that is applied to the WebMonthCalendar days when mouse hover.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_HoverDayCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HoverDayCssClass
		{
			get
			{
				return this.GetValue(HoverDayCssClassID);
			}
			set
			{
				this.SetValue(HoverDayCssClassID, value);
			}
		}
		
		
		/// <summary>
		/// Css class for the day in a WeekEnd.
		/// </summary>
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
		/// Css class for a day that does not belong to the current visible month.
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
		
		
		/// <summary>
		/// Css class for the date which represents current day.
		/// </summary>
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
		
		
		/// <summary>
		/// Css class for a day is selected.<p></p>
		/// <seealso cref="FocusDayCssClass"></seealso>, <seealso cref="HoverDayCssClass"></seealso>, <seealso cref="DayCssClass"></seealso>
		/// </summary>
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
		
		
		/// <summary>
		/// Css class for a day has focus.<p></p>
		/// <seealso cref="SelectedDayCssClass"></seealso>, <seealso cref="HoverDayCssClass"></seealso>, <seealso cref="DayCssClass"></seealso>
		/// </summary>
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
				SetValue(FocusDayCssClassID, value);
			}
		}
		
		
		/// <summary>
		/// Css class for a day is disabled.
		/// </summary>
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
		/// A csss class for the week which belong to WeekNumber corresponding to WeekOfYear.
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

		/// <summary>
		/// CSS class of a NextPrevButton.
		/// </summary>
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
		
		
		/// <summary>
		/// Css class for a NextPrevButton when mouse hover the object.
		/// </summary>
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
		
		
		/// <summary>
		/// CSS class for a NextPrevButton when mouse pressed the object.
		/// </summary>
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
		
		
		/// <summary>
		/// CSS class for the month and year caption.
		/// </summary>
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

		
		/// <summary>
		/// CSS class for the month and year caption when it's hovered.
		/// </summary>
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
		
		
		/// <summary>
		/// CSS class for the month and year caption when it's pressed.
		/// </summary>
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
		/// The css class of the WebMonthCalendar drop down lists.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_DropDownListCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string DropDownListCssClass
		{
			get
			{
				return this.GetValue(DropDownListCssClassID);
			}
			set
			{
				this.SetValue(DropDownListCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// The css class of the list items in the WebMonthCalendar drop down lists.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_ListItemCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string ListItemCssClass
		{
			get
			{
				return this.GetValue(ListItemCssClassID);
			}
			set
			{
				this.SetValue(ListItemCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// The css class of list items in the WebMonthCalendar drop down lists when it's hovered.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_HoverListItemCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string HoverListItemCssClass
		{
			get
			{
				return this.GetValue(HoverListItemCssClassID);
			}
			set
			{
				this.SetValue(HoverListItemCssClassID, value);
			}
		}
		


		
		/// <summary>
		/// The css class of list items in the WebMonthCalendar drop down lists when it's selected.
		/// </summary>
		[LocalizedDescription("LD_CalendarCssClasses_SelectedListItemCssClass")]
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string SelectedListItemCssClass
		{
			get
			{
				return this.GetValue(SelectedListItemCssClassID);
			}
			set
			{
				this.SetValue(SelectedListItemCssClassID, value);
			}
		}


		#endregion

		#region Internal methods

		internal string GetValue( string id )
		{
			// string.Empty is passed as the fallback, so a key that was never set reads the same
			// as one cleared by Reset.
			if( _owner != null )
				return _owner.GetValue( id, string.Empty );
			// With no owner every class reads as empty, which is what makes IsEmpty true in that
			// case.
			return string.Empty;
		}

		internal void SetValue( string id, string val )
		{
			// The owner check comes before validation, so without an owner even a value containing
			// a comma or quote is accepted silently.
			if( _owner == null )
				return;
			// A comma or either quote character is rejected. A null value skips this check and
			// goes straight to the owner.
			if( val != null && ( val.IndexOf( ',' ) >= 0 || val.IndexOf( '"' ) >= 0 || val.IndexOf( '\'' ) >= 0 ) )
			{
				// The message comes from the localized resources, so its text depends on the
				// current culture.
				string resMsg = SR.GetString( "LS_CalendarCssClasses_CssValueException" );
				throw new NotSupportedException( resMsg );
			}
			// The value is stored without trimming and without checking for spaces, so "a b" is
			// kept as it is.
			_owner.SetValue( id, val );
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Resets the state of this object.
		/// </summary>
		public void Reset()
		{
			if( _owner == null )
				return;
			// Only keys that hold a value are written. The empty string passes the character check
			// in SetValue, so Reset never throws.
			for( int i = 0; i < NumberOfProps; i++ )
			{
				// The key is built from the loop index, so i from 0 to 23 gives "CS0" through
				// "CS23".
				if( this.GetValue( "CS" + i ).Length > 0 )
					this.SetValue( "CS" + i, string.Empty );
			}
		}

		#endregion

		#region Public properties overriden
		
		/// <summary>
		/// Gets the flag indicating whether none of the CSS classes has been set.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsEmpty
		{
			get
			{
				// A detached instance counts as empty, matching GetValue returning the empty
				// string for every key.
				if( _owner == null )
					return true;
				// Stops at the first non-empty class. In the worst case, when nothing is set, all
				// 24 keys are read.
				for( int i = 0; i < NumberOfProps; i++ )
				{
					if( this.GetValue( "CS" + i ).Length > 0 )
						return false;
				}
				return true;
			}
		} //IsEmpty
		
		#endregion

		#region Overriden Methods

		/// <summary>
		/// An override of the <see cref="ToString"/> method
		/// </summary>
		public override string ToString()
		{
			// The designer shows no text when nothing is set, and a localized marker string once
			// any class has a value.
			if( this.IsEmpty == true )
				return string.Empty;

			return SR.GetString( "LD_HasData" );
		} //ToString

		#endregion
	}
}
