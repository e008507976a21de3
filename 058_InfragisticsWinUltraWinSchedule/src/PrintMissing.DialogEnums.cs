namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Specifies what RecurrenceEditTypeDialog asks about: opening or deleting an occurrence of a series.
	/// </summary>
	public enum RecurrenceEditTypeDialogType
	{
		Open = 0,
		Delete,
	}

	/// <summary>
	/// The answer of RecurrenceEditTypeDialog: the occurrence, the series, or neither.
	/// </summary>
	public enum RecurrenceEditTypeDialogResult
	{
		Cancel = 0,
		Occurrence,
		Series,
	}
}
