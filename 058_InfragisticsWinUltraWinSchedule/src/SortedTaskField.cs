using System;
using System.ComponentModel;
using Infragistics.Shared;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
    /// A class that represents a <see cref="SortableTaskField"/> and a <see cref="SortOrder"/>.
    /// </summary>
    public class SortedTaskField
	{
        #region Constructor

        /// <summary>
        /// Constructor a <see cref="SortedTaskField"/> instance
        /// </summary>
        /// <param name="field">The <see cref="SortableTaskField"/> value</param>
        /// <param name="sortOrder">The <see cref="SortOrder"/> of the field.</param>
        public SortedTaskField(SortableTaskField field, SortOrder sortOrder)
        {
            this.Initialize(field, sortOrder);
        }

        /// <summary>
        /// Constructor a <see cref="SortedTaskField"/> instance
        /// </summary>
        /// <param name="key">The <see cref="TaskField"/> key</param>
        /// <param name="sortOrder">The <see cref="SortOrder"/> of the field.</param>
        [Infragistics.InfragisticsFeature( Version = "11.2", FeatureName = "GanttView Custom Columns", SubFeatureName = "GanttView Custom Columns Sorting" )]
        public SortedTaskField(string key, SortOrder sortOrder)
        {
            this.Initialize(key, sortOrder);
        }

        internal void Initialize(SortableTaskField field, SortOrder sortOrder)
        {
            // Custom covers every custom column, so it cannot name one; callers must pass the
            // column key string.
            if (field == SortableTaskField.Custom)
                throw new IndexOutOfRangeException("SortableTaskField.Custom is the SortableTaskField setting used for all custom columns and it cannot be used to identify a specific column. Use the column's Key, instead." );

            this.Initialize( field.ToString(), sortOrder );
        }

        internal void Initialize(string key, SortOrder sortOrder)
        {
            // Keys of task fields that exist but are not sortable are rejected; unrecognised keys
            // pass as possible custom columns.
            if (!SortedTaskField.IsFieldSortable(key))
                throw new System.ArgumentException(String.Format("The specified TaskField ('{0}') cannot be sorted", key));

            this.key = key;
            this.sortOrder = sortOrder;

            SortableTaskField field;
            bool found = Infragistics.Win.UltraWinGanttView.GridSettings.SortableTaskFieldsDictionary.TryGetValue( key, out field );
            // Field falls back to Custom for any key that is not a built-in sortable field, so Key
            // remains the only unique identifier.
            this.field = found ? field : SortableTaskField.Custom;
        }

        #endregion //Constructor

        #region Properties
        #region Field
        /// <summary>
        /// Returns the <see cref="SortableTaskField"/> associated with this instance.
        /// </summary>
        [Obsolete( "The 'Field' property is no longer used. Use the 'Key' property to uniquely identify a task field column." )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public SortableTaskField Field
        {
            get { return this.field; }
        }
        #endregion Field

        #region Key
        /// <summary>
        /// Returns the key representing the task field associated with this instance.
        /// </summary>
        [Infragistics.InfragisticsFeature( Version = "11.2", FeatureName = "GanttView Custom Columns", SubFeatureName = "GanttView Custom Columns Sorting" )]
        public string Key
        {
            get 
            {
                return this.key;
            } 
        }
        #endregion Key

        #region SortOrder
        /// <summary>
        /// Returns the <see cref="SortOrder"/> associated with this instance.
        /// </summary>
        public SortOrder SortOrder
        {
            get { return this.sortOrder; }
        }

        #endregion SortOrder

        #endregion Properties

        #region Methods
        
        #region ToString
        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return String.Format("{0} ({1})", this.key, this.sortOrder.ToString());
        } 

        #endregion ToString

        #region IsFieldSortable

        /// <summary>
        /// Returns true for built-in sortable keys and for unknown keys, and false only for known
        /// task fields missing from the sortable table.
        /// </summary>
        internal static bool IsFieldSortable(string key)
        {
            SortableTaskField sortableField;
            bool isKnownSortableField = Infragistics.Win.UltraWinGanttView.GridSettings.SortableTaskFieldsDictionary.TryGetValue( key, out sortableField );

            if (isKnownSortableField)
                return true;
            
            TaskField field;
            bool isKnownField = Infragistics.Win.UltraWinGanttView.GridSettings.TaskFieldsDictionary.TryGetValue( key, out field );

            if (isKnownField)
                return false;

            // If the key is unknown, it could be pointing to a custom field.
            return true;
        }

        #endregion //IsFieldSortable

        #endregion //Methods

        #region Fields

        // Store the whole key string as well since this is the important information.
        private string key = SortableTaskField.Name.ToString();
        /// <summary>
        /// Defaults describe Name ascending until Initialize, which every constructor calls,
        /// overwrites them.
        /// </summary>
        private SortableTaskField field = SortableTaskField.Name;
        private SortOrder sortOrder = SortOrder.Ascending;

        #endregion //Fields
    }
}
