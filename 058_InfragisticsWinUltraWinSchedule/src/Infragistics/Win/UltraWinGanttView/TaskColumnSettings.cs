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

namespace Infragistics.Win.UltraWinGanttView
{
    #region TaskColumnSettings
	/// <summary>
    /// Object that represents column settings within the TaskGrid.
    /// </summary>
    /// <remarks>
    /// <para class="body">
    /// The properties on this class customize how all columns for a particular 
    /// <see cref="Infragistics.Win.UltraWinSchedule.TaskField"/> will look and operate.
    /// </para>
    /// </remarks>
    /// <seealso cref="TaskColumnSettingsCollection"/>
    /// <seealso cref="TaskFieldSettingsBase"/>
    /// <seealso cref="TaskColumnSettings"/>
    /// <seealso cref="TaskCellSettings"/>
	[Serializable()]
	[InfragisticsFeature(Version = "10.1", FeatureName = FeatureInfo.FeatureName, SubFeatureName = FeatureInfo.SubFeatureName_TaskSettings)]
	public partial class TaskColumnSettings : TaskFieldSettingsBase
	{
		#region Private Vars

        /// <summary>
        /// Family, level, order and width hold the column layout. Order and width default to 0 and
        /// are only saved when they differ from that.
        /// </summary>
        private string family;
		private int level;
        private int order;
        private const int DEFAULT_ORDER = 0;
        private const int DEFAULT_WIDTH = 0;
        private int width;

		#endregion //Private Vars

		#region Constructors

        internal TaskColumnSettings(TaskField taskField, AppearancesCollection appearances)
            : base(taskField, appearances)
		{
		}

        internal TaskColumnSettings(string key, AppearancesCollection appearances)
            : base(key, appearances)
		{
		}

		#region Protected Constructor

		/// <summary>
		/// Initializes a new <see cref="TaskColumnSettings"/> This constructor
		/// is used to create <see cref="TaskCellSettings"/> and <see cref="TaskColumnSettings"/> objects.
		/// </summary>
		/// <param name="info">The SerializationInfo.</param>
		/// <param name="context">The StreamingContext.</param>
		protected TaskColumnSettings(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The base constructor has already read Enabled, ReadOnly, TaskField and Key from the
			// same info; this pass picks up only the column layout entries and ignores the rest.
			SerializationInfoEnumerator en = info.GetEnumerator();

			while (en.MoveNext())
			{
				SerializationEntry entry = en.Current;
				switch (entry.Name)
				{
					case "Level":
						this.level = (int)Utils.DeserializeProperty(entry, typeof(int), this.level);
						break;
                    case "Width":

                        this.width = (int)Utils.DeserializeProperty(entry, typeof(int), this.width);
                        break;
                    case "Order":

                        this.order = (int)Utils.DeserializeProperty(entry, typeof(int), this.order);
                        break;
                    case "Family":

                        this.family = (string)Utils.DeserializeProperty(entry, typeof(string), this.family);
                        break;


				}
			}

		}

		#endregion // Protected Constructor
		#endregion // Constructors

        #region Public Properties



		#region Family
        
        /// <summary>
        /// Gets or sets a string that identifies a family of columns into which this column belongs.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Family")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Family
        {
            get
            {
                return this.family;
            }
            set
            {
                // Assigning an equal string, including null to null, raises no notification.
                if ( this.family != value )
                {
                    this.family = value;

                    this.NotifyPropChange(TaskColumnSettingsPropertyIds.Family);
                }
            }
        }

        #endregion Family
        #region Level

        /// <summary>
        /// Returns or sets the level within a family of columns at which this column is nested. When a Family is not used, use the Level to 
        /// indicate which columns are headers for the Column.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// You can use the <b>Level</b> property to organize columns into headers and sub-headers. <b>Level</b> defines the level where a given column will appear. 
        /// Level 0 indicates the column will appear in the top level and will span however many columns are needed for its descendants. Level 1 would 
        /// be the next lower level within the hierarchy. 
        /// </para>
        /// <para class="note">
        /// <b>Note:</b> The default levels assigned by the TaskGrid are { <b>TaskName</b>=0, <b>StartDate</b>=0, 
        /// <b>EndDate</b>=0, <b>Duration</b>=0, <b>PercentComplete</b>=0, <b>Predecessors</b>=0, <b>Successors</b>=0,  <b>Notes</b>=0, <b>Icons</b>=0}
        /// </para>
        /// <para>The following code sample shows the difference between the Level property having no effect (property has default value) and setting the property.</para>
        /// <para class="body"><b>In Design Mode:</b></para>
        /// <ol>
        /// <li>Navigate to the Properties window.</li>
        /// <li>Navigate to <b>TaskGridSettings</b> under <b>Settings</b>.</li>
        /// <li>Expand Columns to see the list of available <see cref="TaskColumnSettings"/>.</li>
        /// <li>Select all <b>TaskColumnSettings</b> with a <b>Level</b> of <b>0</b>. At this time there should be 7 items.</li>
        /// <li>Navigate to the <b>Level</b> property of any one of these items, select it and replace the value of <b>0</b> for <b>Level</b> with <b>1</b>.  Note: This 
        /// will apply to all the <b>TaskColumnSettings</b> but it will be applied in the properties window using our code. The result will be a GanttView with one header for the 7 default columns </li>
        /// </ol>
        /// <para class="note">
        /// <b>Note:</b> There will be no difference between a <b>TaskColumnSettings</b> that has the <b>Level</b> property set  and one that has no <b>Level</b> property in this sample. This results 
        /// because the 7 defaults are the only columns that appear in the GanttView, done by using the <see cref="SetupColumns(TaskGrid)"/> event 
        /// which fires when the setting changes on the object.
        /// <para class="body"><b>In Code at Run Time:</b></para>
        /// <para class="body">Once this event has been subscribed to and a breakpoint is placed on the first instruction in the procedure. It shows that the default <b>Level</b> for all <b>TaskColumnSettings</b> is 0 where we can change it to the desired value of 1.</para>
        /// <para class="body"><b>Visual Basic:</b></para>
        /// <code>' Change the default Level to be 1
        ///     myColumnSettings.Level = 1
        ///             
        ///     ' Only set the event up once.
        ///     If Not FirstTime.Equals("Yes") Then
        ///         AddHandler Me.GanttView1.SetupColumns, AddressOf Me.GanttView1_SetupColumns
        ///         
        ///         FirstTime = "Yes"
        ///     End If
        /// 
        ///     ' Optimize the number of rows to display so the data will fit nicely on a 15'' monitor.
        ///     Me.GanttView1.DisplaySettings.RowMinimumSizing = RowMinimumSizing.DisplayRows
        ///     Me.GanttView1.DisplaySettings.DisplayRowCount = 25
        /// </code>
        /// <para class="body"><b>In Code</b></para>
        /// <code>// Change the default Level to be 1
        /// myColumnSettings.Level = 1;
        /// 
        /// </code></remarks>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Level")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int Level
        {
            get
            {
                return this.level;
            }
            set
            {
                // No range check is made; any int, including negative values, is stored and
                // reported.
                if ( this.level != value )
                {
                    this.level = value;

                    this.NotifyPropChange(TaskColumnSettingsPropertyIds.Level);
                }
            }
        }
        
        #endregion Level
        #region Order

        /// <summary>
        /// Позволяет определить порядок независимости от порядка здарегтрированных полей.
        /// </summary>
		[Browsable(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_Property_Order")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(DEFAULT_ORDER)]
		public int Order
        {
            get { return this.order; }
			set
			{
				// No range check is made; the value is a sort position independent of field
				// registration order.
				if (this.order != value)
				{
					this.order = value;
					
					this.NotifyPropChange(TaskColumnSettingsPropertyIds.Order);
				}
			}
        }

		/// <summary>
		/// Returns true if <see cref="Order"/> is set to a non-default value.
		/// </summary>
        protected internal bool ShouldSerializeOrder()
        {
            // DEFAULT_ORDER is also named in the DefaultValue attribute, so both rules must change
            // together.
            return DEFAULT_ORDER != this.order;
        }

		/// <summary>
		/// Resets <see cref="Order"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetOrder()
		{
			// Uses the setter so the reset is reported as a change when the value actually
			// differs.
			this.Order = DEFAULT_ORDER;
		}

		#endregion Order

		#region Width

        /// <summary>
        /// Возвращает или устанавливает ширину ячеек колонки TaskGrid.
        /// </summary>
		[Browsable(false)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_TaskColumnSettings_P_Width")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(DEFAULT_WIDTH)]
        public int Width
        {
            get
            {
                return this.width;
            }
            set
            {
                // No range check is made; 0 is the default and is not saved.
                if ( this.width != value ) 
                {
                    this.width = value;

                    this.NotifyPropChange(TaskColumnSettingsPropertyIds.Width);
                }
            }
        }

        /// <summary>
        /// Returns true if <see cref="Width"/> is set to a non-default value.
        /// </summary>
        protected internal bool ShouldSerializeWidth()
        {
            // Must agree with the DefaultValue attribute on Width, which uses the same constant.
            return DEFAULT_WIDTH != this.width;
        }

		/// <summary>
		/// Resets <see cref="Width"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWidth()
		{
			this.Width = DEFAULT_WIDTH;
		}


        #endregion Width

        #endregion //Public Properties

        #region Base Class Overrides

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
            // Base identity and behaviour values come first; each layout value is written only
            // when it differs from its default, so the deserializing constructor must keep the
            // field defaults for missing names.
            base.GetObjectData(info, context);

            if (this.ShouldSerializeOrder())
                Utils.SerializeProperty(info, "Order", this.order);

            if ( this.ShouldSerializeWidth() )
                Utils.SerializeProperty(info, "Width", this.width);
			
			if ( this.ShouldSerializeLevel() )
				Utils.SerializeProperty(info, "Level", this.level);

            if ( this.ShouldSerializeFamily() )
                Utils.SerializeProperty(info, "Family", this.family);
        }

        #endregion //GetObjectData

        #region Reset

        /// <summary>
        /// Resets property values to their defaults.
        /// </summary>
		public override void Reset()
		{
			// Resets the base behaviour properties first, then each layout property, each raising
			// its own change notification when the value changes.
			base.Reset();

            this.ResetOrder();
			this.ResetWidth();
			this.ResetLevel();
            this.ResetFamily();
		}

        #endregion //Reset

        #region ShouldSerialize

        /// <summary>
        /// Determines whether properties should be serialized.
        /// </summary>
		public override bool ShouldSerialize()
		{
            // True when the base state or any layout property differs from its default;
            // short-circuits on the first match.
            return base.ShouldSerialize() 
                || this.ShouldSerializeWidth()
                || this.ShouldSerializeLevel()
                || this.ShouldSerializeFamily()
                || this.ShouldSerializeOrder();
		}

        #endregion //ShouldSerialize

        #endregion //Base Class Overrides

    }
	#endregion // TaskColumnSettings
}
