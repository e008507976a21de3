using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinGanttView
{
	#region TaskColumnSettingsCollection
	/// <summary>
    /// A collection of <see cref="TaskColumnSettings"/> objects. All standard task fields will contain column settings in this collection unless a non-standard column <b>CreationFilter</b> is set.
	/// </summary>
    /// <seealso cref="TaskColumnSettingsCollection"/>
    /// <seealso cref="TaskFieldSettingsBase"/>
    /// <seealso cref="TaskColumnSettings"/>
    /// <seealso cref="TaskCellSettings"/>
	[InfragisticsFeature(Version = "10.1", FeatureName = FeatureInfo.FeatureName, SubFeatureName = FeatureInfo.SubFeatureName_TaskSettings)]
	[DesignerSerializer("Infragistics.Win.Design.GanttView.TaskColumnSettingsCollectionSerializer, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public class TaskColumnSettingsCollection : KeyedTaskFieldSubObjectDictionaryBase<TaskColumnSettings>
	{
        private AppearancesCollection appearances;
        private GridSettings gridSettings;
        private Dictionary<string, TaskColumnSettings> taskColumnSettingsProxies;
        private bool hasPopulatedDictionary = false;

        /// <summary>
        /// Normal constructor used by the grid settings; the owning GridSettings is needed later to
        /// detect whether the control is initializing.
        /// </summary>
        internal TaskColumnSettingsCollection(GridSettings gridSettings, AppearancesCollection appearances)
		{
            this.gridSettings = gridSettings;
            this.appearances = appearances;
		}

        /// <summary>
        /// Constructor used for code serialization. Do not use unless you have a good reason.
        /// </summary>
        /// <param name="keyValuePairs"></param>
        public TaskColumnSettingsCollection(KeyValuePair<string, TaskColumnSettings>[] keyValuePairs)
        {
            // A later pair with a repeated key overwrites an earlier one.
            foreach (KeyValuePair<string, TaskColumnSettings> pair in keyValuePairs)
            {
                Dictionary[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// Stores the new column entry before subscribing to its changes. An existing entry under
        /// the same key is replaced.
        /// </summary>
        internal override void AddNewItem(string key)
		{
			TaskColumnSettings item = new TaskColumnSettings(key, appearances);
            base.Dictionary[key] = item;
            item.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

        /// <summary>
        /// On first access every standard field gets a column entry, so callers never see an
        /// incomplete set of standard columns.
        /// </summary>
        protected override Dictionary<string, TaskColumnSettings> Dictionary
        {
            get
            {
                Dictionary<string, TaskColumnSettings> dictionary = base.Dictionary;
                int count = dictionary.Keys.Count;

                // The flag is set before the loop because AddNewItem writes through
                // base.Dictionary, and setting it first ensures any access to this property during
                // population does not start a second fill.
                if (!hasPopulatedDictionary)
                {
                    hasPopulatedDictionary = true;

                    foreach (string key in GridSettings.TaskFieldsDictionary.Keys)
                    {
                        // Custom is skipped because it is a category rather than a real column;
                        // custom columns are added by their own keys.
                        if (string.Compare(key, TaskField.Custom.ToString()) != 0)
                        {
                            this.AddNewItem(key);
                        }
                    }
                }

                return dictionary;
            }
        }

		/// <summary>
		/// Called when this object is disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Copies values before disposing so the loop does not enumerate the live dictionary.
			TaskColumnSettings[] items = new TaskColumnSettings[this.Dictionary.Values.Count];
			this.Dictionary.Values.CopyTo(items, 0);

			for (int i = 0; i < items.Length; i++)
			{
				TaskColumnSettings item = items[i];
				item.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

				if (null != item)
					item.Dispose();
			}

			this.DisposeValues();
		}

		/// <summary>
		///  Called after the value of a property of another object has been changed.
		/// </summary>
		/// <param name="propChange">Object describing the change.</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// Only column settings changes are forwarded, under the ColumnSettings id of the grid
			// settings.
			if (propChange.Source is TaskColumnSettings)
				this.NotifyPropChange(GridSettingsPropertyIds.ColumnSettings, propChange);
		}

		/// <summary>
		/// Resets the properties of an item to their initial values.
		/// </summary>
		/// <param name="value">Item to reset.</param>
		protected override void ResetValue(TaskColumnSettings value)
		{
			value.Reset();
		}

        /// <summary>
        /// Returns the <see cref="TaskColumnSettings"/> for the specified <see cref="TaskField"/>. A settings object is created on demand if one doesn't already exist. Not supported for populating a settings collection in design mode.
        /// </summary>
        /// <param name="taskField">TaskField to get the <see cref="TaskColumnSettings"/> for.</param>
        ///  <remarks>
        /// This method is intended to be used in code only. It is not supported in design mode.
        /// </remarks>
        public TaskColumnSettings GetValue(TaskField taskField)
        {
            return this[taskField];
        }

        /// <summary>
        /// Returns the TaskColumnSettings for the field/column specified by key. Not supported for populating a settings collection in design mode.
        /// </summary>
        /// <param name="key">Specifies the TaskColumnSettings to return</param>
        ///  <remarks>
        /// This method is intended to be used in code only. It is not supported in design mode.
        /// </remarks>
        public override TaskColumnSettings GetValue(string key)
        {
            // Detects whether the owning control is being initialized; with no control, or a
            // control of another type, the normal path is used.
            UltraScheduleControlBase control = null != this.gridSettings ? this.gridSettings.OwningControl as UltraScheduleControlBase : null;

            bool isInitializing = null != control ? control.IsInitializing : false;

            if (!isInitializing)
                return base.GetValue(key);
            else
            {
                // During initialization an unknown key gets a detached proxy instead of a new
                // collection entry. FixupProxies later copies each proxy into the real entry for
                // its key.
                if (this.ContainsKey(key))
                    return base.GetValue(key);
                else
                    return this.GetTaskColumnSettingsProxy(key);
            }
        }

		/// <summary>
		/// Removes all custom <see cref="TaskColumnSettings"/> from the collection and resets the properties of all other 
        /// <see cref="TaskColumnSettings"/> to their initial values.
		/// </summary>
		public void Reset()
		{
			this.ResetTag();

			// Each entry is reset, which raises change notifications, before the dictionary is
			// cleared. The populated flag is not cleared here, so whether standard entries return
			// after the clear depends on how the base class handles InternalClear.
			TaskColumnSettings[] items = new TaskColumnSettings[this.Dictionary.Values.Count];
			this.Dictionary.Values.CopyTo(items, 0);

			for (int i = 0; i < items.Length; i++)
			{
				TaskColumnSettings item = items[i];
				item.Reset();
			}

			this.InternalClear();

		}

		/// <summary>
		/// Determines whether property values should be serialized.
		/// </summary>
		public bool ShouldSerialize()
		{
			if (this.ShouldSerializeTag())
				return true;

			// Reading Dictionary here may trigger population of the standard entries; those start
			// at defaults, so they do not make this return true by themselves.
			foreach (TaskColumnSettings item in this.Dictionary.Values)
			{
				if (item.ShouldSerialize())
					return true;
			}

			return false;
		}

        internal GridSettings GridSettings
        {
            get
            {
                return this.gridSettings;
            }
        }

        /// <summary>
        /// For UI design perposes only.
        /// </summary>        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        internal void AddCustomColumn(string key)
        {
            // Adds or replaces the entry for a custom key and raises a ColumnSettings change so
            // the grid can rebuild its columns.
            TaskColumnSettings item = new TaskColumnSettings(key, appearances);
            this.Dictionary[key] = item;
            item.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            this.NotifyPropChange(GridSettingsPropertyIds.ColumnSettings);
        }

        /// <summary>
        /// Copies settings collected on proxies during initialization into the real entries. The
        /// indexer creates an entry when the key is missing, so every proxy ends up with a real
        /// counterpart.
        /// </summary>
        internal void FixupProxies()
        {
            if (this.taskColumnSettingsProxies == null)
                return;

            // Proxies are not removed afterwards, so calling this again copies the same values
            // again.
            foreach (TaskColumnSettings proxy in this.taskColumnSettingsProxies.Values)
            {
                TaskColumnSettings columnSettings = this[proxy.Key];
                columnSettings.InitializeFrom(proxy);
            }
        }

        /// <summary>
        /// Returns the same proxy for repeated requests of one key during initialization, so
        /// several settings made to that column accumulate on one object.
        /// </summary>
        private TaskColumnSettings GetTaskColumnSettingsProxy(string key)
        {
            if (this.taskColumnSettingsProxies == null)
                this.taskColumnSettingsProxies = new Dictionary<string, TaskColumnSettings>();

            TaskColumnSettings columnSettingsProxy;
            bool exists = this.taskColumnSettingsProxies.TryGetValue(key, out columnSettingsProxy);

            if (exists)
                return columnSettingsProxy;

            // Proxies are not subscribed to change events and are not stored in the collection, so
            // changes to them raise no notifications until they are copied over.
            columnSettingsProxy = new TaskColumnSettings(key, appearances);
            this.taskColumnSettingsProxies[key] = columnSettingsProxy;
            return columnSettingsProxy;
        }

        /// <summary>
        /// For UI design perposes only.
        /// </summary>        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        internal void RemoveCustomColumn(string key)
        {
            TaskColumnSettings item = null;
            // Does nothing when the key is absent. Unsubscribes before removing so the removed
            // item no longer reports to this collection; the item is not disposed here.
            if (this.Dictionary.TryGetValue(key, out item))
            {
                item.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.Dictionary.Remove(key);
                this.NotifyPropChange(GridSettingsPropertyIds.ColumnSettings);
            }
        }
    }
	#endregion // TaskColumnSettingsCollection
}
