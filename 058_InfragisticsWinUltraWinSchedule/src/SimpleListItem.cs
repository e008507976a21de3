namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// List item that pairs a display string with a data value
	/// </summary>
	internal class SimpleListItem
	{
		#region Member Variables
		private object dataValue;
		private string displayString = string.Empty;
		#endregion // Member Variables

		#region Constructor
		internal SimpleListItem(string displayString, object dataValue)
		{
			this.displayString = displayString;
			// Either value may be null; nothing here checks them.
			this.dataValue = dataValue;
		}

		#endregion // Constructor

		#region Properties

		internal string DisplayString
		{
			get { return this.displayString; }
		}

		internal object DataValue
		{
			get { return this.dataValue; }
		}

		#endregion // Properties

		#region Overrides

		/// <summary>
		/// Returns the text to be displayed
		/// </summary>
		public override string ToString()
		{
			// List controls that show ToString use this display string.
			return this.DisplayString;
		}

		#endregion
	}
}
