#region Using directives

using System;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Security.Permissions;

using Infragistics.Win.UltraWinSchedule;
#endregion // Using directives

namespace Infragistics.Win.UltraWinGanttView
{
	/// <summary>
	/// Settings that control the behavior and styling of the Gantt view grid
	/// </summary>
	[Serializable()]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
    public class TaskGridSettings : SubObjectBaseWithAppearanceManager, ISerializable
	{
		#region Task Properties

		#region RowAppearance


		/// <summary>
		/// Returns or sets an <see cref="AppearanceBase"/> which applies its property settings to each row.
		/// </summary>
		/// <remarks><p class="body">Use this property to specify formatting details for a <see cref="AppearanceBase"/> object that will be used to format each row.</p></remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TaskGridSettings_P_RowAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase RowAppearance // This needs to be public for runtime and design time serialization.
		{
			// Row appearance is kept by the appearance manager under its index rather than in a
			// field of this class.
			get{ return base.AppearanceManager.GetAppearance((int)TaskGridSettingsAppearanceIndex.RowAppearance); }
			set	{ base.AppearanceManager.SetAppearance((int)TaskGridSettingsAppearanceIndex.RowAppearance, value); }
		}

		/// <summary> 
		/// Returns true if this object has one or more properties that 
		/// have been set by the developer. (Inherited from AppearanceBase) 
		/// </summary>		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasRowAppearance 
		{ 
			get { return base.AppearanceManager.HasAppearance((int)TaskGridSettingsAppearanceIndex.RowAppearance ); }
		}

		/// <summary>
		/// Determines if the <see cref="RowAppearance"/> needs to be serialized
		/// </summary>
		protected internal bool ShouldSerializeRowAppearance() 
		{ 
			
			// The appearance manager decides whether the row appearance holds anything worth
			// saving.
			return base.AppearanceManager.ShouldSerializeAppearance((int)TaskGridSettingsAppearanceIndex.RowAppearance); 
		}
		
		/// <summary>
		/// Resets <see cref="RowAppearance"/> to its default values.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetRowAppearance() 
		{ 
			
			base.AppearanceManager.ResetAppearance((int)TaskGridSettingsAppearanceIndex.RowAppearance); 
		}		
		#endregion // RowAppearance

	    /// <summary>
	    /// The collection with initilized settings for default cell types
	    /// </summary>
	    /// <remarks>
	    /// You can not add new cell types because of that specific itilization for the each cell.
	    /// </remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	    public TaskCellSettingsCollection CellSettings
	    {
	        get
	        {
	            if (cellSettings == null)
	            {

	                // The collection shares this object's appearances collection, and it is
	                // created and subscribed only on first access.
	                cellSettings = new TaskCellSettingsCollection(this.appearances);
	                cellSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

	            }
	            return cellSettings;
	        }

	    }
        /// <summary>
        /// Determines if the <see cref="CellSettings"/> needs to be serialized
        /// </summary>
        protected internal bool ShouldSerializeCellSettings()
        {
            // A collection that was never created is treated as default and is not saved.
            return this.cellSettings != null && cellSettings.ShouldSerialize();
        }

        /// <summary>
        /// Resets <see cref="CellSettings"/> to its default values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCellSettings()
        {

            if (this.cellSettings != null)
                this.cellSettings.Reset();
        }

        /// <summary>
        /// Returns the property ids of the appearances managed by the appearance manager.
        /// </summary>
        protected override Enum[] AppearanceManagerPropIds
        {
            // This list holds only RowAppearance, so the base class manages that one appearance;
            // cell appearances are not listed here.
            get { return new Enum[] { TaskGridSettingsPropertyIds.RowAppearance }; }
        }

        /// <summary>
		/// Resets all to default values.
		/// </summary>
		public override void Reset()
	    {
	        // The base reset clears the managed appearances, and the cell settings are then reset
	        // separately because the base does not know about them.
	        base.Reset();

            this.ResetCellSettings();
	    }

	    /// <summary>
        /// Determines if the <see cref="TaskGridSettings"/> needs to be serialized
        /// </summary>
		public override bool ShouldSerialize()
	    {
	        // Saving is needed when either the managed appearances or the cell settings differ
	        // from their defaults.
	        return base.ShouldSerialize() || this.ShouldSerializeCellSettings();
	    }
        #region OnSubObjectPropChanged

        /// <summary>
        /// Called after when a sub object notifies its owner that its internal state has changed.
        /// </summary>
        /// <param name="propChange"></param>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // Any TaskCellSettingsCollection source is reported as a CellSettings change, and the
            // base method still runs afterwards so it can handle its own appearance changes.
            if(propChange.Source is TaskCellSettingsCollection)
                this.NotifyPropChange(TaskGridSettingsPropertyIds.CellSettings, propChange);

            base.OnSubObjectPropChanged(propChange);
        }

        #endregion // OnSubObjectPropChanged

	    #region Internal Properties for Serialization : HasAppearance

        internal bool HasAppearances
        {
            get { return this.appearances != null; }
        }

	    internal void SetAppearances(AppearancesCollection value)
        {
            // This swaps the collection the appearance manager draws from.
            this.AppearanceManager.Appearances = value;
	    }
	    #endregion //Internal Properties for Serialization : HasAppearance

	    #region Task Properties

        private TaskCellSettingsCollection cellSettings = null;

	    #endregion
		#endregion //Task Properties

	    internal TaskGridSettings(AppearancesCollection appearances) : base(appearances) { }

		#region Constructor (Deserialization)


        /// <summary>
        /// Constructor used during deserialization
        /// </summary>
        /// <param name="info">Serialization info</param>
        /// <param name="context">Streaming context</param>
        protected TaskGridSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

		#endregion // Constructor (Deserialization)
}}
