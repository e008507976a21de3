using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	/// <summary>
	/// Mapping which holds the key with togehter with its action code and states required and disallowed.
	/// </summary>
	public class KeyActionMapping : KeyActionMappingBase
	{
		/// <summary>
		/// Initializes a new <see cref="KeyActionMapping"/> instance with the specified parameters.
		/// </summary>
		/// <param name="keyCode">Code of the pressed key.</param>
		/// <param name="actionCode">Action associated with the pressed key.</param>
		/// <param name="stateDisallowed">Disallowed control state.</param>
		/// <param name="stateRequired">Required control state.</param>
		/// <param name="specialKeysDisallowed">Collection of special keys which must not be pressed.</param>
		/// <param name="specialKeysRequired">Collection of special keys which must be pressed.</param>
		public KeyActionMapping(Keys keyCode, UltraWeekViewAction actionCode, UltraWeekViewState stateDisallowed, UltraWeekViewState stateRequired, SpecialKeys specialKeysDisallowed, SpecialKeys specialKeysRequired) :
			base(keyCode, actionCode, (long)stateDisallowed, (long)stateRequired, specialKeysDisallowed, specialKeysRequired)
		{
		}

		#region ActionCode_Property

		/// <summary>
		/// Gets or sets action associated with the pressed key.
		/// </summary>
		/// <exception cref="ArgumentException">The value assigned is not one of the <see cref="UltraWeekViewAction"/> values.</exception>
		[DesignOnly(true)]
		public new UltraWeekViewAction ActionCode
		{
			// The base keeps the action as a general code, so reading it back casts to the week
			// view action enum.
			get { return (UltraWeekViewAction)(base.ActionCode); }
			set
			{
				// Reject values outside UltraWeekViewAction, such as an arbitrary cast integer or
				// a combination, before they reach the base class. A mapping whose action the week
				// view cannot perform would otherwise be stored.
				if (false == Enum.IsDefined(typeof(UltraWeekViewAction), value))
					throw new ArgumentException(SR.GetString("LE_ArgumentException_109"));

				base.ActionCode = value;
			}
		}

		#endregion //ActionCode_Property

		#region StateDisallowed_Property

		/// <summary>
		/// Gets or sets disallowed control state.
		/// </summary>
		[DesignOnly(true)]
		public new UltraWeekViewState StateDisallowed
		{
			get { return (UltraWeekViewState)(base.StateDisallowed); }
			// The base stores states as long flag masks, so the week view state flags are widened
			// on the way in. The getter casts them back.
			set { base.StateDisallowed = (long)value; }
		}

		#endregion //StateDisallowed_Property

		#region StateRequired_Property

		/// <summary>
		/// Gets or sets required control state.
		/// </summary>
		[DesignOnly(true)]
		public new UltraWeekViewState StateRequired
		{
			get { return (UltraWeekViewState)(base.StateRequired); }
			set { base.StateRequired = (long)value; }
		}

		#endregion //StateRequired_Property
	}
}
