#region Using Directives

#endregion // Using Directives

namespace Infragistics.Win.UltraWinSchedule.MonthViewMulti
{
	/// <summary>
	/// Represents a key action mapping
	/// </summary>
	public class KeyActionMapping : KeyActionMappingBase
	{
		/// <summary>
		/// Initializes a new <see cref="KeyActionMapping"/> instance with the specified parameters.
		/// </summary>
		/// <param name="keyCode">The key associated with the action mapping.</param>
		/// <param name="actionCode">The <see cref="MonthViewMultiAction"/> to be performed when the key is pressed.</param>
		/// <param name="stateDisallowed">The state in which the key action shouldn't be performed.</param>
		/// <param name="stateRequired">The state required for the key action to be performed.</param>
		/// <param name="specialKeysDisallowed">Special keys that must not be pressed for the action to be performed.</param>
		/// <param name="specialKeysRequired">Special keys that must be pressed for the action to be performed.</param>
		public KeyActionMapping( System.Windows.Forms.Keys keyCode,
								 MonthViewMultiAction actionCode,
							     MonthViewMultiState stateDisallowed,
								 MonthViewMultiState stateRequired,
								 SpecialKeys specialKeysDisallowed,
								 SpecialKeys specialKeysRequired ) : base ( keyCode,
																			actionCode,
																			( long ) stateDisallowed,
																			( long ) stateRequired,
																			specialKeysDisallowed,
																			specialKeysRequired )
		{
		}

		/// <summary>
		/// Returns or sets the <see cref="MonthViewMultiAction"/> to be performed when the key is pressed.
		/// </summary>
		public new MonthViewMultiAction ActionCode
		{
			get
			{
				// The base stores the action as a System.Enum, so this cast throws if a value of
				// another enum type was assigned through the base property.
				return (MonthViewMultiAction)base.ActionCode;
			}

			set
			{
				base.ActionCode = (System.Enum)value;
			}
		}

		/// <summary>
		/// Returns or sets the state in which the key action shouldn't be performed.
		/// </summary>
		public new MonthViewMultiState StateDisallowed
		{
			get
			{
				// States travel through the base as long bit masks; the cast back keeps every flag
				// bit, including combined values such as ActiveDay | VisibleMonths.
				return ( MonthViewMultiState )base.StateDisallowed;
			}

			set
			{
				// Widened to long so the base can test required and disallowed bits without
				// knowing this enum type.
				base.StateDisallowed = ( long ) value;
			}
		}

		/// <summary>
		/// Returns or sets the state required for the key action to be performed.
		/// </summary>
		public new MonthViewMultiState StateRequired
		{
			get
			{
				return ( MonthViewMultiState )base.StateRequired;
			}

			set
			{
				// A mapping fires only when all these bits are set in the current state, so adding
				// a flag here narrows when the key works.
				base.StateRequired = ( long ) value;
			}
		}
	}
}
