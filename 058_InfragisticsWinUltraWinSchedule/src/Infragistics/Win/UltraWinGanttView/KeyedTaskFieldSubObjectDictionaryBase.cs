using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinGanttView
{
    /// <summary>
    /// An abstracted base dictionary class, that indexes task fields string keys, built-in TaskFields enums, 
    /// or custom column keys, via a keyed-value pair to a subobject that derives from SubObjectBase.
    /// </summary>
    /// <remarks>
    /// <p class="body">
    /// You can use the members of this class as you would with a .NET System.Collections.Generic.Dictionary object. 
    /// </p>
    /// </remarks>
    /// <typeparam name="TValue">Type of subobject that this collection can contain.</typeparam>
    [InfragisticsFeature(Version = "11.2", FeatureName = "GanttView Custom Columns")]
    public abstract class KeyedTaskFieldSubObjectDictionaryBase<TValue> : SubObjectsDictionaryBase<string, TValue>, IEnumerable
        where TValue : SubObjectBase
    {
        #region Member Vars

        /// <summary>
        /// Initially set to a value which will force synchronization upon first request for a built-in column
        /// </summary>
        private int customColumnsVersion = Int32.MaxValue;

        /// <summary>
        /// When the provider is null, no synchronization happens and only keys added explicitly
        /// exist.
        /// </summary>
        private IProvideCustomColumns customColumnProvider = null;

        /// <summary>
        /// Guards against re-entry, because enumerating Keys inside the sync reads Dictionary,
        /// which calls the sync again.
        /// </summary>
        private bool inSynchronizeCustomColumns = false;

        #endregion

        #region Constructor

        /// <summary>
        /// A constructor for a string keyed dictionary collection which contains subobjects
        /// </summary>
        protected KeyedTaskFieldSubObjectDictionaryBase()
        { }

        #endregion  //Constructor
       

        #region Base class overrides

        /// <summary>
        /// When true, derived collections create custom column entries on demand instead of during
        /// synchronization; they only remove stale ones here.
        /// </summary>
        internal virtual bool LazilyCreateItems
        {
            get { return false; }
        }

        /// <summary>
        /// Returns the set of key-subobject pairs.
        /// </summary>
        protected override Dictionary<string, TValue> Dictionary
        {
            get
            {
                // Every access to the underlying dictionary first brings custom column entries in
                // line with the provider's current version.
                this.SynchronizeCustomColumns();
                return base.Dictionary;
            }
        }

        /// <summary>
        /// Overridden. Override to specify initial capacity of dictionary.
        /// </summary>
        protected override int InitialCapacity
        {
            // The initial capacity is sized to the number of built-in TaskField names; custom
            // columns grow it beyond that.
            get { return GridSettings.TaskFieldCount; }
        }

        /// <summary>
        /// Returns false. This dictionary is always extensible.
        /// </summary>
        public override bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false. This dictionary can be written.
        /// </summary>
        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the TValue for the specified key.
        /// </summary>
        public TValue this[TaskField taskField]
        {
            get 
            {
                // Custom stands for every custom column, so it cannot identify one entry. Callers
                // must use the column's string key.
                if (taskField == TaskField.Custom)
                    throw new IndexOutOfRangeException("TaskField.Custom is the TaskField setting used for all custom columns and it cannot be used to find a specific column. Use the column's Key, instead.");
                
                // Built-in fields are stored under their enum name, for example TaskField.Name
                // under the key "Name".
                return this[taskField.ToString()]; 
            }
        }

        #endregion Base class overrides

        #region Infragistics Methods

        /// <summary>
        /// Initializes the custom column provider for this grouping or calculator settings collection.
        /// </summary>
        /// <param name="customColumnProvider">The custom column provider. Typically this will be an instance of UltraCalendarInfo.</param>
        internal void InitializeCustomColumnProvider(IProvideCustomColumns customColumnProvider)
        {
            this.customColumnProvider = customColumnProvider;

            // With a null provider the stored version stays as it was and synchronization stays
            // off.
            if (this.customColumnProvider != null)
            {
                // Force a synchronization the next time a built-in column setting is requested
                this.customColumnsVersion = this.customColumnProvider.TaskColumnsCollection.CustomColumnsVersion - 1;
            }
        }

        /// <summary>
        /// Synchronizes the SubObjectsDictionaryBase representation of CustomColumns with the custom column provider
        /// </summary>
        internal virtual void SynchronizeCustomColumns()
        {
            // A re-entrant call returns immediately and leaves the outer pass to finish.
            if (this.inSynchronizeCustomColumns)
                return;

            bool wasSynchronizing = this.inSynchronizeCustomColumns;
            this.inSynchronizeCustomColumns = true;
            try
            {
                if (this.customColumnProvider == null)
                    return;
                // If the provider's version is unchanged since the last pass, the entries are
                // already current. For example, a stored version of 6 against a provider at 7
                // forces a pass.
                if (this.customColumnsVersion == this.customColumnProvider.TaskColumnsCollection.CustomColumnsVersion)
                    return;

                TaskColumnsCollection customColumns = this.customColumnProvider.TaskColumnsCollection;

                List<string> customColumnKeys = new List<string>();
                // Only keys that are not TaskField names are candidates for removal, so built-in
                // entries are never dropped here.
                foreach (string key in this.Keys)
                {
                    if (!GridSettings.IsTaskFieldDefined(key))
                        customColumnKeys.Add(key);
                }

                // Remove any of our custom columns that don't have an associated custom column in the task columns collection
                foreach (string taskFieldKey in customColumnKeys)
                {
                    if (!customColumns.Exists(taskFieldKey))
                    {
                        // This runs after enumeration of Keys has finished, so removing entries
                        // does not disturb the enumeration.
                        this.InternalRemove(taskFieldKey);
                    }
                }

                // If not lazily loaded, make certain we containers for all custom columns
                if (!LazilyCreateItems)
                {
                    foreach (TaskColumn tc in customColumns)
                    {
                        string newTaskFieldKey = tc.Key;
                        // Keys that were already present before this pass are not added again.
                        // Stale keys were removed above, and they do not exist in the provider.
                        if (!customColumnKeys.Contains(newTaskFieldKey))
                        {
                            this.AddNewItem(newTaskFieldKey);
                        }
                    }
                }

                // The version is recorded only after a full pass. If the pass returns early or
                // throws, the next access tries again.
                this.customColumnsVersion = this.customColumnProvider.TaskColumnsCollection.CustomColumnsVersion;
            }
            finally
            {
                // The re-entry flag is restored even when an exception or early return occurs.
                this.inSynchronizeCustomColumns = wasSynchronizing;
            }
        }

        /// <summary>
        /// Derived classes create and store the settings object for a custom column key.
        /// </summary>
        internal abstract void AddNewItem(string key);

        /// <summary>
        /// Returns the TValue for the specified TaskField.
        /// </summary>
        public bool TryGetValue(TaskField taskField, out TValue value)
        {
            // Custom is rejected for the same reason as in the indexer: it names no single column.
            if (taskField == TaskField.Custom)
                throw new IndexOutOfRangeException("TaskField.Custom is the TaskField setting used for all custom columns and it cannot be used to find a specific column. Use the column's Key, instead.");

            // Built-in entries are looked up by their enum name; a missing key returns false
            // instead of throwing.
            return base.TryGetValue(taskField.ToString(), out value);
        }
        #endregion //Infragistics Methods
    }
}
