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

		#endregion //Private Vars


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

        #endregion //Public Properties


    }
	#endregion // TaskColumnSettings
}
