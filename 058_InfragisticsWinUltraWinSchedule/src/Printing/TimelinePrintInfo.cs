using System;
using System.Collections.Generic;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Utility structure for storing information related to the printing of a timeline ruler
	/// </summary>
	internal struct TimelinePrintInfo
    {
        #region Member Variables

        /// <summary>
        /// The full date range being printed
        /// </summary>
        public DateTimeRange FullRange;

        /// <summary>
        /// A list of the date ranges being printed on each page
        /// </summary>
        public List<DateTimeRange> PrintRanges;

        /// <summary>
        /// True if PrintRanges has been calculated, false otherwise
        /// </summary>        
        public Boolean PageInfoCalculated;

        /// <summary>
        /// Set internally during printing to keep track of which timeline page is being printed
        /// </summary>
        public Int32 CurrentPageIndex;

        /// <summary>
        /// The current Owner page being printed in the event that owners must be divided between pages
        /// </summary>
        public Int32 CurrentOwnerPage;

        /// <summary>
        /// The total number of Owner pages to be printed in the event that owners must be divided between pages
        /// </summary>
        public Int32 OwnerPageCount;

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Creates a new TimelinePrintInfo struct
        /// </summary>        
        internal TimelinePrintInfo(DateTime rangeStart, DateTime rangeEnd)
        {
            PrintRanges = null;
            FullRange = new DateTimeRange( rangeStart, rangeEnd );
            PageInfoCalculated = false;
            CurrentPageIndex = 0;
            // Owner pages are counted from 1, so GetTopOwnerIndex yields 0 for the first owner
            // page.
            CurrentOwnerPage= 1;
            OwnerPageCount = 1;
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// Gets the DateTimeRange of the timeline being printed for the current page
        /// </summary>
        public DateTimeRange CurrentPrintRange
        {
            get
            {
                // Returns null rather than throwing until PrintRanges has been filled in, so
                // callers must handle a missing range.
                if (PrintRanges == null || PrintRanges.Count == 0)
                    return null;

                // An index outside the calculated page list also yields null instead of an
                // out-of-range exception.
                if (CurrentPageIndex < 0 || CurrentPageIndex >= PrintRanges.Count)
                    return null;

                return PrintRanges[CurrentPageIndex];
            }
        }
        #endregion // Properties

        #region Methods

        /// <summary>
        /// Gets the index of the top owner on the current OwnerPage
        /// </summary>
        /// <param name="maxOwnersInView">The maximum number of owners in view at a time
        /// (typically equals the highest timeline Height multiplier on one page)</param>
        public int GetTopOwnerIndex(int maxOwnersInView)
        {
            // Owner pages are 1-based, so page 1 starts at owner 0. With 3 owners per view, page 2
            // starts at index 3 and page 3 at index 6.
            return ((this.CurrentOwnerPage - 1) * maxOwnersInView);
        }

        #endregion // Methods
    }
}
