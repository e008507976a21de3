#region Using directives

using System;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.Permissions;

using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinSchedule.TaskUI;

#endregion // Using directives

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>
	/// Settings that control the behavior and styling of timeline bars.
	/// </summary>
	[Serializable()]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
    public class TimelineSettings : SubObjectBase, ISerializable
	{
		#region Members

		/// <summary>
		/// The field starts at Default, so an object whose AllowedDragActions is never set or
		/// deserialized keeps Default, and ShouldSerializeAllowedDragActions then reports false.
		/// </summary>
		private Infragistics.Win.UltraWinSchedule.BarDragActions allowedDragActions = Infragistics.Win.UltraWinSchedule.BarDragActions.Default;
		internal const Infragistics.Win.UltraWinSchedule.BarDragActions DEFAULT_ALLOWEDDRAGACTIONS = Infragistics.Win.UltraWinSchedule.BarDragActions.Default;

		// Bar settings
		//
		private BarSettings	barSettings;
		private BarSettingsMilestone barSettingsMilestone;
		private BarSettings barSettingsSummary;

		#endregion // Members


		#region Constructor
			
		/// <summary>
		/// The sub-objects are not created here; each is built on first access through its property
		/// getter.
		/// </summary>
		internal TimelineSettings()
			: base()
		{
		}

		#endregion // Constructor

		#region Constructor (Deserialization)

		/// <summary>
		/// Constructor used during deserialization
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
		protected TimelineSettings(SerializationInfo info, StreamingContext context)
		{
			// Entries are read in whatever order the stream holds them; names not in the switch
			// are skipped, and any property missing from the stream keeps its field initializer
			// value.
			SerializationInfoEnumerator e = info.GetEnumerator( );

			while ( e.MoveNext( ) )
			{
				SerializationEntry entry = e.Current;

				switch (entry.Name)
				{					
					case "AllowedDragActions":
						// The current field value is passed in as the fallback when the entry
						// cannot be read.
						this.allowedDragActions = (Infragistics.Win.UltraWinSchedule.BarDragActions)Utils.DeserializeProperty(entry, typeof(Infragistics.Win.UltraWinSchedule.BarDragActions), this.allowedDragActions);
						break;
					case "BarSettings":
						// A BarSettings restored here is hooked to SubObjectPropChangeHandler
						// after the loop, because the getter only subscribes when it creates a
						// new instance.
						this.barSettings = (BarSettings)Utils.DeserializeProperty(entry, typeof(BarSettings), this.barSettings);						
						break;
					case "BarSettingsMilestone":
						this.barSettingsMilestone = (BarSettingsMilestone)Utils.DeserializeProperty(entry, typeof(BarSettingsMilestone), this.barSettingsMilestone);						
						break;
					case "BarSettingsSummary":
						this.barSettingsSummary = (BarSettings)Utils.DeserializeProperty(entry, typeof(BarSettings), this.barSettingsSummary);
						break;
					case "Tag":
						this.DeserializeTag(entry);
						break;
				}
			}

			if ( this.barSettings != null )
				this.barSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			if ( this.barSettingsMilestone != null )
				this.barSettingsMilestone.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			if ( this.barSettingsSummary != null )
				this.barSettingsSummary.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		#endregion // Constructor (Deserialization)
		
		#region Properties

		/// <summary>
		/// Returns or sets the way tasks in the Gantt view timeline can be moved, resized, etc. View the <see cref="BarDragActions"/> for a list of options.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TimelineSettings_P_AllowedDragActions")]
		
		public Infragistics.Win.UltraWinSchedule.BarDragActions AllowedDragActions		// This property needs to be public for design/runtime serialization
		{
			get { return this.allowedDragActions; }
			set
			{
				// Setting the current value again returns early, so no property change
				// notification fires.
				if ( this.allowedDragActions == value )
					return;

				// Valid values run from Default up to the combination of Move, ResizeEnd,
				// ResizeStart and Progress, so any mix of those flags passes and anything outside
				// the range throws before the field changes.
				if ((int)value < (int)Infragistics.Win.UltraWinSchedule.BarDragActions.Default ||
					(int)value > (int)(Infragistics.Win.UltraWinSchedule.BarDragActions.Move | Infragistics.Win.UltraWinSchedule.BarDragActions.ResizeEnd | Infragistics.Win.UltraWinSchedule.BarDragActions.ResizeStart | Infragistics.Win.UltraWinSchedule.BarDragActions.Progress) )
					throw new InvalidEnumArgumentException("AllowedDragActions");

				this.allowedDragActions = value;

				this.NotifyPropChange(TimelineSettingsPropertyIds.AllowedDragActions);
			}
		}
		
		/// <summary>
		/// Determines if the <see cref="AllowedDragActions"/> needs to be serialized
		/// </summary>
		protected internal bool ShouldSerializeAllowedDragActions()
		{
			return !this.allowedDragActions.Equals(Infragistics.Win.UltraWinSchedule.BarDragActions.Default);
		}	
	
		/// <summary>
		/// Resets <see cref="AllowedDragActions"/> to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowedDragActions()
		{
			// This goes through the property setter rather than the field, so a reset that changes
			// the value also raises the AllowedDragActions notification.
			this.AllowedDragActions = Infragistics.Win.UltraWinSchedule.BarDragActions.Default;
		}	
		
		#endregion // Properties

		#region Linkage properties

		/// <summary>
		/// Returns or sets the bar settings that apply to all bars in the timeline.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TimelineSettings_P_BarSettings")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BarSettings BarSettings			// This property needs to be public for design/runtime serialization
		{
			get 
			{
				// Created lazily and subscribed once, so later changes to the bar settings are
				// passed up through OnSubObjectPropChanged.
				if ( this.barSettings == null )
				{
					this.barSettings = new BarSettings();
					this.barSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.barSettings; 
			}
		}

		/// <summary>
		/// Determines if the <see cref="BarSettings"/> needs to be serialized
		/// </summary>
		protected internal bool ShouldSerializeBarSettings()
		{
			// A sub-object that was never created has nothing to save, so it is checked for null
			// before asking it.
			return null != this.barSettings && this.barSettings.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="BarSettings"/> to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBarSettings()
		{
			// Nothing is created just to be reset; a null sub-object already stands for its
			// default state.
			if ( null != this.barSettings )
				this.barSettings.Reset();
		}

		/// <summary>
		/// Returns or sets the bar settings that apply to milestones in the timeline.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TimelineSettings_P_BarSettingsMilestone")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BarSettingsMilestone BarSettingsMilestone			// This property needs to be public for design/runtime serialization
		{
			get 
			{
				if ( this.barSettingsMilestone == null )
				{
					this.barSettingsMilestone = new BarSettingsMilestone();
					this.barSettingsMilestone.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.barSettingsMilestone; 
			}
		}

		/// <summary>
		/// Determines if the <see cref="BarSettingsMilestone"/> needs to be serialized
		/// </summary>
		protected internal bool ShouldSerializeBarSettingsMilestone()
		{
			return null != this.barSettingsMilestone && this.barSettingsMilestone.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="BarSettingsMilestone"/> to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBarSettingsMilestone()
		{
			if ( null != this.barSettingsMilestone )
				this.barSettingsMilestone.Reset();
		}

		/// <summary>
		/// Returns or sets the bar settings that apply to summary bars in the timeline.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TimelineSettings_P_BarSettingsSummary")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual BarSettings BarSettingsSummary
		{
			get 
			{
				if ( this.barSettingsSummary == null )
				{
					this.barSettingsSummary = new BarSettings();
					this.barSettingsSummary.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.barSettingsSummary; 
			}
		}

		/// <summary>
		/// Determines if the <see cref="BarSettingsSummary"/> needs to be serialized
		/// </summary>
		protected internal bool ShouldSerializeBarSettingsSummary()
		{
			return null != this.barSettingsSummary && this.barSettingsSummary.ShouldSerialize();
		}

		/// <summary>
		/// Resets <see cref="BarSettingsSummary"/> to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBarSettingsSummary()
		{
			if ( null != this.barSettingsSummary )
				this.barSettingsSummary.Reset();
		}

		/// <summary>
		/// Determines if any properties on the IUltraControl instance need to be serialized
		/// </summary>
		/// <returns>True if one or more properties will get serialized; otherwise false if no properties should be serialized.</returns>
		public virtual bool ShouldSerialize()
		{
			// The whole object needs saving if any single property or the Tag differs from its
			// default.
			bool shouldSerialize = 
				this.ShouldSerializeAllowedDragActions() ||
				this.ShouldSerializeBarSettings() ||
				this.ShouldSerializeBarSettingsMilestone() ||
				this.ShouldSerializeBarSettingsSummary() ||
				this.ShouldSerializeTag();

			if (shouldSerialize)
				return true;

			return shouldSerialize;
		}

		/// <summary>
		/// Resets all to default values.
		/// </summary>
		public virtual void Reset()
		{	
			// Each reset runs independently, so the order only affects the sequence of change
			// notifications raised.
			this.ResetAllowedDragActions();
			this.ResetBarSettings();
			this.ResetBarSettingsMilestone();
			this.ResetBarSettingsSummary();
			this.ResetTag();
			
		}

		#endregion // Linkage properties

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called after when a sub object notifies its owner that its internal state has changed.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// Reference comparison tells which of the three owned sub-objects changed, so the
			// notification carries the matching property id; changes from any other source are not
			// forwarded.
			if ( propChange.Source == this.barSettings )
				this.NotifyPropChange(TimelineSettingsPropertyIds.BarSettings, propChange);
			else if ( propChange.Source == this.barSettingsMilestone )
				this.NotifyPropChange(TimelineSettingsPropertyIds.BarSettingsMilestone, propChange);
			else if ( propChange.Source == this.barSettingsSummary )
				this.NotifyPropChange(TimelineSettingsPropertyIds.BarSettingsSummary, propChange);
		}

		#endregion // OnSubObjectPropChanged

		#region ISerializable Members

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{			
			// Only non-default values are written, so a restored object takes defaults for
			// everything absent, matching what the deserialization constructor expects.
			if (this.ShouldSerializeAllowedDragActions())
				Utils.SerializeProperty(info, "AllowedDragActions", this.allowedDragActions);

			if ( this.ShouldSerializeBarSettings() )
				Utils.SerializeProperty( info, "BarSettings", this.barSettings );

			if ( this.ShouldSerializeBarSettingsMilestone() )
				Utils.SerializeProperty( info, "BarSettingsMilestone", this.barSettingsMilestone );

			if ( this.ShouldSerializeBarSettingsSummary() )
				Utils.SerializeProperty( info, "BarSettingsSummary", this.barSettingsSummary );

			if (this.ShouldSerializeTag())
				this.SerializeTag(info);
		}

		#endregion
}}
