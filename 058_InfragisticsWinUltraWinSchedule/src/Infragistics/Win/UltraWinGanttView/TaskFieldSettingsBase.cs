using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinSchedule;
using System.Reflection;

namespace Infragistics.Win.UltraWinGanttView
{
	#region TaskFieldSettingsBase
	/// <summary>
	/// Abstract base class for objects representing TaskGrid cell and column settings.
	/// </summary>
	[Serializable()]
	[InfragisticsFeature(Version = "10.1", FeatureName = FeatureInfo.FeatureName, SubFeatureName = FeatureInfo.SubFeatureName_TaskSettings)]
	public abstract class TaskFieldSettingsBase : SubObjectBaseWithAppearanceManager
	{
        /// <summary>
        /// The slots of the appearance manager of the column and cell settings, in the order of
        /// their AppearanceManagerPropIds: the cells' appearance first, then the header's.
        /// </summary>
        internal enum AppearanceIndex
        {
            Cell = 0,
            Header = 1,
        }

        private TaskField taskField;
        private const DefaultableBoolean DEFAULT_ENABLED = DefaultableBoolean.False;
        private const DefaultableBoolean DEFAULT_READONLY = DefaultableBoolean.False;

        private string key;

        private DefaultableBoolean enabled = DefaultableBoolean.False;
        private DefaultableBoolean readOnly = DefaultableBoolean.False;

        /// <summary>
        /// Builds settings from a string key. A key found in GridSettings.TaskFieldsDictionary maps
        /// to its standard TaskField; any other key is treated as a custom field, so the object
        /// then reports TaskField.Custom while Key keeps the given text.
        /// </summary>
        internal TaskFieldSettingsBase(string key, AppearancesCollection appearances)
            : base(appearances)
        {
            // The key is stored as given and is also the name this object is looked up by in the
            // settings collections, so it must match the collection key it was added under.
            this.key = key.ToString();

            TaskField taskField;
            // The lookup is by exact string, so a key that differs only in letter case from a
            // standard field name does not map to that field unless the dictionary itself compares
            // without case.
            bool b = GridSettings.TaskFieldsDictionary.TryGetValue(key, out taskField);
            
            if (b)
                this.taskField = taskField;
            else
                this.taskField = TaskField.Custom;
        }

        /// <summary>
        /// Builds settings for a standard field; the key becomes the enum name, for example
        /// TaskField.TaskName gives the key "TaskName". Custom fields have no single name to derive
        /// a key from, so they are refused here and must use the string constructor.
        /// </summary>
        internal TaskFieldSettingsBase(TaskField taskField, AppearancesCollection appearances)
            : base(appearances)
        {
            this.key = taskField.ToString();
            if (taskField == TaskField.Custom)
                throw new InvalidEnumArgumentException(
                    "Custom TaskFields must be constructed using a string key.");
            this.taskField = taskField;
        }

        #region Protected Constructor

        /// <summary>
        /// Initializes a new <see cref="TaskFieldSettingsBase"/>. This constructor is used to create <see cref="TaskCellSettings"/> and <see cref="TaskColumnSettings"/> objects.
        /// </summary>
        /// <param name="info">The SerializationInfo.</param>
        /// <param name="context">The StreamingContext.</param>
        protected TaskFieldSettingsBase(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Entries are matched by name, so their order in the stream does not matter, and a
            // name not listed here is skipped. A property that was not written because it held its
            // default keeps the field initializer value, which is False for Enabled and ReadOnly.
            SerializationInfoEnumerator en = info.GetEnumerator();

            while (en.MoveNext())
            {
                SerializationEntry entry = en.Current;
                switch (entry.Name)
                {
                    case "Enabled":
                        this.enabled = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.enabled);
                        break;
                    case "ReadOnly":
                        this.readOnly = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.readOnly);
                        break;
                    case "TaskField":

                        this.taskField = (TaskField)Utils.DeserializeProperty(entry, typeof(TaskField), this.taskField);
                        break;
                    case "Key":

                        this.key = (string)Utils.DeserializeProperty(entry, typeof(string), this.key);
                        break;
                }
                
            }
        }

        #endregion Protected Constructor

        #region Public Properties

        #region Enabled

        /// <summary>
        /// Returns or sets whether the cell or column is enabled for editing.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <see cref="TaskFieldSettingsBase.Enabled"/> property determines whether a particular cell or column is enabled for editing or not. If the cell or column is not enabled for editing, the appearance of the cell or column will be adjusted to reflect that.
        /// </para>
        /// </remarks>
        /// <seealso cref="TaskFieldSettingsBase.ReadOnly"/>
        /// <seealso cref="TaskGridSettings.Enabled"/>
        /// <seealso cref="TaskColumnSettings.Enabled"/>
        /// <seealso cref="TaskCellSettings.Enabled"/>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskFieldSettingsBase_P_Enabled")]
		public DefaultableBoolean Enabled
		{
			// False is both the initial value and the reset value, so ShouldSerializeEnabled and
			// ResetEnabled stay consistent only while they all use the same default.
			get { return this.enabled; }
			set
			{
				// Assigning the current value does nothing, so no change notification is raised
				// and listeners see only real changes.
				if (this.enabled != value)
				{
					// Validation runs only when the value differs, so an undefined enum value
					// equal to the current one would pass silently; any other undefined value
					// throws before the field is touched.
					if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("Enabled");

					this.enabled = value;

					// Notifies after the field is updated so that handlers reading Enabled see the
					// new value.
					this.NotifyPropChange(TaskFieldSettingsBasePropertyIds.Enabled);
				}
			}
		}

        /// <summary>
        /// Determines whether the <see cref="Enabled"/> property should be serialized for this instance of this class.
        /// </summary>
        protected internal bool ShouldSerializeEnabled()
        {
            // Only values other than False are written; False is restored on load by the field
            // initializer.
            return this.enabled != DefaultableBoolean.False;
        }

        /// <summary>
        /// Resets the <see cref="Enabled"/> property to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnabled()
		{
			// Goes through the property setter so a real reset raises the same change notification
			// as any other assignment.
			this.Enabled = DefaultableBoolean.False;
		}

        #endregion //Enabled

        #region ReadOnly

        /// <summary>
        /// Returns or sets whether the cell or the field is configured as read-only.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The <see cref="TaskFieldSettingsBase.ReadOnly"/> property determines whether a particular cell or column is read-only or not. If the cell or column is read-only, the appearance of the cell or column will be adjusted to reflect that and the content will not be editable. The <see cref="TaskFieldSettingsBase.ReadOnly"/> setting only applies to cells or columns that are editable, which can be determined using the <see cref="TaskFieldSettingsBase.Enabled"/> property.
        /// </para>
        /// </remarks>
        /// <seealso cref="TaskFieldSettingsBase.Enabled"/>
        /// <seealso cref="TaskGridSettings.ReadOnly"/>
        /// <seealso cref="TaskColumnSettings.ReadOnly"/>
        /// <seealso cref="TaskCellSettings.ReadOnly"/>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskFieldSettingsBase_P_ReadOnly")]
		public DefaultableBoolean ReadOnly
		{
			get { return this.readOnly; }
			set
			{
				// Same rule as Enabled: no-op on equal value, validation and notification only on
				// a change.
				if (this.readOnly != value)
				{
					if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
						throw new System.ComponentModel.InvalidEnumArgumentException("ReadOnly");

					this.readOnly = value;

					this.NotifyPropChange(TaskFieldSettingsBasePropertyIds.ReadOnly);
				}
			}
		}

        /// <summary>
        /// Determines whether the <see cref="ReadOnly"/> property should be serialized for this instance of this class.
        /// </summary>
        protected internal bool ShouldSerializeReadOnly()
        {
            // Only values other than False are written, matching the default restored on load.
            return this.readOnly != DefaultableBoolean.False;
        }

        /// <summary>
        /// Resets the <see cref="ReadOnly"/> property to its default value.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetReadOnly()
		{
			// Uses the setter so the reset is reported as a property change.
			this.ReadOnly = DefaultableBoolean.False;
		}

        #endregion ReadOnly

        #region TaskField

        /// <summary>
        /// Returns the corresponding <see cref="Infragistics.Win.UltraWinSchedule.TaskField"/> for this object. If the 
        /// object represents a custom field, the value will be <b>Custom</b>. Otherwise, the object represents a standard 
        /// <see cref="Infragistics.Win.UltraWinSchedule.TaskField"/>.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskFieldSettingsBase_P_TaskField")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public TaskField TaskField
		{
			get { return this.taskField; }
		}

        #endregion TaskField
        #region Key
        
        /// <summary>
        /// Returns the key used to hold this item in a <see cref="TaskFieldSettingsBase"/> collection.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskFieldSettingsBase_P_Key")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Key
        {
            get
            {
                return this.key;
            }
        }

        #endregion Key

        #endregion //Public Properties

        #region Serialization Methods

        #region GetObjectData

        /// <summary>
        /// Called by the runtimes serialization engine when it is serializing a control.
        /// </summary>
        /// <param name="info">
        /// Serialization info.
        /// </param>
        /// <param name="context">
        /// Streaming context.
        /// </param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base writes its own state first; TaskField and Key follow and are always written
            // because they identify which field the restored object belongs to.
            base.GetObjectData(info, context);
            if (this.ShouldSerializeEnabled()) Utils.SerializeProperty(info, "Enabled", this.enabled);
            if (this.ShouldSerializeReadOnly()) Utils.SerializeProperty(info, "ReadOnly", this.readOnly);

            // TaskField and Key are written even when every other property is at its default, so a
            // restored object keeps its identity, including custom keys.
            Utils.SerializeProperty(info, "TaskField", this.taskField);
            Utils.SerializeProperty(info, "Key", this.key);
        }

        #endregion GetObjectData

        #endregion Serialization Methods

        #region Base Class Overrides

        #region Reset

        /// <summary>
        /// Resets property values to their defaults.
        /// </summary>
		public override void Reset()
		{
			// Resets only the editable behaviour properties; TaskField and Key are identity and
			// are left unchanged.
			base.Reset();
			this.ResetEnabled();
			this.ResetReadOnly();
		}

        #endregion //Reset

        #region ShouldSerialize

        /// <summary>
        /// Determines whether properties should be serialized.
        /// </summary>
		public override bool ShouldSerialize()
		{
			// True when the base state or any behaviour property differs from its default; Key and
			// TaskField alone never make an object worth saving.
			return base.ShouldSerialize()
				|| this.ShouldSerializeEnabled()
				|| this.ShouldSerializeReadOnly();
		}

        #endregion //ShouldSerialize

        #endregion //Base Class Overrides

	}
	#endregion //TaskFieldSettingsBase
}
