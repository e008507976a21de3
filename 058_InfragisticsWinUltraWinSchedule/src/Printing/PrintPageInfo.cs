/*
 * Holds the position of a print job from one page to the next. It keeps the dates and appointments
 * being printed with their indexes, the description text left over, the owner indexes for the
 * current page, the last memo field printed, and which physical page of a logical page is current.
 * The page counter starts at 1 and cycles through 1 to pagesPerLogicalPage as IncrementLogicalPage
 * is called. Clone and InitializeFrom copy every field, so a snapshot of the position can be taken
 * and restored.
 */
#region Using directives

using System;

#endregion

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	
	#region PrintPageInfo class implementation

	internal class PrintPageInfo : ICloneable
	{
		private System.DateTime[ ]	datesToPrint;
		private int					dateIndex;
		private Appointment[ ]		appointments;
		private int					appointmentIndex;
		private string				appointmentDescriptionRemaining;
		private bool				hasMorePagesToPrint;
		private int					currentPageInLogicalPage;
		private int					pagesPerLogicalPage;
		private System.DateTime		currentPageStartDate;
		private System.DateTime		currentPageEndDate;
		private int					pageInProgress;
		private int					currentOwnerIndex;
		private int					currentPageFirstOwnerIndex;
		private int					currentPageLastOwnerIndex;
		/// <summary>
		/// Starts at Description before any memo field has been printed.
		/// </summary>
		private MemoField			lastPrintedMemoField = MemoField.Description;

		/// <summary>
		/// The page counter starts at 1, the first physical page of the first logical page.
		/// </summary>
		internal PrintPageInfo( int pagesPerLogicalPage )
		{
			this.currentPageInLogicalPage = 1;
			this.pagesPerLogicalPage = pagesPerLogicalPage;
		}

		internal System.DateTime[ ] DatesToPrint
		{
			get
			{
				return this.datesToPrint;
			}
			set
			{
				this.datesToPrint = value;
			}
		}

		internal int DateIndex
		{
			get
			{
				return this.dateIndex;
			}
			set
			{
				this.dateIndex = value;
			}
		}

		internal Appointment[ ] Appointments
		{
			get
			{
				return this.appointments;
			}
			set
			{
				this.appointments = value;
			}
		}

		internal int AppointmentIndex
		{
			get
			{
				return this.appointmentIndex;
			}
			set
			{
				this.appointmentIndex = value;
			}
		}

		internal string AppointmentDescriptionRemaining
		{
			get
			{
				return this.appointmentDescriptionRemaining;
			}
			set
			{
				this.appointmentDescriptionRemaining = value;
			}
		}

		internal bool HasMorePagesToPrint
		{
			get
			{
				return this.hasMorePagesToPrint;
			}
			set
			{
				this.hasMorePagesToPrint = value;
			}
		}

		internal int CurrentPageInLogicalPage
		{
			get
			{
				return this.currentPageInLogicalPage;
			}
		}

		internal int PagesPerLogicalPage
		{
			get
			{
				return this.pagesPerLogicalPage;
			}
		}

		/// <summary>
		/// True on the final physical page of a logical page, for example page 2 of 2.
		/// </summary>
		internal bool IsLastPageInLogicalPage
		{
			get
			{
				return this.pagesPerLogicalPage == this.currentPageInLogicalPage;
			}
		}

		internal System.DateTime CurrentPageStartDate
		{
			get
			{
				return this.currentPageStartDate;
			}
			set
			{
				this.currentPageStartDate = value;
			}
		}

		internal System.DateTime CurrentPageEndDate
		{
			get
			{
				return this.currentPageEndDate;
			}
			set
			{
				this.currentPageEndDate = value;
			}
		}

		internal int PageInProgress
		{
			get
			{
				return this.pageInProgress;
			}
		}

		internal int CurrentOwnerIndex
		{
			get
			{
				return this.currentOwnerIndex;
			}
			set
			{
				this.currentOwnerIndex = value;
			}
		}

		internal int CurrentPageFirstOwnerIndex
		{
			get
			{
				return this.currentPageFirstOwnerIndex;
			}
			set
			{
				this.currentPageFirstOwnerIndex = value;
			}
		}

		internal int CurrentPageLastOwnerIndex
		{
			get
			{
				return this.currentPageLastOwnerIndex;
			}
			set
			{
				this.currentPageLastOwnerIndex = value;
			}
		}

		internal MemoField LastPrintedMemoField
		{
			get
			{
				return this.lastPrintedMemoField;
			}
			set
			{
				this.lastPrintedMemoField = value;
			}
		}

		/// <summary>
		/// Copies every field, pagesPerLogicalPage included. The two arrays are copied by
		/// reference, so both instances share the same array contents.
		/// </summary>
		internal void InitializeFrom( PrintPageInfo source )
		{
			this.datesToPrint						= source.datesToPrint;
			this.dateIndex							= source.dateIndex;
			this.appointments						= source.appointments;
			this.appointmentIndex					= source.appointmentIndex;
			this.appointmentDescriptionRemaining	= source.appointmentDescriptionRemaining;
			this.hasMorePagesToPrint				= source.hasMorePagesToPrint;
			this.currentPageInLogicalPage			= source.currentPageInLogicalPage;
			this.pagesPerLogicalPage				= source.pagesPerLogicalPage ;
			this.currentPageEndDate					= source.currentPageEndDate ;
			this.currentPageStartDate				= source.currentPageStartDate ;
			this.pageInProgress						= source.pageInProgress ;
			this.currentOwnerIndex					= source.currentOwnerIndex ;
			this.currentPageFirstOwnerIndex			= source.currentPageFirstOwnerIndex ;
			this.currentPageLastOwnerIndex			= source.currentPageLastOwnerIndex ;
			this.lastPrintedMemoField				= source.lastPrintedMemoField ;
		}

		/// <summary>
		/// Moves forward at least one position, then skips dates earlier than nextEarliestDate.
		/// DatesToPrint must be set. Example: dates on days 1, 2, 3 and 5, index 0, target day 4.
		/// The index goes to 1, 2 and 3, and stops at the day-5 date (index 3). If every later date
		/// is earlier than the target, the index ends equal to DatesToPrint.Length.
		/// </summary>
		internal void MoveIndexTo( System.DateTime nextEarliestDate )
		{
			int dateArraylength = this.DatesToPrint.Length;
			int newDateIndex = this.DateIndex + 1;
			// Stop at the last date so the index never runs past the array.
			while ( newDateIndex < dateArraylength && this.DatesToPrint[ newDateIndex ] < nextEarliestDate )
			{
				newDateIndex++;
			}
			this.DateIndex = newDateIndex;
		}

		/// <summary>
		/// Cycles the counter, for example 1, 2, 3, 1 when there are three pages per logical page.
		/// </summary>
		internal void IncrementLogicalPage( )
		{
			if ( this.currentPageInLogicalPage == this.pagesPerLogicalPage )
				this.currentPageInLogicalPage = 1;
			else
				this.currentPageInLogicalPage++;
		}

		/// <summary>
		/// Saves the current page number so that PageInProgress still returns it after later
		/// increments.
		/// </summary>
		internal void StorePageInProgress( )
		{
			this.pageInProgress = this.currentPageInLogicalPage;
		}

		#region ICloneable Members

		/// <summary>
		/// Creates an instance with the same pagesPerLogicalPage, then InitializeFrom copies the
		/// rest of the state.
		/// </summary>
		public object Clone()
		{
			PrintPageInfo clone = new PrintPageInfo( pagesPerLogicalPage );
			clone.InitializeFrom( this );
			return clone;
		}

		#endregion
	}

	#endregion PrintPageInfo class implementation
}
