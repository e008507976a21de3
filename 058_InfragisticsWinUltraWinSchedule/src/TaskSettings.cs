using System;
using System.ComponentModel;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinSchedule
{
	#region TaskSettings

	/// <summary>
	/// A sub-object containing the settings that control whether and how tasks can be edited.
	/// </summary>
	[Serializable()]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
    public class TaskSettings : SubObjectBase, ISerializable
    {
		internal TaskSettings()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="TaskSettings"/> class.
		/// </summary>
		/// <param name="info">The <see cref="System.Runtime.Serialization.SerializationInfo"/> object containing the serialized reference data.</param>
		/// <param name="context">The <see cref="StreamingContext"/> object that contains the source and destination of the serialized stream.</param>
		protected TaskSettings(SerializationInfo info, StreamingContext context)
		{
			// Entries may arrive in any order and unknown names are skipped, so data written with
			// extra settings still loads. A name that is absent leaves its field at the Default
			// value set by the field initializer.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while (enumerator.MoveNext())
			{
				SerializationEntry entry = enumerator.Current;

				switch (entry.Name)
				{
					case "Enabled":
						// The current field value is passed as the fallback, so an entry that
						// cannot be read leaves the setting at DefaultableBoolean.Default rather
						// than failing the whole load.
						this.enabled = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.enabled);
						break;
					case "ReadOnly":
						this.readOnly = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.readOnly);
						break;
					case "AllowAddNew":
						this.allowAddNew = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowAddNew);
						break;
					case "AllowDelete":
						this.allowDelete = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowDelete);
						break;
					case "AllowEditDeadline":
						this.allowEditDeadline = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowEditDeadline);
						break;
					case "AllowEditDuration":
						this.allowEditDuration = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowEditDuration);
						break;
					case "AllowEditPercentComplete":
						this.allowEditPercentComplete = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowEditPercentComplete);
						break;
					case "AllowEditStartDateTime":
						this.allowEditStartDateTime = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.allowEditStartDateTime);
						break;
					case "Tag":
						// The tag is restored through the base class, matching SerializeTag in
						// GetObjectData; the entry name "Tag" must stay in step with what the base
						// class writes.
						base.DeserializeTag(entry);
						break;
				}
			}
		}

		#region AllowAddNew
		/// <summary>
		/// Gets/sets whether the user can add new tasks. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_AllowAddNew")]
        public DefaultableBoolean AllowAddNew
        {
            get
            {
                return this.allowAddNew;
            }
            set
            {
                // The equality check comes before validation, so assigning the current value is a
                // no-op that neither throws nor notifies. The same pattern is used by every setter
                // in this class.
                if (this.allowAddNew != value)
                {
                    // Casting an arbitrary integer to DefaultableBoolean compiles, so an undefined
                    // value is rejected here before it can reach the field or be serialized.
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("AllowAddNew");

					this.allowAddNew = value;

					// The notification is raised only after the field is updated, so listeners
					// read the new value.
					this.NotifyPropChange(TaskSettingsPropertyIds.AllowAddNew);
				}
			}
		}

		/// <summary>
		/// Returns true if the AllowAddNew property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeAllowAddNew()
		{
			// DefaultableBoolean.Default is the unset state, and it is also the value of the field
			// initializer. The deserialization constructor and Reset depend on that pairing, so
			// changing the initializer without changing this comparison would make an untouched
			// object report itself as changed.
			return this.allowAddNew != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowAddNew property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowAddNew()
		{
			// The reset goes through the setter so that listeners are notified, and it does
			// nothing when the value is already Default.
			this.AllowAddNew = DefaultableBoolean.Default;
		}
		#endregion //AllowAddNew

		#region AllowDelete
		/// <summary>
		/// Gets/sets whether the user can delete tasks. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_AllowDelete")]
        public DefaultableBoolean AllowDelete
        {
			get
			{
				return this.allowDelete;
			}
			set
			{
				// Assigning the same value again does nothing, which avoids redundant change
				// notifications.
				if (this.allowDelete != value)
				{
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("AllowDelete");

					this.allowDelete = value;

					this.NotifyPropChange( TaskSettingsPropertyIds.AllowDelete );
				}
			}
		}

		/// <summary>
		/// Returns true if the AllowDelete property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeAllowDelete()
		{
            return this.allowDelete != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowDelete property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowDelete()
		{
			this.AllowDelete = DefaultableBoolean.Default;
		}
		#endregion //AllowDelete

		#region AllowEditDeadline
		/// <summary>
		/// Gets/sets whether the user can edit the Deadline property of the scheduled task. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_AllowEditDeadline")]
        public DefaultableBoolean AllowEditDeadline
        {
            get
            {
                return this.allowEditDeadline;
            }
            set
            {
                if (this.allowEditDeadline != value)
                {
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("AllowEditDeadline");

					this.allowEditDeadline = value;

					this.NotifyPropChange(TaskSettingsPropertyIds.AllowEditDeadline);
				}
			}
		}

		/// <summary>
		/// Returns true if the AllowEditDeadline property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeAllowEditDeadline()
		{
			return this.allowEditDeadline != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowEditDeadline property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowEditDeadline()
		{
			this.AllowEditDeadline = DefaultableBoolean.Default;
		}
		#endregion //AllowEditDeadline

		#region AllowEditDuration
		/// <summary>
		/// Gets/sets whether the user can edit the Duration property of the scheduled task. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_AllowEditDuration")]
        public DefaultableBoolean AllowEditDuration
        {
            get
            {
                return this.allowEditDuration;
            }
            set
            {
                if (this.allowEditDuration != value)
                {
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("AllowEditDuration");

					this.allowEditDuration = value;

					this.NotifyPropChange(TaskSettingsPropertyIds.AllowEditDuration);
				}
			}
		}

		/// <summary>
		/// Returns true if the AllowEditDuration property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeAllowEditDuration()
		{
			return this.allowEditDuration != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowEditDuration property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowEditDuration()
		{
			this.AllowEditDuration = DefaultableBoolean.Default;
		}
		#endregion //AllowEditDuration

		#region AllowEditPercentComplete
		/// <summary>
		/// Gets/sets whether the user can edit the PercentComplete property of the scheduled task. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_AllowEditPercentComplete")]
        public DefaultableBoolean AllowEditPercentComplete
        {
            get
            {
                return this.allowEditPercentComplete;
            }
            set
            {
                if (this.allowEditPercentComplete != value)
                {
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("AllowEditPercentComplete");

					this.allowEditPercentComplete = value;

					this.NotifyPropChange(TaskSettingsPropertyIds.AllowEditPercentComplete);
				}
			}
		}

		/// <summary>
		/// Returns true if the AllowEditPercentComplete property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeAllowEditPercentComplete()
		{
            return this.allowEditPercentComplete != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowEditPercentComplete property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowEditPercentComplete()
		{
			this.AllowEditPercentComplete = DefaultableBoolean.Default;
		}
		#endregion //AllowEditPercentComplete

		#region AllowEditStartDateTime
		/// <summary>
        /// Gets/sets whether the user can edit the StartDateTime property of the scheduled task. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_AllowEditStartDateTime")]
        public DefaultableBoolean AllowEditStartDateTime
        {
			get
			{
				return this.allowEditStartDateTime;
			}
			set
			{
				if (this.allowEditStartDateTime != value)
				{
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("AllowEditStartDateTime");

                    this.allowEditStartDateTime = value;

					this.NotifyPropChange(TaskSettingsPropertyIds.AllowEditStartDateTime);
				}
			}
		}

		/// <summary>
		/// Returns true if the AllowEditStartDateTime property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeAllowEditStartDateTime()
		{
            return this.allowEditStartDateTime != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the AllowEditStartDateTime property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllowEditStartDateTime()
		{
			this.AllowEditStartDateTime = DefaultableBoolean.Default;
		}
		#endregion //AllowEditStartDateTime

		#region Enabled
        /// <summary>
        /// Enabled follows the same rules as the other settings. Default is the unset state and is
        /// never serialized, and an undefined enum value is rejected.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_Enabled")]
        public DefaultableBoolean Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                // An unchanged value skips validation and notification.
                if (this.enabled != value)
                {
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("Enabled");

					this.enabled = value;

					this.NotifyPropChange( TaskSettingsPropertyIds.Enabled );
				}
			}
		}

		/// <summary>
		/// Returns true if the Enabled property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeEnabled()
		{
			return this.enabled != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the Enabled property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetEnabled()
		{
			this.Enabled = DefaultableBoolean.Default;
		}
		#endregion //Enabled

		#region ReadOnly
		/// <summary>
		/// Gets/sets whether the tasks are read only. (Default: DefaultableBoolean.Default)
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_TaskSettings_P_ReadOnly")]
        public DefaultableBoolean ReadOnly
        {
			get
			{
				return this.readOnly;
			}
			set
			{
				// ReadOnly is kept separately from Enabled, and both are tri-state. This class
				// does not combine them; whatever reads them must resolve Default values on its
				// own.
				if (this.readOnly != value)
				{
                    if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new System.ComponentModel.InvalidEnumArgumentException("ReadOnly");

					this.readOnly = value;

					this.NotifyPropChange(TaskSettingsPropertyIds.ReadOnly);
				}
			}
		}

		/// <summary>
		/// Returns true if the ReadOnly property should be serialized.
		/// </summary>
		protected internal bool ShouldSerializeReadOnly()
		{
			return this.readOnly != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Resets the ReadOnly property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetReadOnly()
		{
			this.ReadOnly = DefaultableBoolean.Default;
		}
		#endregion // ReadOnly

		#region ShouldSerialize
		/// <summary>
		/// Returns true if any property of this object has been changed.
		/// </summary>
		/// <returns>True if any property has been changed.</returns>
		public bool ShouldSerialize()
		{
            // The short-circuit order does not matter for the result. Every setting and the tag
            // must be listed here, or an owner that consults this method will skip saving an
            // object whose only change is the omitted one.
            return this.ShouldSerializeEnabled()
                || this.ShouldSerializeReadOnly()
                || this.ShouldSerializeAllowAddNew()
                || this.ShouldSerializeAllowDelete()
                || this.ShouldSerializeAllowEditDeadline()
                || this.ShouldSerializeAllowEditDuration()
                || this.ShouldSerializeAllowEditPercentComplete()
                || this.ShouldSerializeAllowEditStartDateTime()
                || this.ShouldSerializeTag();

		}
		#endregion // ShouldSerialize

		#region Reset
		/// <summary>
		/// Resets the object to its default state.
		/// </summary>
		public void Reset()
		{
			// Each reset goes through the public property, so a change notification is raised for
			// every setting that was not already Default. Settings already at Default raise
			// nothing.
			this.ResetEnabled();
			this.ResetReadOnly();
			this.ResetAllowAddNew();
			this.ResetAllowDelete();
			this.ResetAllowEditDeadline();
			this.ResetAllowEditDuration();
			this.ResetAllowEditPercentComplete();
			this.ResetAllowEditStartDateTime();
			// The tag is cleared too, so afterwards ShouldSerialize returns false.
			this.ResetTag();
		}
		#endregion	// Reset

		#region ISerializable Members

		/// <summary>
		/// Only non-default values are written, each gated by the same ShouldSerialize method the
		/// designer uses. A new setting therefore needs a matching case in the deserialization
		/// constructor under the same entry name, or its value is lost on reload.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this.ShouldSerializeEnabled())
				Utils.SerializeProperty(info, "Enabled", this.enabled);

			if (this.ShouldSerializeReadOnly())
				Utils.SerializeProperty(info, "ReadOnly", this.readOnly);

			if (this.ShouldSerializeAllowAddNew())
				Utils.SerializeProperty(info, "AllowAddNew", this.allowAddNew);

			if (this.ShouldSerializeAllowDelete())
				Utils.SerializeProperty(info, "AllowDelete", this.allowDelete);

			if (this.ShouldSerializeAllowEditDeadline())
				Utils.SerializeProperty(info, "AllowEditDeadline", this.allowEditDeadline);

			if (this.ShouldSerializeAllowEditDuration())
				Utils.SerializeProperty(info, "AllowEditDuration", this.allowEditDuration);

			if (this.ShouldSerializeAllowEditPercentComplete())
				Utils.SerializeProperty(info, "AllowEditPercentComplete", this.allowEditPercentComplete);

			if (this.ShouldSerializeAllowEditStartDateTime())
				Utils.SerializeProperty(info, "AllowEditStartDateTime", this.allowEditStartDateTime);

			if (this.ShouldSerializeTag())
				this.SerializeTag(info);
		}


		#endregion

		#region Private Data

		/// <summary>
		/// Every field starts at Default. The deserialization constructor leaves a field at that
		/// value when its entry is absent, which matches GetObjectData omitting default values.
		/// </summary>
		private DefaultableBoolean allowAddNew = DefaultableBoolean.Default;
		private DefaultableBoolean allowDelete = DefaultableBoolean.Default;
		private DefaultableBoolean allowEditDeadline = DefaultableBoolean.Default;
		private DefaultableBoolean allowEditDuration = DefaultableBoolean.Default;
		private DefaultableBoolean allowEditPercentComplete = DefaultableBoolean.Default;
		private DefaultableBoolean allowEditStartDateTime = DefaultableBoolean.Default;
		private DefaultableBoolean enabled = DefaultableBoolean.Default;
		private DefaultableBoolean readOnly = DefaultableBoolean.Default;

		#endregion
	}
	#endregion
}
