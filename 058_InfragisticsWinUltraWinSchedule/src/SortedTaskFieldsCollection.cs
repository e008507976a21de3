using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
    /// Represents a collection of fields by which a GanttView control can sort Tasks.
    /// </summary>    
    public class SortedTaskFieldsCollection : IEnumerable<SortedTaskField>
	{
        #region Constructor

        internal SortedTaskFieldsCollection(RootTasksCollection tasksCollection)
        {
            this.tasksCollection = tasksCollection;
        }

        #endregion //Constructor        

        #region Properties

        #region Comparer

        /// <summary>
        /// Specifies the <see cref="Infragistics.Win.UltraWinGanttView.UltraGanttView.SortedTasks"/> and <see cref="UltraCalendarInfo.AutoSortedTasks"/> 
        /// collections' sorting comparer. If null then a default comparer is used.
        /// </summary>
        /// <remarks>
        /// <p class="body">Note: Setting the Comparer to a non-null does not affect the <see cref="Fields"/> collection.</p>
        /// </remarks>
        public IComparer<Task> Comparer
        {
            get { return this.comparer; }
            set { this.comparer = value; }
        }

        /// <summary>
        /// A user-supplied comparer takes precedence; otherwise one TaskComparer is created lazily
        /// and reused, and it reads the fields live so it never needs rebuilding when they change.
        /// </summary>
        internal IComparer<Task> ComparerResolved
        {
            get
            {
                if (this.comparer != null)
                    return this.comparer;

                if (this.defaultComparer == null)
                    this.defaultComparer = new TaskComparer(this);

                return this.defaultComparer;
            }
        }

        #endregion //Comparer        

        #endregion //Properties

        #region Methods

        #region Public
        
        #region Insert
        
        /// <summary>
        /// Inserts a <see cref="Task"/> property by which the GanttView can sort Tasks.
        /// </summary>
        /// <param name="index">The list index of the <see cref="SimpleTaskField"/> indicating where the column should be placed in the sorted collection</param>
        /// <param name="field">The field to sort by</param>
        /// <param name="sortOrder">The sort order</param>
        public void Insert(int index, SortableTaskField field, SortOrder sortOrder)
        {
            this.Insert(index, field.ToString(), sortOrder);
        }

        /// <summary>
        /// Inserts a <see cref="Task"/> property by which the GanttView can sort Tasks.
        /// </summary>
        /// <param name="index">The list index of the <see cref="SimpleTaskField"/> indicating where the column should be placed in the sorted collection</param>
        /// <param name="key">The task field key string to sort by (the constants in the <see cref="TaskFieldKeys"/> class can also be used)</param>
        /// <param name="sortOrder">The sort order</param>
        [Infragistics.InfragisticsFeature( Version = "11.2", FeatureName = "GanttView Custom Columns", SubFeatureName = "GanttView Custom Columns Sorting" )]
        public void Insert(int index, string key, SortOrder sortOrder)
        {
            this.InsertHelper(index, key, sortOrder, true);
        }

        #endregion //Insert

        #region Add

        /// <summary>
        /// Adds a <see cref="Task"/> property by which the GanttView can sort Tasks.
        /// </summary>
        /// <param name="field">The field to sort by</param>
        /// <param name="sortOrder">The sort order</param>
        public void Add(SortableTaskField field, SortOrder sortOrder)
        {
            this.Add(field.ToString(), sortOrder);
        }

        /// <summary>
        /// Adds a <see cref="Task"/> property by which the GanttView can sort Tasks.
        /// </summary>
        /// <param name="key">The task field key string to sort by (the constants in the <see cref="TaskFieldKeys"/> class can also be used)</param>
        /// <param name="sortOrder">The sort order</param>
        [Infragistics.InfragisticsFeature( Version = "11.2", FeatureName = "GanttView Custom Columns", SubFeatureName = "GanttView Custom Columns Sorting" )]
        public void Add(string key, SortOrder sortOrder)
        {
            this.InsertHelper(this.InternalList.Count, key, sortOrder, true);
        }

        #endregion //Add
        
        #region AddRange

        /// <summary>
        /// Adds the specified <see cref="SortedTaskField">SortedTaskFields</see> to this collection.
        /// </summary>
        /// <param name="fields">The fields to add</param>
        /// <param name="clearExisting">Whether to clear existing fields first</param>
        public void AddRange(List<SortedTaskField> fields, bool clearExisting)
        {
            this.AddRange(fields, clearExisting, true);
        }

        /// <summary>
        /// The notify flag lets callers rebuild the list without raising ContentsChanged or bumping
        /// the version; the public overload always notifies.
        /// </summary>
        internal void AddRange(List<SortedTaskField> fields, bool clearExisting, bool notify)
        {
            List<SortedTaskField> internalList = this.InternalList;

            if (clearExisting)
                this.Clear(false);
            else
            {
                // Don't lose the sorting of an already existing field
                for (int i = 0; fields != null && i < fields.Count; i++)
                {
                    SortedTaskField field = fields[i];
                    int index = -1;
                    // The index is read from the list as it stands after earlier removals in this
                    // loop, so RemoveAt always targets the current position.
                    this.GetItem(field.Key, out index);

                    if (0 <= index)
                        internalList.RemoveAt(index);
                }
            }

            // A null or empty list is accepted; with clearExisting it simply empties the
            // collection.
            if (fields != null && 0 < fields.Count)
            {
                foreach (SortedTaskField field in fields)
                {
                    internalList.Add(field);
                }
            }

            if (notify)
                this.OnContentsChanged();
        }

        #endregion //AddRange        

        #region InsertHelper

        internal void InsertHelper(int index, string key, SortOrder sortOrder, bool notify)
        {
            List<SortedTaskField> internalList = this.InternalList;

            SortedTaskField fieldExisting = null;
            int indexExisting = -1;
            // A key can appear only once in the list, so adding or inserting an existing key moves
            // that entry instead of duplicating it, and the same instance is reused with its new
            // sort order.
            fieldExisting = this.GetItem(key, out indexExisting);
            if (fieldExisting != null)
            {
                // if the current index of the existing item is less that the 
                // new insert position, then we need to decrement the insert
                // position by 1 so inserting it doesnt have a +1 off
                //
                if (index > indexExisting)
                    index--;

                internalList.Remove(fieldExisting);
            }

            SortedTaskField field;
            if (fieldExisting == null)
                field = new SortedTaskField(key, sortOrder);
            else
            {
                field = fieldExisting;
                field.Initialize(key, sortOrder);
            }

            // A negative index or one at or beyond the end appends, so no index value throws here.
            if (index < 0 || index >= internalList.Count)
                internalList.Add(field);
            else
                internalList.Insert(index, field);

            if (notify)
                this.OnContentsChanged();
        } 

        #endregion //InsertHelper

        #region Remove

        /// <summary>
        /// Removes the <see cref="Task"/> property with the specified field value that currently exists in the sorted collection.
        /// </summary>
        /// <param name="field">The field that should no longer be used to sort</param>
        public void Remove(SortableTaskField field)
        {
            this.Remove(field.ToString());
        }

        /// <summary>
        /// Removes the <see cref="Task"/> property with the specified key that currently exists in the sorted collection.
        /// </summary>
        /// <param name="key">The task field key string to remove (the constants in the <see cref="TaskFieldKeys"/> class can also be used)</param>
        [Infragistics.InfragisticsFeature( Version = "11.2", FeatureName = "GanttView Custom Columns", SubFeatureName = "GanttView Custom Columns Sorting" )]
        public void Remove(string key)
        {
            this.RemoveHelper(key, true);
        }

        /// <summary>
        /// Notifies even when the key was not found, so the version changes without any content
        /// change.
        /// </summary>
        private void RemoveHelper(string key, bool notify)
        {
            int index = -1;
            this.GetItem(key, out index);

            if (0 <= index)
                this.InternalList.RemoveAt(index);

            if (notify)
                this.OnContentsChanged();
        }

        #endregion //Remove

        #region Clear
        
        /// <summary>
        /// Removes all the <see cref="Task"/> properties that currently exist in the sort that the GanttView uses to sort Tasks.
        /// </summary>
        public void Clear()
        {
            this.Clear(true);
        }

        /// <summary>
        /// Raises ContentsChanged only when something was actually removed; clearing an empty or
        /// never-created list leaves the version unchanged.
        /// </summary>
        internal void Clear(bool notify)
        {
            if (null != this.internalList && 0 < this.internalList.Count)
            {
                this.internalList.Clear();

                if (notify)
                    this.OnContentsChanged();
            }
        } 

        #endregion //Clear

        #region TaskComparer Class
        internal class TaskComparer : IComparer<Task>
        {
            #region Constructor
            internal TaskComparer(SortedTaskFieldsCollection collection)
            {
                this.collection = collection;
            }
            #endregion //Constructor

            #region Private Methods

            private TaskColumnsCollection GetTaskColumnsCollection()
            {
                if (null == this.collection)
                    return null;

                var tasksCollection = this.collection.tasksCollection;
                if (null == tasksCollection)
                    return null;
                
                var calendarInfo = tasksCollection.CalendarInfo;
                if (null == calendarInfo)
                    return null;

                return calendarInfo.CustomTaskColumns;
            }

            #endregion //Private Methods

            #region IComparer<Task> members

            int IComparer<Task>.Compare(Task x, Task y)
            {
                // Null on either side counts as equal rather than ordering nulls first or last.
                if (null == x || null == y || x.Equals(y))
                    return 0;

                // Checked again here because the default comparer instance survives after Comparer
                // is set later, and must then defer to it.
                var comparer = this.collection.Comparer;
                if (null != comparer)
                    return comparer.Compare(x, y);

                int compareResult = 0;
                DateTime dateX = DateTime.MinValue, dateY = DateTime.MinValue;
                
                // Fields act as tie-breakers in list order: the first field giving a nonzero
                // result decides, and later fields are never consulted.
                foreach (SortedTaskField simpleField in this.collection)
                {
                    // get simple key and sort order
                    var key = simpleField.Key;
                    var sortOrder = simpleField.SortOrder;

                    switch (key)
                    {
                        case "Constraint":  // TaskFieldKeys.Constraint
                            compareResult = x.Constraint.CompareTo(y.Constraint);
                            break;

                        case "ConstraintDateTime":  // TaskFieldKeys.ConstraintDateTime
                            dateX = x.ConstraintDateTime;
                            dateY = y.ConstraintDateTime;
                            compareResult = dateX == dateY ? 0 :
                                            dateX.CompareTo(dateY);
                            break;

                        case "Deadline":  // TaskFieldKeys.Deadline
                            dateX = x.Deadline;
                            dateY = y.Deadline;
                            compareResult = dateX == dateY ? 0 :
                                            dateX.CompareTo(dateY);
                            break;

                        case "Duration":  // TaskFieldKeys.Duration
                            compareResult = x.Duration.CompareTo(y.Duration);
                            break;

                        case "EndDateTime":  // TaskFieldKeys.EndDateTime
                            compareResult = x.EndDateTimeResolved.CompareTo(y.EndDateTimeResolved);
                            break;

                        case "Milestone":  // TaskFieldKeys.Milestone
                            compareResult = x.MilestoneResolved.CompareTo(y.MilestoneResolved);
                            break;

                        case "Name":  // TaskFieldKeys.Name
                        case "Notes":  // TaskFieldKeys.Notes
                            var valueX = key == "Name" ? x.Name : x.Notes;
                            var valueY = key == "Name" ? y.Name : y.Notes;
                            // Name and Notes compare by ordinal value ignoring case, so culture
                            // rules do not affect the order.
                            compareResult = string.Compare(valueX, valueY, StringComparison.OrdinalIgnoreCase);
                            break;

                        case "PercentComplete": // TaskFieldKeys.PercentComplete
                            compareResult = x.PercentComplete.CompareTo(y.PercentComplete);
                            break;

                        case "StartDateTime":  // TaskFieldKeys.StartDateTime
                            compareResult = x.StartDateTime.CompareTo(y.StartDateTime);
                            break;

                        default:
                            // Custom fields are allowed for sorting, so any unknown key is
                            // assumed to be a custom field.
                            var customFieldsCol = this.GetTaskColumnsCollection();
                            // A key that is neither built-in nor a current custom column ends the
                            // comparison as equal, so no later field is consulted either.
                            if (null == customFieldsCol || false == customFieldsCol.Exists(key))
                            {
                                return 0;
                            }
                            var column = customFieldsCol[key];
                            var dataType = column.DataType;

                            object xVal = x.GetCustomProperty(key);
                            object yVal = y.GetCustomProperty(key);

                            compareResult = Utilities.DefaultCompare(xVal, yVal, true, false);
                            break;
                    }

                    // Descending simply negates the result, so equal values stay equal.
                    compareResult *= sortOrder == SortOrder.Descending ? -1 : 1;
                    if (0 != compareResult)
                        return compareResult;
                }
                return 0;
            }

            #endregion IComparer<Task> members

            #region Private Members
            private SortedTaskFieldsCollection collection = null;
            #endregion //Private Members
        } 
        #endregion TaskComparer Class

        #endregion //Public        

        #region Internal

        /// <summary>
        /// The version starts at int.MinValue and wraps on overflow; zero is skipped, so a
        /// dependent counter left at zero never matches any version and always reads as dirty.
        /// </summary>
        internal void BumpVersion()
        {
            this.version++;
            if (this.version == 0)
                this.version++;
        }

        /// <summary>
        /// Compares a caller-held version with the current one; passing synchronize true also
        /// records the current version so the next call reports clean until the contents change
        /// again.
        /// </summary>
        internal bool IsDirty(ref int dependentVersionNumber, bool synchronize)
        {
            bool isDirty = dependentVersionNumber != this.version;

            if (synchronize)
                dependentVersionNumber = this.version;

            return isDirty;
        }

        #endregion //Internal

        #region Private

        #region GetItem

        private SortedTaskField GetItem(SortableTaskField field, out int index)
        {
            return this.GetItem(field.ToString(), out index);
        }

        private SortedTaskField GetItem(string key, out int index)
        {
            index = -1;
            List<SortedTaskField> internalList = this.InternalList;
            
            for (int i = 0; i < internalList.Count; i++)
            {
                SortedTaskField item = internalList[i];
                // Keys match with ordinal, case-sensitive equality, so keys that differ only in
                // case are kept as separate entries.
                if (item.Key == key)
                {
                    index = i;
                    return item;
                }
            }
            return null;
        }

        #endregion //GetItem

        #region InternalList

        /// <summary>
        /// Created on first access so an unused collection holds no list; Clear checks the field
        /// directly to avoid creating one.
        /// </summary>
        internal List<SortedTaskField> InternalList
        {
            get
            {
                if (null == this.internalList)
                {
                    this.internalList = new List<SortedTaskField>( SortedTaskFieldsCollection.Count_TypicalMax );
                }
                return this.internalList;
            }
        }

        #endregion //InternalList

        #endregion //Private

        #endregion //Methods

        #region Events

        #region ContentsChanged

        internal event EventHandler ContentsChanged;

        /// <summary>
        /// The version is bumped before handlers run, so a handler that calls IsDirty already sees
        /// the change.
        /// </summary>
        private void OnContentsChanged()
        {
            this.BumpVersion();
            if (null != this.ContentsChanged)
                this.ContentsChanged(this, EventArgs.Empty);
        }
        #endregion //ContentsChanged

        #endregion //Events        

        #region Fields

        private RootTasksCollection tasksCollection = null;
        private List<SortedTaskField> internalList = null;
        private IComparer<Task> comparer = null;
        private IComparer<Task> defaultComparer = null;
        private int version = int.MinValue;

        #region Consts

        private const int Count_TypicalMax = 1;

        #endregion //Consts

        #endregion //Fields

        #region IEnumerable<SortedTaskField> Members

        IEnumerator<SortedTaskField> IEnumerable<SortedTaskField>.GetEnumerator()
        {
            List<SortedTaskField> list = this.InternalList;
            // Enumerates the live list, so changing the collection during enumeration causes List
            // to throw.
            foreach (SortedTaskField item in (IEnumerable)list)
            {
                yield return item;
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            IEnumerable<SortedTaskField> enumerable = this;
            return enumerable.GetEnumerator();
        }

        #endregion
    }
}
