using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Win.CalcEngine;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Represents a collection of Summary.
	/// </summary>
	internal class RefSummaryValueCollection : IUltraCalcReferenceCollection, System.Collections.IEnumerable
	{
		#region Member vars

		private SummarySettings summarySettings;

		// the reference builder for the scope for this calc reference - this can be null
		private RefParser scopeRP;

        // the reference that we were asked to enumerate;
        // used as an extra enumeration filter when summary
        // calc is deferred so we can return only those summaries
        // which are actually depended on by the specified reference
        private UltraGridRefBase referenceBeingEnumerated;

		#endregion // Member vars

		#region Constructors

        /// <summary>
        /// Create a RefSummaryValueCollection to enumerate the rows specified by the given scoping information
        /// </summary>
        /// <param name="referenceBeingEnumerated">Reference that we were asked to enumerate (may be of summary type or another type)</param>
        /// <param name="summarySettings">the info on this summaries object.</param>
        /// <param name="scopeRP">refparser for the scope from which the rows originated</param>
		public RefSummaryValueCollection( UltraGridRefBase referenceBeingEnumerated, SummarySettings summarySettings, RefParser scopeRP)
		{
			// Only the settings are required; the reference and scope parser may be null.
			if (null == summarySettings)
				throw new System.ArgumentNullException("summarySettings");

			this.summarySettings = summarySettings;
            this.referenceBeingEnumerated = referenceBeingEnumerated;
			this.scopeRP = scopeRP;
		}
		#endregion // Constructors

		#region IEnumerable interface
		public System.Collections.IEnumerator GetEnumerator() 
		{
			// Each call returns a fresh enumerator with its own row iterator and position, so
			// separate enumerations do not interfere.
			return new RefSummaryValueCollectionEnumerator( this );
		}
		#endregion // IEnumerable interface

		#region RefSummaryValueCollectionEnumerator

		private class RefSummaryValueCollectionEnumerator : System.Collections.IEnumerator
		{
			RefSummaryValueCollection collection;
            // the iterator for the rows for which we need to return a summary ref
			private RefRowIterator rowIterator = null;

			#region Constructor

            // cached data
            private bool isCalcDeferredSummary = false;
            private List<SummaryValue> summaryValues = null;

            private int index = -1;

            internal RefSummaryValueCollectionEnumerator( RefSummaryValueCollection collection )
			{
                this.collection = collection;

                UltraGridLayout layout = collection.summarySettings.Layout;
                UltraGridRefBase referenceBeingEnumerated = collection.referenceBeingEnumerated;
                this.rowIterator = RefRowIterator.CreateRowIterator(layout, collection.scopeRP, referenceBeingEnumerated);

                // The deferred path needs a reference to filter against, so a null reference
                // always falls back to row iteration even when the iterator reports deferred
                // summary calculation.
                this.isCalcDeferredSummary = (collection.referenceBeingEnumerated != null) ? rowIterator.IsCalcDeferredSummary : false;
                if (isCalcDeferredSummary)
                {
                    // The list is built once, from the rows on screen when enumeration starts.
                    summaryValues = GetAllMatchingSummaryValues(layout.Grid, referenceBeingEnumerated);
                }
			}

            internal static List<SummaryValue> GetAllMatchingSummaryValues(UltraGridBase grid, UltraGridRefBase referenceBeingEnumerated)
            {
                // get the unique set of RowsCollections
                HashSet<RowsCollection> rowsCollections = new HashSet<RowsCollection>();

                foreach (RowScrollRegion rsr in grid.DisplayLayout.RowScrollRegions)
                {
                    // for each row scroll region, get the visible rows coll, and then the actual rows collection
                    // from each visible row (in case there is a group by for the particular scroll region)
                    foreach (VisibleRow vr in rsr.VisibleRows)
                    {
                        // A row's parent collection is used rather than the band's root rows so
                        // that group-by islands in each scroll region contribute their own
                        // summaries.
                        rowsCollections.Add(vr.Row.ParentCollection);
                    }
                }

                // for each unique rows collection, and for each summary on the rows collection,
                // we need to check and see if the reference we were asked to enumerate contains
                // the summary's reference.  If so, add it to our list of summaries.
                List<SummaryValue> unfilteredSummaries = new List<SummaryValue>();
                foreach (RowsCollection rowsCollection in rowsCollections)
                {
                    foreach (SummaryValue summaryValue in rowsCollection.SummaryValues)
                    {
                        // Summaries without a calc reference cannot be depended on and are
                        // skipped.
                        if (summaryValue.CalcReference != null && referenceBeingEnumerated.ContainsReference(summaryValue.CalcReference))
                        {
                            // The same summary can be reached through more than one rows
                            // collection, so it is added only once; the check is a linear scan, so
                            // cost grows with the square of the match count.
                            if (!unfilteredSummaries.Contains(summaryValue))
                            {
                                unfilteredSummaries.Add(summaryValue);
                            }
                        }
                    }
                }

                return unfilteredSummaries;
            }

            #endregion // Constructor

            #region IEnumerator implementation

            public object Current 
			{ 
				get 
				{
                    // Valid only after MoveNext has returned true; before that the index is -1 and
                    // the list lookup throws.
                    if (this.isCalcDeferredSummary)
                        return this.summaryValues[index].CalcReference;
                    else
                        return RefUtils.GetSummaryValueReference(rowIterator.CurrentRowsCollection, this.collection.summarySettings);
				}
			} 

			public bool MoveNext() 
			{
                if (this.isCalcDeferredSummary)
                {
                    // Index -1 means enumeration has not started; an empty list ends it at once
                    // without moving the index past the list.
                    if (this.index == -1)
                    {
                        if (this.summaryValues.Count > 0)
                        {
                            this.index = 0;
                            return true;
                        }
                        return false;
                    }

                    this.index = this.index + 1;
                    // Once past the end the index keeps growing on further calls, so MoveNext
                    // keeps returning false until Reset.
                    return this.summaryValues.Count > this.index;
                }
                else
				    return this.rowIterator.MoveNext();
			}

			public void Reset() 
			{
                if (this.isCalcDeferredSummary)
                {
                    // Only the position is cleared; the summary list gathered in the constructor
                    // is reused, so summaries shown after construction are not picked up.
                    this.index = -1;
                }
                else
				    this.rowIterator.Reset();
			}
            #endregion // IEnumerator implementation
        }
		#endregion // RefSummaryValueCollectionEnumerator
	}
}
