using System;

namespace Infragistics.Shared
{
	/// <summary>
	/// Keeps, for each event of a control, whether it is enabled and how many times it is in progress.
	/// The derived managers name the events and their groups.
	/// </summary>
	public abstract class EventManagerBase
	{
		#region Member Variables

		private bool[] disabled;
		private int[] inProgress;
		private bool allEventsEnabled = true;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Creates a manager for <paramref name="eventCount"/> events, all enabled.
		/// </summary>
		protected EventManagerBase( int eventCount )
		{
			this.disabled = new bool[eventCount];
			this.inProgress = new int[eventCount];
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// False disables every event, whatever its own setting.
		/// </summary>
		public bool AllEventsEnabled
		{
			get { return this.allEventsEnabled; }
			set { this.allEventsEnabled = value; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// True when the event <paramref name="eventIndex"/> and all events are enabled.
		/// </summary>
		protected bool IsEnabled( int eventIndex )
		{
			return this.allEventsEnabled && !this.disabled[eventIndex];
		}

		/// <summary>
		/// True when all events of the group <paramref name="eventIndexes"/> are enabled.
		/// </summary>
		protected bool IsEnabled( int[] eventIndexes )
		{
			foreach ( int eventIndex in eventIndexes )
			{
				if ( !this.IsEnabled( eventIndex ) )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Enables or disables the event <paramref name="eventIndex"/>.
		/// </summary>
		protected void SetEnabled( int eventIndex, bool enabled )
		{
			this.disabled[eventIndex] = !enabled;
		}

		/// <summary>
		/// Enables or disables all events of the group <paramref name="eventIndexes"/>.
		/// </summary>
		protected void SetEnabled( int[] eventIndexes, bool enabled )
		{
			foreach ( int eventIndex in eventIndexes )
				this.SetEnabled( eventIndex, enabled );
		}

		/// <summary>
		/// True while the event <paramref name="eventIndex"/> is being raised.
		/// </summary>
		protected bool InProgress( int eventIndex )
		{
			return this.inProgress[eventIndex] > 0;
		}

		/// <summary>
		/// Marks the start of raising the event <paramref name="eventIndex"/>.
		/// </summary>
		protected void IncrementInProgress( int eventIndex )
		{
			this.inProgress[eventIndex]++;
		}

		/// <summary>
		/// Marks the end of raising the event <paramref name="eventIndex"/>.
		/// </summary>
		protected void DecrementInProgress( int eventIndex )
		{
			if ( this.inProgress[eventIndex] > 0 )
				this.inProgress[eventIndex]--;
		}

		#endregion // Methods
	}
}
