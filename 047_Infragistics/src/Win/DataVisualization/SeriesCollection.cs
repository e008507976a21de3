/*
 * Keeps a local list of wrapper series in step, index for index, with the series list of an
 * engine-side target. Each insert, remove, replace and move is applied to the local list first and
 * then to the target at the same indices. The local list holds the wrappers, while the target
 * holds each wrapper's Implementation. StackedSeriesCollection does the same for fragment series
 * of a stacked series. Both forward the target's CollectionResetting event with themselves as
 * sender. They subscribe to the target only while at least one handler is attached.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Infragistics.Win.DataVisualization.Design;
using Infragistics.Controls.Charts;


namespace Infragistics.Win.DataVisualization
{
    #region SeriesCollection

    [Editor("Infragistics.Win.DataVisualization.SeriesCollectionEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
    typeof(UITypeEditor))]
    public class SeriesCollection : ObservableCollection<Series>
    {
        internal SeriesCollection(Infragistics.Controls.SeriesViewer viewer)
        {
            this.Target = viewer;
        }

        /// <summary>
        /// The target's Series list must stay aligned by index with this collection. Changing it
        /// from outside breaks the mapping that RemoveItem, SetItem and MoveItem rely on.
        /// </summary>
        internal Infragistics.Controls.SeriesViewer Target { get; set; }

        #region Protected methods



        protected override void ClearItems()
        {
            // This is the only override that changes the target before the local list; every other
            // override calls base first.
            this.Target.Series.Clear();
            base.ClearItems();
        }

        protected override void InsertItem(int index, Series item)
        {
            // The base call runs first, so an invalid index throws before the target is touched,
            // and the two lists stay aligned.
            base.InsertItem(index, item);
            if (item == null)
            {
                // A null item still takes up a slot in the target, so later indices continue to
                // line up.
                this.Target.Series.Insert(index, (Infragistics.Controls.Charts.Series)null);
            }
            else
            {
                this.Target.Series.Insert(index, item.Implementation);
            }
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            // The same index is removed on both sides. This is correct only while the lists are
            // aligned, which the other overrides maintain.
            this.Target.Series.RemoveAt(index);
        }

        protected override void SetItem(int index, Series item)
        {
            base.SetItem(index, item);
            if (item == null)
            {
                // Replacing with null stores null in the target too, rather than removing the
                // slot.
                this.Target.Series[index] = null;
            }
            else
            {
                this.Target.Series[index] = item.Implementation;
            }
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
            // At this point the local list has already moved, but the target has not, so oldIndex
            // still points at the element being moved. For example, with [A,B,C] moved from 0 to
            // 2, the local list becomes [B,C,A]; the target removes A to give [B,C] and then
            // inserts it at 2 to give [B,C,A].
            Infragistics.Controls.Charts.Series move = this.Target.Series[oldIndex];
            this.Target.Series.RemoveAt(oldIndex);
            this.Target.Series.Insert(newIndex, move);

        }
        #endregion

        public EventHandler _seriesCollectionResetting;

        private void RaiseSeriesCollectionResetting(object sender, EventArgs args)
        {
            // Whatever sender the target passed is replaced with this collection; the args are
            // passed on unchanged.
            if (_seriesCollectionResetting != null)
                _seriesCollectionResetting(this, args);
        }

        public event EventHandler CollectionResetting
        {

            add
            {
                bool wasEmpty = _seriesCollectionResetting == null;
                _seriesCollectionResetting += value;
                // If this is the first event handler being added, then add our handlers to the target.
                if (wasEmpty && _seriesCollectionResetting != null)
                {
                    // The wasEmpty test means the target is hooked only once, however many
                    // handlers are added. Adding null to an empty list leaves the field null, so
                    // no hook is made.
                    Target.Series.CollectionResetting += RaiseSeriesCollectionResetting;
                }
            }

            remove
            {
                _seriesCollectionResetting -= value;
                // If this is the last event handler being removed, then remove our handlers from the target.
                if (_seriesCollectionResetting == null)
                {
                    // Once the last handler is removed, the field is null and the target stops
                    // calling back into this collection.
                    Target.Series.CollectionResetting -= RaiseSeriesCollectionResetting;
                }
            }
        }

    }
    #endregion SeriesCollection


    #region StackedSeriesCollection



    [Editor("Infragistics.Win.DataVisualization.SeriesCollectionEditor, Fensarix.Win.v15.2.Design, Version=15.2.20152.2023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb",
    typeof(UITypeEditor))]
    public class StackedSeriesCollection : ObservableCollection<StackedFragmentSeries>
    {

        /// <summary>
        /// Mirrors changes to the Series list of a stacked series in the same way as
        /// SeriesCollection, using fragment wrappers and their Implementation objects.
        /// </summary>
        internal StackedSeriesCollection(Infragistics.Controls.Charts.StackedSeriesBase viewer)
        {
            this.Target = viewer;
        }

        internal Infragistics.Controls.Charts.StackedSeriesBase Target { get; set; }

        #region Protected methods

        protected override void ClearItems()
        {
            this.Target.Series.Clear();
            base.ClearItems();
        }

        protected override void InsertItem(int index, StackedFragmentSeries item)
        {
            base.InsertItem(index, item);
            if (item == null)
            {
                this.Target.Series.Insert(index, (Infragistics.Controls.Charts.StackedFragmentSeries)null);
            }
            else
            {
                this.Target.Series.Insert(index, item.Implementation);
            }
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.Target.Series.RemoveAt(index);
        }

        protected override void SetItem(int index, StackedFragmentSeries item)
        {
            base.SetItem(index, item);
            if (item == null)
            {
                this.Target.Series[index] = null;
            }
            else
            {
                this.Target.Series[index] = item.Implementation;
            }
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
            // The target element is read before its removal, as in SeriesCollection.MoveItem,
            // because the local move has already happened.
            Infragistics.Controls.Charts.StackedFragmentSeries move = this.Target.Series[oldIndex];
            this.Target.Series.RemoveAt(oldIndex);
            this.Target.Series.Insert(newIndex, move);

        }
        #endregion


        public EventHandler _seriesCollectionResetting;

        private void RaiseSeriesCollectionResetting(object sender, EventArgs args)
        {
            if (_seriesCollectionResetting != null)
                _seriesCollectionResetting(this, args);
        }

        public event EventHandler CollectionResetting
        {

            add
            {
                bool wasEmpty = _seriesCollectionResetting == null;
                _seriesCollectionResetting += value;
                // If this is the first event handler being added, then add our handlers to the target.
                if (wasEmpty && _seriesCollectionResetting != null)
                {
                    // The target is hooked on the first handler and unhooked on the last, the same
                    // lazy forwarding used by SeriesCollection.
                    Target.Series.CollectionResetting += RaiseSeriesCollectionResetting;
                }
            }

            remove
            {
                _seriesCollectionResetting -= value;
                // If this is the last event handler being removed, then remove our handlers from the target.
                if (_seriesCollectionResetting == null)
                {
                    Target.Series.CollectionResetting -= RaiseSeriesCollectionResetting;
                }
            }
        }

    }
    #endregion StackedSeriesCollection
}
