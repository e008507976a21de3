using System;
using System.Collections.Generic;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinGanttView
{
    /// <summary>
    /// A collection of <see cref="TaskCellSettings"/> objects. All standard task fields will contain cell settings in this collection unless <b>CreationFilter</b> is used to target the creation of the <see cref="TaskCellSettings"/> to specific fields. 
    /// </summary>
    /// <seealso cref="TaskColumnSettingsCollection"/>
    /// <seealso cref="TaskFieldSettingsBase"/>
    /// <seealso cref="TaskColumnSettings"/>
    /// <seealso cref="TaskCellSettings"/>
	[InfragisticsFeature(Version = "10.1", FeatureName = FeatureInfo.FeatureName, SubFeatureName = FeatureInfo.SubFeatureName_TaskSettings)]
	public class TaskCellSettingsCollection : KeyedTaskFieldSubObjectDictionaryBase<TaskCellSettings>
	{
        private AppearancesCollection appearances;

        internal TaskCellSettingsCollection(AppearancesCollection appearances)
		{
            this.appearances = appearances;
		}

        /// <summary>
        /// Creates a cell settings entry for any key and subscribes to its changes so they bubble
        /// up to the grid settings. An existing entry under the same key is replaced, not merged.
        /// </summary>
        internal override void AddNewItem(string key)
		{
			TaskCellSettings item = new TaskCellSettings(key, appearances);
			item.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			this.Dictionary[key] = item;
		}

        /// <summary>
        /// Returns or sets the <see cref="TaskCellSettings"/> for the <see cref="TaskField"/> with the specified key. This is a run-time only feature.
        /// </summary>
        /// <remarks>
        /// This property is intended to be used in code only. It is not supported in design mode.
        /// </remarks>
        public override TaskCellSettings this[string key]
        {
            get
            {
                // Reading an unknown key never fails: the entry is created on demand and stored,
                // so the collection grows with every distinct key that is read, including
                // misspelled ones.
                Dictionary<string, TaskCellSettings> dictionary = this.Dictionary;
                TaskCellSettings item;
                bool hasItem = dictionary.TryGetValue(key, out item);

                if (!hasItem)
                {
                    this.AddNewItem(key);
                    // Re-reads from the dictionary because AddNewItem stores the item without
                    // returning it.
                    item = dictionary[key];
                }

                return item;
            }
            set
            {
                base[key] = value;
            }
        }

        /// <summary>
        /// Cell settings are created only when first requested, unlike column settings which are
        /// filled in for all standard fields on first access.
        /// </summary>
        internal override bool LazilyCreateItems
		{
			get
			{
				return true;
			}
		}

		#region OnDispose

		/// <summary>
		/// Called when this obect is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Copies the values to an array first so that disposing items cannot disturb an
			// enumeration of the live dictionary.
			TaskCellSettings[] items = new TaskCellSettings[this.Dictionary.Values.Count];
			this.Dictionary.Values.CopyTo(items, 0);

			for (int i = 0; i < items.Length; i++)
			{
				TaskCellSettings item = items[i];
				// Unsubscribing before dispose keeps disposal side effects of an item from
				// reaching this collection's change handler.
				item.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				if (null != item)
					item.Dispose();
			}

			this.DisposeValues();
		}

		#endregion //OnDispose

		#region OnSubObjectPropChanged

		/// <summary>
		///  Called after the value of a property of another object has been changed.
		/// </summary>
		/// <param name="propChange">Object describing the change.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// Only changes coming from a cell settings item are forwarded, under the CellSettings
			// id of the grid settings.
			if (propChange.Source is TaskCellSettings)
				this.NotifyPropChange(TaskGridSettingsPropertyIds.CellSettings, propChange);
		}

		#endregion //OnSubObjectPropChanged

		#region ResetValue

		/// <summary>
		/// Resets the properties of an item to their initial values.
		/// </summary>
		/// <param name="value">Item to reset.</param>
		protected override void ResetValue(TaskCellSettings value)
		{
			value.Reset();
		}

		#endregion //ResetValue

		#region Reset

		/// <summary>
		/// Removes all custom TaskCellSettings from the collection and resets the properties of all other TaskCellSettings to their initial values.
		/// </summary>
		public void Reset()
		{
			// Clears all entries instead of resetting each one, so standard and custom cell
			// settings alike are dropped and are recreated with defaults on next access.
			this.ResetTag();
			this.InternalClear();

		}

		#endregion //Reset

		#region ShouldSerialize

		/// <summary>
		/// Determines whether property values should be serialized.
		/// </summary>
		public bool ShouldSerialize()
		{
			// Stops at the first entry with a non-default value; an empty collection with no tag
			// is not saved.
			if (this.ShouldSerializeTag())
				return true;

			foreach (TaskCellSettings item in this.Dictionary.Values)
			{
				if (item.ShouldSerialize())
					return true;
			}

			return false;
		}

		#endregion //ShouldSerialize
	}
}
