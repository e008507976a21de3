/*
 * Keeps one lazily created ColumnMetrics per DateTimeInterval for a timeline control. Reading the
 * indexer creates the entry if it is missing. DirtyMetrics clears cached sizes for all entries or
 * for one interval. LargestLabelWidth takes the widest label over the entries that exist so far,
 * and enumeration yields those same entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinSchedule.Timeline
{
    internal class ColumnMetricsTable : IEnumerable<ColumnMetrics>
    {
        #region Member Variables

        /// <summary>
        /// Keyed by interval. An interval that has never been read through the indexer has no entry
        /// and is not counted or dirtied.
        /// </summary>
        private Dictionary<DateTimeInterval, ColumnMetrics> dictionary = new Dictionary<DateTimeInterval, ColumnMetrics>();
        private ITimelineControl timelineControl = null;

        #endregion // Member Variables

        #region Constructor

        internal ColumnMetricsTable(ITimelineControl timelineControl)
        {
            this.timelineControl = timelineControl;
        }        
        
        #endregion // Constructor

        #region Properties

        #region LargestLabelWidth

        /// <summary>
        /// The maximum LabelWidth over existing entries. It is 0 when the table is empty or when no
        /// column shows a label. Each read can trigger label measurement in entries whose cache is
        /// empty.
        /// </summary>
        public int LargestLabelWidth
        {
            get
            {
                int result = 0;

                foreach (ColumnMetrics metrics in this)
                {
                    result = Math.Max(result, metrics.LabelWidth);
                }

                return result;
            }
        }

        #endregion // LargestLabelWidth

        #endregion // Properties

        #region Methods

        public void DirtyMetrics()
        {
            foreach (ColumnMetrics metrics in this)
            {
                metrics.Dirty();
            }
        }

        /// <summary>
        /// Does nothing for an interval without an entry; unlike the indexer, it never creates one.
        /// </summary>
        public void DirtyMetrics(DateTimeInterval interval)
        {
            ColumnMetrics metrics = this.dictionary.ContainsKey(interval) ? this.dictionary[interval] : null;

            if (null != metrics)
                metrics.Dirty();
        }

        #endregion // Methods

        #region Private Helpers

        private bool HasColumnMetrics(DateTimeInterval interval)
        {
            return this.dictionary.ContainsKey(interval);
        }

        /// <summary>
        /// Creates the metrics on first request and stores it, so later reads and DirtyMetrics
        /// calls reach the same object.
        /// </summary>
        private ColumnMetrics GetColumnMetrics(DateTimeInterval interval)
        {
            ColumnMetrics result = this.HasColumnMetrics(interval) ? this.dictionary[interval] : null;

            if (null == result)
            {
                result = new ColumnMetrics(this.timelineControl, interval);
                this.dictionary.Add(interval, result);
            }

            return result;
        }
        
        #endregion // Private Helpers

        #region Indexer

        /// <summary>
        /// A get that can add to the table: reading an unseen interval creates and stores its
        /// metrics.
        /// </summary>
        public ColumnMetrics this[DateTimeInterval interval]
        {
            get { return GetColumnMetrics(interval); }
        }

        #endregion

        #region IEnumerable<ColumnMetrics> Members

        IEnumerator<ColumnMetrics> IEnumerable<ColumnMetrics>.GetEnumerator()
        {
            return this.GetMyEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetMyEnumerator();
        }

        #endregion

        /// <summary>
        /// Iterates the dictionary values lazily, in the dictionary's own order.
        /// </summary>
        private IEnumerator<ColumnMetrics> GetMyEnumerator()
        {
            Dictionary<DateTimeInterval, ColumnMetrics>.ValueCollection values = this.dictionary.Values;
            foreach (ColumnMetrics value in values)
            {
                yield return value;
            }
        }        

    }




}
