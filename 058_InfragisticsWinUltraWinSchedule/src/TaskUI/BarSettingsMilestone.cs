/*
 * Holds the display settings for milestone bars: indicator size and visibility, the left and right
 * bar text fields with their date format, and three appearances. Each setter notifies only when
 * the value differs. Each property has a ShouldSerialize/Reset pair that treats Default, empty or
 * null as unset, and ShouldSerialize and Reset combine them all plus the tag. Appearances sit in
 * an index-addressed holder array built on first use, and holder changes are re-raised as changes
 * of this object. Only set values are serialized, and events are re-hooked after deserialization.
 * Defining DEBUG keeps the Debug.Assert index checks in every build.
 */
#define DEBUG

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule.TaskUI
{
    /// <summary>
    /// Settings that control how milestone bars are displayed.
    /// </summary>
    [Serializable]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BarSettingsMilestone : SubObjectBase, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// These are slot numbers in appearanceHolders. NextIndex equals the slot count and is what
        /// AppearancePropertyCount returns.
        /// </summary>
        internal const int EndIndicatorAppearanceIndex = 0;
        internal const int DeadlineIndicatorAppearanceIndex = 1;
        internal const int BarTextAppearanceIndex = 2;
        internal const int NextIndex = 3;

        /// <summary>
        /// Size.Empty marks the size as unset for serialization and reset.
        /// </summary>
        private Size indicatorSize = Size.Empty;
        private DefaultableBoolean deadlineIndicatorVisible = DefaultableBoolean.Default;
        private DefaultableBoolean endIndicatorVisible = DefaultableBoolean.Default;
        private BarTextField barTextLeft = BarTextField.Default;
        private BarTextField barTextRight = BarTextField.Default;
        /// <summary>
        /// Null means unset, and the getter reports it as an empty string.
        /// </summary>
        private string barTextDateTimeFormat = null;
        /// <summary>
        /// Created on first use with AppearancePropertyCount entries. A null array or slot means
        /// that appearance was never touched.
        /// </summary>
        protected AppearanceHolder[] appearanceHolders = null;

        internal BarSettingsMilestone()
        {
        }

        #region BarTextDateTimeFormat

        [LocalizedDescription("LD_BarSettingsMilestone_BarTextDateTimeFormat")]
        [LocalizedCategory("LC_Format")]
        public string BarTextDateTimeFormat
        {
            // Never returns null: an unset format reads as string.Empty.
            get { return this.barTextDateTimeFormat == null ? string.Empty : this.barTextDateTimeFormat; }
            set
            {
                // The comparison is against the raw field. Assigning null over an unset value, or
                // the same string again, does nothing. Assigning "" over null passes, stores "",
                // and still counts as unset for serialization.
                if (value != this.barTextDateTimeFormat)
                {
                    // Validation runs before the field is assigned. If VerifyDateTimeFormat
                    // throws, the previous format stays.
                    Task.VerifyDateTimeFormat(value);
                    this.barTextDateTimeFormat = value;
                    this.NotifyPropChange(TaskPropertyIds.BarTextDateTimeFormat);
                }
            }
        }

        protected internal bool ShouldSerializeBarTextDateTimeFormat()
        {
            // Null and empty both count as unset, matching the getter.
            return !string.IsNullOrEmpty(this.barTextDateTimeFormat);
        }

        protected void ResetBarTextDateTimeFormat()
        {
            // Goes through the setter, so clearing a set format raises a change notification.
            this.BarTextDateTimeFormat = null;
        }

        #endregion

        #region BarTextLeft

        [LocalizedDescription("LD_BarSettingsMilestone_BarTextLeft")]
        [LocalizedCategory("LC_Data")]
        public BarTextField BarTextLeft
        {
            get { return this.barTextLeft; }
            set
            {
                // Each scalar setter here follows this pattern: it stores the value and notifies
                // with its TaskPropertyIds value only on an actual change.
                if (value != this.barTextLeft)
                {
                    this.barTextLeft = value;
                    this.NotifyPropChange(TaskPropertyIds.BarTextLeft);
                }
            }
        }

        protected internal bool ShouldSerializeBarTextLeft()
        {
            // Default is the unset value, so any explicit field choice gets serialized.
            return this.barTextLeft != BarTextField.Default;
        }

        protected void ResetBarTextLeft()
        {
            // Resets through the setter, so listeners hear about the change when a value had been
            // set.
            this.BarTextLeft = BarTextField.Default;
        }

        #endregion

        #region BarTextRight

        [LocalizedDescription("LD_BarSettingsMilestone_BarTextRight")]
        [LocalizedCategory("LC_Data")]
        public BarTextField BarTextRight
        {
            get { return this.barTextRight; }
            set
            {
                if (value != this.barTextRight)
                {
                    this.barTextRight = value;
                    this.NotifyPropChange(TaskPropertyIds.BarTextRight);
                }
            }
        }

        protected internal bool ShouldSerializeBarTextRight()
        {
            return this.barTextRight != BarTextField.Default;
        }

        protected void ResetBarTextRight()
        {
            this.BarTextRight = BarTextField.Default;
        }

        #endregion

        #region BarTextAppearance

        [LocalizedDescription("LD_BarSettingsMilestone_BarTextAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase BarTextAppearance
        {
            // Reading creates the holder for this slot on demand, so just getting the appearance
            // allocates it.
            get { return this.GetAppearance(BarTextAppearanceIndex); }
            set
            {
                // SetAppearance reports whether the stored value was replaced. Assigning the value
                // already held raises no notification.
                bool changed = this.SetAppearance(BarTextAppearanceIndex, value);
                if (changed)
                    this.NotifyPropChange(TaskPropertyIds.BarTextAppearance);
            }
        }

        protected internal bool ShouldSerializeBarTextAppearance()
        {
            // Serialized only when a holder exists, holds an appearance, and that holder itself
            // asks to be serialized.
            return this.GetShouldSerializeAppearance(BarTextAppearanceIndex);
        }

        protected void ResetBarTextAppearance()
        {
            // ResetAppearance notifies only when the slot actually holds an appearance.
            this.ResetAppearance(BarTextAppearanceIndex, TaskPropertyIds.BarTextAppearance);
        }

        #endregion

        #region DeadlineIndicatorAppearance

        [LocalizedDescription("LD_BarSettingsMilestone_DeadlineIndicatorAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase DeadlineIndicatorAppearance
        {
            get { return this.GetAppearance(DeadlineIndicatorAppearanceIndex); }
            set
            {
                // Follows the same index-based set-and-notify path as the bar text appearance,
                // using the deadline slot.
                bool changed = this.SetAppearance(DeadlineIndicatorAppearanceIndex, value);
                if (changed)
                    this.NotifyPropChange(TaskPropertyIds.DeadlineIndicatorAppearance);
            }
        }

        protected internal bool ShouldSerializeDeadlineIndicatorAppearance()
        {
            return this.GetShouldSerializeAppearance(DeadlineIndicatorAppearanceIndex);
        }

        protected void ResetDeadlineIndicatorAppearance()
        {
            // Resets the deadline slot through its holder. The holder stays in the array
            // afterwards.
            this.ResetAppearance(DeadlineIndicatorAppearanceIndex, TaskPropertyIds.DeadlineIndicatorAppearance);
        }

        #endregion

        #region DeadlineIndicatorVisible

        [LocalizedDescription("LD_BarSettingsMilestone_DeadlineIndicatorVisible")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean DeadlineIndicatorVisible
        {
            get { return this.deadlineIndicatorVisible; }
            set
            {
                // Default defers the decision to other settings; only True or False is serialized.
                if (value != this.deadlineIndicatorVisible)
                {
                    this.deadlineIndicatorVisible = value;
                    this.NotifyPropChange(TaskPropertyIds.DeadlineIndicatorVisible);
                }
            }
        }

        protected internal bool ShouldSerializeDeadlineIndicatorVisible()
        {
            return this.deadlineIndicatorVisible != DefaultableBoolean.Default;
        }

        protected void ResetDeadlineIndicatorVisible()
        {
            // Returns the property to Default through the setter, notifying if it was True or
            // False.
            this.DeadlineIndicatorVisible = DefaultableBoolean.Default;
        }

        #endregion

        #region IndicatorSize

        [LocalizedDescription("LD_BarSettingsMilestone_IndicatorSize")]
        [LocalizedCategory("LC_Appearance")]
        public Size IndicatorSize
        {
            get { return this.indicatorSize; }
            set
            {
                // Sizes are compared by width and height, so reassigning the same dimensions
                // raises nothing.
                if (value != this.indicatorSize)
                {
                    this.indicatorSize = value;
                    this.NotifyPropChange(TaskPropertyIds.IndicatorSize);
                }
            }
        }

        protected internal bool ShouldSerializeIndicatorSize()
        {
            // IsEmpty is true only for 0x0. A size such as 0x10 still counts as set and is
            // serialized.
            return !this.indicatorSize.IsEmpty;
        }

        protected void ResetIndicatorSize()
        {
            // Assigning Size.Empty through the setter clears the size and notifies if one was set.
            this.IndicatorSize = Size.Empty;
        }

        #endregion

        #region EndIndicatorAppearance

        [LocalizedDescription("LD_BarSettingsMilestone_EndIndicatorAppearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase EndIndicatorAppearance
        {
            get { return this.GetAppearance(EndIndicatorAppearanceIndex); }
            set
            {
                // Stores into the end indicator slot and notifies only on replacement.
                bool changed = this.SetAppearance(EndIndicatorAppearanceIndex, value);
                if (changed)
                    this.NotifyPropChange(TaskPropertyIds.EndIndicatorAppearance);
            }
        }

        protected internal bool ShouldSerializeEndIndicatorAppearance()
        {
            // Checks the end indicator slot with the same rules as the other appearances.
            return this.GetShouldSerializeAppearance(EndIndicatorAppearanceIndex);
        }

        protected void ResetEndIndicatorAppearance()
        {
            this.ResetAppearance(EndIndicatorAppearanceIndex, TaskPropertyIds.EndIndicatorAppearance);
        }

        #endregion

        #region EndIndicatorVisible

        [LocalizedDescription("LD_BarSettingsMilestone_EndIndicatorVisible")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean EndIndicatorVisible
        {
            get { return this.endIndicatorVisible; }
            set
            {
                // Notifies with EndIndicatorVisible only when the value changes.
                if (value != this.endIndicatorVisible)
                {
                    this.endIndicatorVisible = value;
                    this.NotifyPropChange(TaskPropertyIds.EndIndicatorVisible);
                }
            }
        }

        protected internal bool ShouldSerializeEndIndicatorVisible()
        {
            // Only True or False is serialized; Default is treated as unset.
            return this.endIndicatorVisible != DefaultableBoolean.Default;
        }

        protected void ResetEndIndicatorVisible()
        {
            this.EndIndicatorVisible = DefaultableBoolean.Default;
        }

        #endregion

        public virtual bool ShouldSerialize()
        {
            // True if any single property or the tag differs from its default. Evaluation stops at
            // the first one found.
            return this.ShouldSerializeIndicatorSize()
                || this.ShouldSerializeEndIndicatorAppearance()
                || this.ShouldSerializeEndIndicatorVisible()
                || this.ShouldSerializeBarTextAppearance()
                || this.ShouldSerializeBarTextLeft()
                || this.ShouldSerializeBarTextRight()
                || this.ShouldSerializeBarTextDateTimeFormat()
                || this.ShouldSerializeDeadlineIndicatorAppearance()
                || this.ShouldSerializeDeadlineIndicatorVisible()
                || this.ShouldSerializeTag();
        }

        public virtual void Reset()
        {
            // Each reset goes through its own property or appearance helper, so notifications fire
            // only for values that were actually set. Appearance holders are reset in place, not
            // removed from the array.
            this.ResetIndicatorSize();
            this.ResetEndIndicatorAppearance();
            this.ResetEndIndicatorVisible();
            this.ResetBarTextAppearance();
            this.ResetBarTextLeft();
            this.ResetBarTextRight();
            this.ResetBarTextDateTimeFormat();
            this.ResetDeadlineIndicatorAppearance();
            this.ResetDeadlineIndicatorVisible();
            this.ResetTag();
        }

        protected override void OnDispose()
        {
            // Base disposal runs first. Then each holder is unhooked and its appearance disposed.
            base.OnDispose();
            this.DisposeAppearances();
        }

        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // Any change from an appearance holder is re-raised as a BarSettingsMilestone change
            // of the timeline settings, with the original change attached.
            this.NotifyPropChange(TimelineSettingsPropertyIds.BarSettingsMilestone, propChange);
        }

        public void InitializeFrom(BarSettingsMilestone source)
        {
            // Starts from a clean state, so properties unset in the source end up at their
            // defaults here.
            this.Reset();

            if (source.appearanceHolders != null)
            {
                // Holders are copied slot by slot. Only source slots holding an appearance get a
                // holder here, and it copies the source holder's settings into a holder owned by
                // this object.
                int count = this.AppearancePropertyCount;
                this.CreateAppearanceHolderArray(count);
                for (int i = 0; i < count; i++)
                {
                    AppearanceHolder sourceHolder = source.appearanceHolders[i];
                    if (sourceHolder != null && sourceHolder.HasAppearance)
                    {
                        this.CreateAppearanceHolder(i);
                        this.appearanceHolders[i].InitializeFrom(sourceHolder);
                    }
                }
            }

            // These fields are assigned directly, bypassing the setters. No change notifications
            // or format validation happen for the copied values.
            if (source.ShouldSerializeIndicatorSize())
                this.indicatorSize = source.indicatorSize;
            if (source.ShouldSerializeEndIndicatorVisible())
                this.endIndicatorVisible = source.endIndicatorVisible;
            if (source.ShouldSerializeBarTextLeft())
                this.barTextLeft = source.barTextLeft;
            if (source.ShouldSerializeBarTextRight())
                this.barTextRight = source.barTextRight;
            if (source.ShouldSerializeBarTextDateTimeFormat())
                this.barTextDateTimeFormat = source.barTextDateTimeFormat;
            if (source.ShouldSerializeDeadlineIndicatorVisible())
                this.deadlineIndicatorVisible = source.deadlineIndicatorVisible;

            // The tag is copied as is, including an unset one.
            this.tagValue = source.tagValue;
        }

        public override string ToString()
        {
            // Returns an empty string instead of the type name.
            return string.Empty;
        }

        #region Appearance helpers

        internal virtual int AppearancePropertyCount
        {
            // This class uses three slots, set by NextIndex.
            get { return NextIndex; }
        }

        internal AppearanceBase GetAppearance(int index)
        {
            int count = this.AppearancePropertyCount;
            // Out-of-range indexes trip the assertion and return null in place of an appearance.
            if (index < 0 || index >= count)
            {
                Debug.Assert(false, "Invalid index in GetAppearance method.");
                return null;
            }

            // Allocates the full-size array on first use; later calls leave it alone.
            this.CreateAppearanceHolderArray(count);
            // A missing holder is created and its change event hooked here. Reading any valid slot
            // therefore always returns a holder's appearance.
            if (this.appearanceHolders[index] == null)
            {
                this.appearanceHolders[index] = new AppearanceHolder();
                this.appearanceHolders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }

            this.SetCollection(this.appearanceHolders[index]);
            return this.appearanceHolders[index].Appearance;
        }

        internal bool SetAppearance(int index, AppearanceBase value)
        {
            int count = this.AppearancePropertyCount;
            if (index < 0 || index >= count)
            {
                Debug.Assert(false, "Invalid index specified in SetAppearance method.");
                return false;
            }

            this.CreateAppearanceHolderArray(count);
            // Makes sure the slot has a hooked holder before comparing, so even an unchanged
            // assignment allocates it.
            this.CreateAppearanceHolder(index);
            this.SetCollection(this.appearanceHolders[index]);

            // A value is stored only when it differs. True is returned only then, so the caller
            // notifies only on a real change.
            if (value != this.appearanceHolders[index].Appearance)
            {
                this.appearanceHolders[index].Appearance = value;
                return true;
            }

            return false;
        }

        internal void CreateAppearanceHolderArray(int propertyCount)
        {
            // Creates the array only when none exists. A later call with a different count does
            // not resize it.
            if (this.appearanceHolders == null)
                this.appearanceHolders = new AppearanceHolder[propertyCount];
        }

        internal void CreateAppearanceHolder(int index)
        {
            // The caller must have created the array first. The change event is hooked once, when
            // the holder is created, and an existing holder is left untouched.
            if (this.appearanceHolders[index] == null)
            {
                this.appearanceHolders[index] = new AppearanceHolder();
                this.appearanceHolders[index].SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }
        }

        internal bool GetHasAppearance(int index)
        {
            int count = this.AppearancePropertyCount;
            if (index < 0 || index >= count)
            {
                Debug.Assert(false, "Invalid index specified in GetHasAppearance method.");
                return false;
            }

            // A slot counts only when the array, the holder and its appearance all exist. No
            // holder is created by this check.
            return this.appearanceHolders != null
                && this.appearanceHolders[index] != null
                && this.appearanceHolders[index].HasAppearance;
        }

        internal bool GetShouldSerializeAppearance(int index)
        {
            int count = this.AppearancePropertyCount;
            if (index < 0 || index >= count)
            {
                Debug.Assert(false, "Invalid index specified in GetShouldSerializeAppearance method.");
                return false;
            }

            // The existence check runs first, so the holder's own ShouldSerialize is called only
            // on a holder that exists.
            return this.GetHasAppearance(index) && this.appearanceHolders[index].ShouldSerialize();
        }

        internal void ResetAppearance(int index, TaskPropertyIds propId)
        {
            int count = this.AppearancePropertyCount;
            if (index < 0 || index >= count)
            {
                Debug.Assert(false, "Invalid index specified in ResetAppearance method.");
            }
            else if (this.GetHasAppearance(index))
            {
                // Reached only for a slot holding an appearance. Resetting an untouched slot
                // raises no notification.
                this.appearanceHolders[index].Reset();
                this.NotifyPropChange(propId);
            }
        }

        private void SetCollection(AppearanceHolder appearanceHolder)
        {
        }

        internal void DisposeAppearances()
        {
            if (this.appearanceHolders != null)
            {
                int count = this.AppearancePropertyCount;
                for (int i = 0; i < count; i++)
                {
                    AppearanceHolder holder = this.appearanceHolders[i];
                    if (holder != null)
                    {
                        // Each holder is unhooked, its appearance disposed if present, and its
                        // slot cleared. The array itself stays allocated.
                        holder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                        if (holder.HasAppearance)
                            holder.Appearance.Dispose();
                        this.appearanceHolders[i] = null;
                    }
                }
            }
        }

        internal void HookAppearanceEvents()
        {
            if (this.appearanceHolders != null)
            {
                int count = this.AppearancePropertyCount;
                for (int i = 0; i < count; i++)
                {
                    AppearanceHolder holder = this.appearanceHolders[i];
                    // Holders restored by the serialization constructor have no handler attached
                    // until this runs.
                    if (holder != null)
                        holder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
            }
        }

        #endregion

        #region Serialization

        protected BarSettingsMilestone(SerializationInfo info, StreamingContext context)
        {
            // Entries are matched by name, so their order does not matter and unknown names are
            // skipped.
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                switch (entry.Name)
                {
                    case "IndicatorSize":
                        this.indicatorSize = (Size)Utils.DeserializeProperty(entry, typeof(Size), Size.Empty);
                        break;
                    case "EndIndicatorAppearance":
                        // The holder array is created only when an appearance entry is present.
                        // The restored holder is stored without hooking its events; that waits for
                        // OnDeserialization.
                        this.CreateAppearanceHolderArray(this.AppearancePropertyCount);
                        this.appearanceHolders[EndIndicatorAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
                        break;
                    case "EndIndicatorVisible":
                        this.endIndicatorVisible = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), DefaultableBoolean.Default);
                        break;
                    case "BarTextAppearance":
                        this.CreateAppearanceHolderArray(this.AppearancePropertyCount);
                        this.appearanceHolders[BarTextAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
                        break;
                    case "BarTextLeft":
                        this.barTextLeft = (BarTextField)Utils.DeserializeProperty(entry, typeof(BarTextField), BarTextField.Default);
                        break;
                    case "BarTextRight":
                        this.barTextRight = (BarTextField)Utils.DeserializeProperty(entry, typeof(BarTextField), BarTextField.Default);
                        break;
                    case "BarTextDateTimeFormat":
                        this.barTextDateTimeFormat = (string)Utils.DeserializeProperty(entry, typeof(string), null);
                        break;
                    case "DeadlineIndicatorVisible":
                        this.deadlineIndicatorVisible = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), DefaultableBoolean.Default);
                        break;
                    case "DeadlineIndicatorAppearance":
                        this.CreateAppearanceHolderArray(this.AppearancePropertyCount);
                        this.appearanceHolders[DeadlineIndicatorAppearanceIndex] = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), null);
                        break;
                    case "Tag":
                        // The tag entry is restored through the base class helper.
                        this.DeserializeTag(entry);
                        break;
                }
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Forwards the interface call to the protected virtual method, so subclasses can add
            // their own entries.
            this.GetObjectData(info, context);
        }

        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only values differing from their defaults are written. They use the same entry names
            // the serialization constructor reads.
            if (this.ShouldSerializeIndicatorSize())
                Utils.SerializeProperty(info, "IndicatorSize", this.indicatorSize);
            if (this.GetShouldSerializeAppearance(EndIndicatorAppearanceIndex))
                Utils.SerializeProperty(info, "EndIndicatorAppearance", this.appearanceHolders[EndIndicatorAppearanceIndex]);
            if (this.ShouldSerializeEndIndicatorVisible())
                Utils.SerializeProperty(info, "EndIndicatorVisible", this.endIndicatorVisible);
            if (this.GetShouldSerializeAppearance(BarTextAppearanceIndex))
                Utils.SerializeProperty(info, "BarTextAppearance", this.appearanceHolders[BarTextAppearanceIndex]);
            if (this.ShouldSerializeBarTextLeft())
                Utils.SerializeProperty(info, "BarTextLeft", this.barTextLeft);
            if (this.ShouldSerializeBarTextRight())
                Utils.SerializeProperty(info, "BarTextRight", this.barTextRight);
            if (this.ShouldSerializeBarTextDateTimeFormat())
                Utils.SerializeProperty(info, "BarTextDateTimeFormat", this.barTextDateTimeFormat);
            if (this.ShouldSerializeDeadlineIndicatorVisible())
                Utils.SerializeProperty(info, "DeadlineIndicatorVisible", this.deadlineIndicatorVisible);
            if (this.GetShouldSerializeAppearance(DeadlineIndicatorAppearanceIndex))
                Utils.SerializeProperty(info, "DeadlineIndicatorAppearance", this.appearanceHolders[DeadlineIndicatorAppearanceIndex]);
            // The tag is written only when it is set.
            if (this.ShouldSerializeTag())
                this.SerializeTag(info, "Tag");
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.OnDeserialization();
        }

        protected virtual void OnDeserialization()
        {
            // Runs after deserialization completes and attaches change handlers to the restored
            // holders.
            this.HookAppearanceEvents();
        }

        #endregion
    }
}
