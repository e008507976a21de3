/*
 * Holds one appointment being printed in memo style, along with the text of each field row and the
 * heights and label column width that layout code computes for them. Every value besides the
 * appointment is a plain get/set store with no validation or derivation. Callers fill in the
 * strings and heights and read them back later; an unset int reads as 0 and an unset string as
 * null.
 */
namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// MemoItem class - encapsulates each Appointment item and knows its height.
	/// </summary>
	internal class MemoItem
	{
		#region Private Members

		private PrintManager printManager;
		private Appointment appointment;
		/// <summary>
		/// Display text for each row. Each has a matching height field below, except that
		/// titleHeight has no text field in this class.
		/// </summary>
		private string ownerName;
		private string subject;
		private string location;
		private string start;
		private string end;
		private string recurrence;
		private string recurrencePattern;
		private string description;
		private int titleHeight;
		private int subjectHeight;
		private int locationHeight;
		private int startHeight;
		private int endHeight;
		private int recurrenceHeight;
		private int recurrencePatternHeight;
		private int descriptionHeight;
		/// <summary>
		/// A single width stored for the item's label column.
		/// </summary>
		private int labelColumnWidth;
		/// <summary>
		/// Stored as assigned; nothing here sums the individual row heights into it, so the caller
		/// must keep the two in step.
		/// </summary>
		private int totalHeight;
		#endregion // Private Members

		#region Constructor
		/// <summary>
		/// Only stores the appointment and print manager references, with no null check.
		/// </summary>
		internal MemoItem(Appointment appointment, PrintManager printManager)
		{
			this.appointment = appointment;
			this.printManager = printManager;
		}

		#endregion //Constructor

		#region Internal properties

		internal Appointment Appointment
		{
			get { return this.appointment; }
		}

		internal string Description
		{
			get { return this.description; }
			set { this.description = value; }
		}

		internal string OwnerName
		{
			get { return this.ownerName; }
			set { this.ownerName = value; }
		}

		internal string Subject
		{
			get { return this.subject; }
			set { this.subject = value; }
		}

		internal string Location
		{
			get { return this.location; }
			set { this.location = value; }
		}

		internal string Start
		{
			get { return this.start; }
			set { this.start = value; }
		}

		internal string End
		{
			get { return this.end; }
			set { this.end = value; }
		}

		internal string Recurrence
		{
			get { return this.recurrence; }
			set { recurrence = value; }
		}

		internal string RecurrencePattern
		{
			get { return this.recurrencePattern; }
			set { this.recurrencePattern = value; }
		}

		internal int TitleHeight
		{
			get { return this.titleHeight; }
			set { this.titleHeight = value; }
		}

		internal int SubjectHeight
		{
			get { return this.subjectHeight; }
			set { this.subjectHeight = value; }
		}

		internal int LocationHeight
		{
			get { return this.locationHeight; }
			set { this.locationHeight = value; }
		}

		internal int StartHeight
		{
			get { return this.startHeight; }
			set { this.startHeight = value; }
		}

		internal int EndHeight
		{
			get { return this.endHeight; }
			set { this.endHeight = value; }
		}

		internal int RecurrenceHeight
		{
			get { return this.recurrenceHeight; }
			set { this.recurrenceHeight = value; }
		}

		internal int RecurrencePatternHeight
		{
			get { return this.recurrencePatternHeight; }
			set { this.recurrencePatternHeight = value; }
		}

		internal int DescriptionHeight
		{
			get { return this.descriptionHeight; }
			set { this.descriptionHeight = value; }
		}

		internal int LabelColumnWidth
		{
			get { return this.labelColumnWidth; }
			set { this.labelColumnWidth = value; }
		}

		internal int TotalHeight
		{
			get { return this.totalHeight; }
			set { this.totalHeight = value; }
		}

		#endregion //Internal properties
	}
}
