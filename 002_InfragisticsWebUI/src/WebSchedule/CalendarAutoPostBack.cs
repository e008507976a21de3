using System;
using System.Web.UI;
using System.ComponentModel;
using System.Security.Permissions;
using Infragistics.WebUI.Design;


namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Determines which changes of the calendar post the page back to the server.
	/// </summary>
	public class CalendarAutoPostBack
	{
		/// <summary>
		/// These keys are stored in the owner calendar's own bag, so they must not clash with keys
		/// the calendar itself uses there.
		/// </summary>
		internal const string MonthChangedID = "MonthID";
		internal const string ValueChangedID = "ValueID";

		WebCalendar owner;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="owner">The parent WebCalendar control.</param>
		public CalendarAutoPostBack( WebCalendar owner )
		{
			// Every property reads the owner's bag, so a null owner is refused at construction
			// rather than failing on first use.
			if ( owner == null )
				throw new ArgumentException( "Null parameter in constructor of CalendarAutoPostBack is not allowed" );

			this.owner = owner;		
		}

		/// <summary>
		/// The settings have no bag of their own and live in the owner's state, so they are saved
		/// and restored together with the calendar.
		/// </summary>
		private StateBag ViewState
		{
			get
			{
				return this.owner.GetBag();
			}
		}

		/// <summary>
		/// When true, suppresses the ValueChanged JavaScript function from being called, and instead posts the page back to the server.
		/// </summary>
		[ NotifyParentProperty(true), DefaultValue(false), 
			 LocalizedDescription("LD_CalendarAutoPostBack_ValueChanged") ]
		public bool ValueChanged
		{
			get
			{
				// A missing or non-boolean entry reads as false, matching the DefaultValue
				// attribute.
				object o = ViewState[ValueChangedID];
				return o is bool ? (bool)o : false;
			}
			set
			{
				ViewState[ValueChangedID] = value;
			}
		}

		/// <summary>
		/// When true, suppresses the VisibleMonthChanged JavaScript function from being called, and instead posts the page back to the server.
		/// </summary>
		[ NotifyParentProperty(true), DefaultValue(false), 
			 LocalizedDescription("LD_CalendarAutoPostBack_VisibleMonthChanged") ]
		public bool VisibleMonthChanged
		{
			get
			{
				object o = ViewState[MonthChangedID];
				return o is bool ? (bool)o : false;
			}
			set
			{
				ViewState[MonthChangedID] = value;
			}
		}

		/// <summary>
		/// Returns a string of keywords that are cause to invoke server-side code causing page postback.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string list = string.Empty;
			if ( this.VisibleMonthChanged )
				list = "VisibleMonthChanged";

			if ( !this.ValueChanged )
				return list;

			if ( list.Length > 0 )
				list += ", ";

			return (list + "ValueChanged");
		}

		/// <summary>
		/// Resets this instance.
		/// </summary>
		public void Reset( )
		{
			// Removing the keys, rather than storing false, drops them from the owner's state so
			// the defaults apply again.
			if ( this.ViewState[ MonthChangedID ] != null )
				this.ViewState.Remove( MonthChangedID );

			if ( this.ViewState[ ValueChangedID ] != null )
				this.ViewState.Remove( ValueChangedID );
		}

		internal bool HasData( )
		{
			return this.VisibleMonthChanged || this.ValueChanged;
		}
	} 
}
