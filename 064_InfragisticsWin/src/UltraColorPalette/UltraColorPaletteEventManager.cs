using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette
{
	#region UltraPaletteInfoEventManager

	/// <summary>
	/// Manages events associated with <see cref="UltraPaletteInfo"/>.
	/// </summary>
	public class UltraPaletteInfoEventManager : EventManagerBase
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public UltraPaletteInfoEventManager(UltraPaletteInfo paletteInfo)
			: base( 2 )
		{
		}

		#endregion // Constructor

		#region EventManagerBase Overrides

		#region InProgress

		/// <summary>
		/// Returns whether any code is exeucting in response to the specified state. This can be used to determine if the action is the result of internal code being called or is the result of external code being executed. For example, the <see cref="UltraPaletteInfoEvents.CustomColorsChanged"/> event reset the InProgress flag while the code is responding to the custom colors collection being changed. If the UltraPaletteInfo.CustomColors.Clear method is called, the InProgress value is set to true until the event has been fired thereby allowing you to check this flag to make sure the event is being fired from that method (if at all).
		/// </summary>
		/// <param name="eventid">The event being process.</param>
		/// <returns>True if code is in the process of executing in response to the specified event.</returns>
		public bool InProgress( PaletteInfoEventIds eventid )
		{
			// InProgress stays true while a matching Increment has had no Decrement, so every
			// Increment must be paired.
			return base.InProgress( (int)eventid ); 
		}
		
		#endregion // InProgress
		
		#region IsEnabled

		/// <summary>
		/// Returns true if an event is currently enabled.
		/// </summary>
		/// <param name="eventid">The event being checked.</param>
		/// <returns>True if the event is enabled.</returns>
		public bool IsEnabled( PaletteInfoEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );	
		}
		
		#endregion // IsEnabled
		
		#region SetEnabled

		/// <summary>
		/// Enabled or disables an event
		/// </summary>
		/// <param name="eventid">The event being enabed or disabled.</param>
		/// <param name="enabled">Specifies if the event should be enabled or disabled.</param>
		public void SetEnabled( PaletteInfoEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		#endregion // SetEnabled

		#endregion // EventManagerBase Overrides
		
		#region Public Methods

		#region IsEnabled(EventGroup group) v. SetEnabled(EventGroup group, bool enabled)

		/// <summary>
		/// Returns true if all the events in the specified group are enabled.
		/// </summary>
		/// <param name="group">The group being checked.</param>
		/// <returns>True if all of the events for the specified group are enabled.</returns>
		public bool IsEnabled(EventGroups group)
		{
			switch (group)
			{
				case EventGroups.AllEvents:
					return base.AllEventsEnabled;
			}

			// Only AllEvents is recognised; any other group reports false and SetEnabled ignores
			// it.
			return false;
		}

		/// <summary>
		/// Enabled or disables all the events in the specified group.
		/// </summary>
		/// <param name="group">The group being enable or disabled.</param>
		/// <param name="enabled">A boolean indicating if the group should be enabled or disabled.</param>
		public void SetEnabled(EventGroups group, bool enabled)
		{
			switch (group)
			{
				case EventGroups.AllEvents:
					base.AllEventsEnabled = enabled;
					break;
			}
		}

		#endregion IsEnabled(EventGroup group) v. SetEnabled(EventGroup group, bool enabled)
	
		#endregion // Public Methods			
		
		#region Internal Methods

		#region IncrementInProgress
		
		internal void IncrementInProgress(PaletteInfoEventIds eventid)
		{
			base.IncrementInProgress( (int)eventid );
		}

		#endregion // IncrementInProgress		

		#region DecrementInProgress
		
		internal void DecrementInProgress(PaletteInfoEventIds eventid)
		{
			base.DecrementInProgress( (int)eventid );
		}

		#endregion // DecrementInProgress		

		#region CanFireEvent

		internal bool CanFireEvent(PaletteInfoEventIds eventid)
		{
			// An event fires only when it is enabled and not already in progress.
			return this.IsEnabled( eventid ) && !this.InProgress( eventid );
		}

		#endregion // CanFireEvent
		
		#endregion // Internal Methods

	}
	
	#endregion // UltraPaletteInfoEventManager

	#region UltraColorPaletteEventManager

	/// <summary>
	/// Manages events associated with <see cref="UltraColorPalette"/>.
	/// </summary>
	public class UltraColorPaletteEventManager : EventManagerBase
	{
		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public UltraColorPaletteEventManager(UltraColorPalette colorPalette)
			: base( 5 )
		{
		}

		#endregion // Constructor

		#region EventManagerBase Overrides

		#region InProgress

		/// <summary>
		/// Returns whether any code is exeucting in response to the specified state. This can be used to determine if the action is the result of internal code being called or is the result of external code being executed. For example, the <see cref="UltraColorPaletteEvents.SelectedColorChanged"/> event reset the InProgress flag while the code is responding to the custom colors collection being changed. If the UltraPaletteInfo.CustomColors.Clear method is called, the InProgress value is set to true until the event has been fired thereby allowing you to check this flag to make sure the event is being fired from that method (if at all).
		/// </summary>
		/// <param name="eventid">The event being process.</param>
		/// <returns>True if code is in the process of executing in response to the specified event.</returns>
		public bool InProgress( ColorPaletteEventIds eventid )
		{
			return base.InProgress( (int)eventid ); 
		}
		
		#endregion // InProgress
		
		#region IsEnabled

		/// <summary>
		/// Returns true if an event is currently enabled.
		/// </summary>
		/// <param name="eventid">The event being checked.</param>
		/// <returns>True if the event is enabled.</returns>
		public bool IsEnabled( ColorPaletteEventIds eventid )
		{
			return base.IsEnabled( (int)eventid );	
		}
		
		#endregion // IsEnabled
		
		#region SetEnabled

		/// <summary>
		/// Enabled or disables an event
		/// </summary>
		/// <param name="eventid">The event being enabed or disabled.</param>
		/// <param name="enabled">Specifies if the event should be enabled or disabled.</param>
		public void SetEnabled( ColorPaletteEventIds eventid, bool enabled )
		{
			base.SetEnabled( (int)eventid, enabled );
		}

		#endregion // SetEnabled

		#endregion // EventManagerBase Overrides
		
		#region Public Methods

		#region IsEnabled(EventGroup group) v. SetEnabled(EventGroup group, bool enabled)

		/// <summary>
		/// Returns true if all the events in the specified group are enabled.
		/// </summary>
		/// <param name="group">The group being checked.</param>
		/// <returns>True if all of the events for the specified group are enabled.</returns>
		public bool IsEnabled(EventGroups group)
		{
			switch (group)
			{
				case EventGroups.AllEvents:
					return base.AllEventsEnabled;
			}

			// Only AllEvents is recognised; any other group reports false and SetEnabled ignores
			// it.
			return false;
		}

		/// <summary>
		/// Enabled or disables all the events in the specified group.
		/// </summary>
		/// <param name="group">The group being enable or disabled.</param>
		/// <param name="enabled">A boolean indicating if the group should be enabled or disabled.</param>
		public void SetEnabled(EventGroups group, bool enabled)
		{
			switch (group)
			{
				case EventGroups.AllEvents:
					base.AllEventsEnabled = enabled;
					break;
			}
		}

		#endregion IsEnabled(EventGroup group) v. SetEnabled(EventGroup group, bool enabled)
	
		#endregion // Public Methods			
		
		#region Internal Methods

		#region IncrementInProgress
		
		internal void IncrementInProgress(ColorPaletteEventIds eventid)
		{
			base.IncrementInProgress( (int)eventid );
		}

		#endregion // IncrementInProgress		

		#region DecrementInProgress
		
		internal void DecrementInProgress(ColorPaletteEventIds eventid)
		{
			base.DecrementInProgress( (int)eventid );
		}

		#endregion // DecrementInProgress		

		#region CanFireEvent

		internal bool CanFireEvent(ColorPaletteEventIds eventid)
		{
			// An event fires only when it is enabled and not already in progress.
			return this.IsEnabled( eventid ) && !this.InProgress( eventid );
		}

		#endregion // CanFireEvent
		
		#endregion // Internal Methods

	}
	
	#endregion // UltraColorPaletteEventManager
}
