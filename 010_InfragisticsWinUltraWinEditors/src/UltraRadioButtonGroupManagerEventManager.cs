using System;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinEditors
{
	#region UltraRadioButtonGroupManagerEventManager
	/// <summary>
	/// The object that returns the enabled states of events for the UltraRadioButtonGroupManager control.
	/// </summary>
	public class UltraRadioButtonGroupManagerEventManager : EventManagerBase
	{
		#region Constructor
		/// <summary>
		/// The object that returns the enabled states of events for the UltraRadioButtonGroupManager control.
		/// </summary>
		/// <param name="paletteInfo">The group manager whose events are managed.</param>
		public UltraRadioButtonGroupManagerEventManager(UltraRadioButtonGroupManager paletteInfo)
            : 
			base( 1 )
		{
		}
		#endregion Constructor

		#region InProgress
		/// <summary>
		/// Returns true if the event is currently being fired (Last Event status is InProgress), false if not.  Used to find out if the current code is within the control's event firing call or not.
		/// </summary>
		/// <param name="eventid">Member of <b>UltraRadioButtonGroupManagerEventIds</b> enum determining the event to check the status of.</param>
		/// <returns>True if <i>eventId</i> InProgress.</returns>
		public bool InProgress( UltraRadioButtonGroupManagerEventIds eventid ) { return base.InProgress( (int)eventid ); }
		#endregion InProgress

		#region IsEnabled

		/// <summary>
		/// Returns true if the event is corrently enabled, false if not.
		/// </summary>
		/// <param name="eventid">Value of <b>UltraRadioButtonGroupManagerEventIds</b> Enum determining the event to get the enabled status from.</param>
		/// <returns>True is <i>eventid</i> Event is enabled, false if disabled.</returns>
		public bool IsEnabled( UltraRadioButtonGroupManagerEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );
		}
		#endregion IsEnabled

		#region SetEnabled

		/// <summary>
		/// Sets the enabled value of an event.
		/// </summary>
		/// <param name="eventid">Value of <b>UltraRadioButtonGroupManagerEventIds</b> Enum parameter.</param>
		/// <param name="enabled">Enabled value.</param>
		public void SetEnabled( UltraRadioButtonGroupManagerEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}
		#endregion SetEnabled

		#region IsEnabled by group

		/// <summary>
		/// Returns true if the specified group is enabled, false if the specified group is disabled.
		/// </summary>
		public bool IsEnabled( UltraRadioButtonGroupManagerEventGroups group )
		{
			// Only the AllEvents group is recognised; any other group value reports false rather
			// than throwing.
			switch ( group )
			{
				case UltraRadioButtonGroupManagerEventGroups.AllEvents:
					return base.AllEventsEnabled;
            
			}
			return false;
		}
		#endregion IsEnabled by group

		#region SetEnabled by group

		/// <summary>
		/// Enable/disable a whole group of events.
		/// </summary>
		public void SetEnabled( UltraRadioButtonGroupManagerEventGroups group, bool enabled )
		{
			// Any group other than AllEvents is ignored, so the call leaves every flag as it was.
			switch ( group )
			{
				case UltraRadioButtonGroupManagerEventGroups.AllEvents:
					base.AllEventsEnabled = enabled;
					break;
				default:
					break;
			}
		}
		#endregion SetEnabled by group

		/// <summary>
		/// Each increment must be paired with a decrement once the event handler returns, or
		/// InProgress keeps reporting true for that event.
		/// </summary>
		internal void IncrementInProgress ( UltraRadioButtonGroupManagerEventIds eventid )  { base.IncrementInProgress( (int)eventid ); }
		internal void DecrementInProgress ( UltraRadioButtonGroupManagerEventIds eventid )  { base.DecrementInProgress( (int)eventid ); }
		/// <summary>
		/// An event fires only when it is enabled and not already in progress, so a nested fire is blocked.
		/// </summary>
		internal bool CanFireEvent ( UltraRadioButtonGroupManagerEventIds eventid )  { return IsEnabled( eventid ) && !InProgress( eventid ); }
	}
	#endregion UltraRadioButtonGroupManagerEventManager
}
