using System;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{



	#region DateRange

	/// <summary>
	/// An object that represents an array of days beginning with a start date and ending with an end date.
	/// </summary>
	public class DateRange : SubObjectBase
	{


		#region Private Variables		

		// private variables
		//
		private UltraCalendarInfo				owningCalendarInfo = null;
		/// <summary>
		/// The first and last Day objects and the Days collection are created lazily and set back
		/// to null by Reset, so they must not be read straight from these fields.
		/// </summary>
		private Day								firstDay = null;
		private Day								lastDay = null;
		private DateTime						startDate = DateTime.MinValue;
		private DateTime						endDate = DateTime.MaxValue;
		private DaysCollection					days = null;

		#endregion // Private Variables



		#region Constructor

		internal DateRange( UltraCalendarInfo owningCalendarInfo, DateTime startDate, DateTime endDate )
		{
            this.owningCalendarInfo = owningCalendarInfo ?? throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_7"));

            Reset( startDate, endDate );
		}

		#endregion // Constructor



		#region Public Properties

		/// <summary>
		/// Returns the first <see cref="Day"/> of the range.
		/// </summary>
		public Day FirstDay
		{
			get
			{
				// GetDay is called with true, so the Day may be created on this first access.
				if ( this.firstDay == null )
					this.firstDay = this.owningCalendarInfo.GetDay( this.startDate, true );
				return this.firstDay;
			}
		}

		/// <summary>
		/// Returns the last <see cref="Day"/> of the range.
		/// </summary>
		public Day LastDay
		{
			get
			{
				if ( this.lastDay == null )
					this.lastDay = this.owningCalendarInfo.GetDay( this.endDate, true );
				return this.lastDay;
			}
		}

		/// <summary>
		/// Returns the date at which the range ends.
		/// </summary>
		public DateTime EndDate
		{
			get
			{
				return this.endDate;
			}
		}

		/// <summary>
		/// Returns the date at which the range begins.
		/// </summary>
		public DateTime StartDate
		{
			get
			{
				return this.startDate;
			}
		}

		#endregion // Public Properties
		


		#region Private/Internal Methods

		internal void Reset( DateTime startDate, DateTime endDate )
		{
			// The bounds are ordered whatever order they are passed in, and the time of day is
			// stripped. Passing 5 Jan then 2 Jan gives StartDate 2 Jan and EndDate 5 Jan. Equal
			// dates go through the swap branch, which gives the same result.
			if ( startDate < endDate )
			{
				this.startDate = UltraCalendarInfo.RemoveTime( startDate );
				this.endDate = UltraCalendarInfo.RemoveTime( endDate );
			}
			else
			{
				this.endDate = UltraCalendarInfo.RemoveTime( startDate );
				this.startDate = UltraCalendarInfo.RemoveTime( endDate );
			}

            this.firstDay = null;
            this.lastDay = null;

			this.days = null;
		}

        #endregion // Private/Internal Methods

        #region Utility methods and properties

		/// <summary>
		/// This method returns <see cref="Day"/> objects representing the <see cref="Days"/> spanned by the range.
		/// </summary>
		/// <value>Day objects representing the <see cref="Days"/> spanned by the range.</value>
		public DaysCollection Days
		{
			get
			{
				if ( this.days == null )
				{
					// The collection holds only the dates that IsDateSelectable accepts, so its
					// Count can be less than the number of days from StartDate to EndDate.
					this.days = new DaysCollection( this.CalendarInfo );

					DateTime dateTimeCtr = this.StartDate;
					while ( dateTimeCtr <= this.EndDate )
					{
						if ( this.CalendarInfo.IsDateSelectable( dateTimeCtr ) )
							this.days.Add( this.CalendarInfo.GetDay( dateTimeCtr, true ) );

						// Saw a hang when a really large date range was specified. We need to
						// take max supported date and finish the loop even if that date is reached.
						// 
						DateTime max = System.Globalization.CultureInfo.CurrentCulture.Calendar.MaxSupportedDateTime;

						// This can overflow. Only do it if max.AddDays doesn't exceed dateTimeCtr by a day.
						// 
						if ( max.Subtract( dateTimeCtr ).TotalDays < 1 )
							dateTimeCtr = max;
						else
							dateTimeCtr = dateTimeCtr.AddDays( 1 );
					}

					// The SelectedDays notification is raised only when the collection is rebuilt,
					// not on every read.
					this.NotifyPropChange( PropertyIds.SelectedDays );
				}

				return this.days;
			}
		}

		/// <summary>
		/// Specifies whether the date falls within the start and end times spanned by the <see cref="DateRange"/> object.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		internal bool IsDateInRange( DateTime date )
		{
			DateTime cleanDate = UltraCalendarInfo.RemoveTime( date );

			// Both ends are inclusive and only the date part is compared, so any time on EndDate
			// still counts as in range.
			if ( cleanDate >= this.startDate && cleanDate <= this.endDate )
				return true;
			else
                return false;
        }

        /// <summary>
        /// Returns the <see cref="UltraCalendarInfo"/> object containing the <see cref="Days"/> collection.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Advanced )]
        public UltraCalendarInfo CalendarInfo
        {
            get
            {
                return this.owningCalendarInfo;
            }
        }

        #endregion // Utility methods and properties

        #region Private/Internal Methods

        /// <summary>
        /// Only the Days cache is dropped here. The first and last Day objects stay as they are.
        /// </summary>
        internal void ClearDaysCollection()
        {
            this.days = null;
        }

        #endregion // Private/Internal Methods
	}

	#endregion // DateRange
}
