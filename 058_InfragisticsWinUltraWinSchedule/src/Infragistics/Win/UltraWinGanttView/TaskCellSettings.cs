using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Drawing;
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
	#region TaskCellSettings
	/// <summary>
	/// Object that represents cell settings within the TaskGrid.
	/// </summary>
	/// <remarks>
	/// <para class="body">
	/// The properties on this class customize how all cells for a particular <see cref="TaskField"/> will look and operate.
	/// </para>
	/// </remarks>
	/// <seealso cref="TaskColumnSettingsCollection"/>
	/// <seealso cref="TaskFieldSettingsBase"/>
	/// <seealso cref="TaskColumnSettings"/>
	/// <seealso cref="TaskCellSettings"/>
	[Serializable()]
	[InfragisticsFeature(Version = "10.1", FeatureName = FeatureInfo.FeatureName, SubFeatureName = FeatureInfo.SubFeatureName_TaskSettings)]
	public class TaskCellSettings : TaskFieldSettingsBase
	{
        /// <summary>
        /// Builds cell settings for a standard field; Custom is refused by the base constructor.
        /// </summary>
        internal TaskCellSettings(TaskField taskField, AppearancesCollection appearances)
            : base(taskField, appearances)
        {
        }

        /// <summary>
        /// Builds cell settings by key; unknown keys become custom fields.
        /// </summary>
        internal TaskCellSettings(string key, AppearancesCollection appearances) : base(key, appearances)
        {
        }

        #region Protected Constructor

        /// <summary>
        /// Initializes a new <see cref="TaskCellSettings"/>
        /// </summary>
        /// <param name="info">The SerializationInfo.</param>
        /// <param name="context">The StreamingContext.</param>
        protected TaskCellSettings(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion Protected Constructor

        #region Public Properties

        #region Appearance


		/// <summary>
		/// Provides access to the appearance settings for Cells for a particular <see cref="TaskField"/>
		/// </summary>
		/// <remarks>
		/// <para class="body">The <b>Appearance</b> property provides access to the display characteristics for all Cells in a particular <see cref="TaskField"/>.  Appearances applied at the <see cref="GridSettings"/> or "Grid" level will have 
		/// the greatest loss of precedence, followed by the settings made at the <see cref="UltraScheduleControlBase"/> "Control" level and in turn followed by the <b>Appearance</b> set here at 
		/// the "Cell" level.  The <b>TaskCellSettings.Appearance</b> is a subset of the attributes that can be applied at the "Cell" level. The following 
		/// sample code represents the precedence in which some of the "Cell" level attributes can alter the appearance:</para>
		/// <para class="body"><b>Visual Basic:</b></para>
		/// <code>Private myBackColor As Color = Nothing
		/// 
		/// If (GanttView1.Settings.Appearance.HasBorder)
		/// 	myBackColor = GanttView1.Settings.Appearance.BackColor
		/// End If
		/// 
		/// If (GanttView1.ControlAppearance.HasBorder)
		/// 	myBackColor = GanttView1.ControlAppearance.BackColor
		/// End If
		/// 
		/// If (GanttView1.Settings.TaskGridSettings.CellSettings(TaskField.TaskName).HasAppearance)
		/// 	myBackColor = GanttView1.Settings.TaskGridSettings.CellSettings(TaskField.TaskName).Appearance.BackColor
		/// End If
		/// </code>
		/// <para class="body">The following sample code would change the appearance of GanttView Cells to be more tropical:</para>
		/// <para class="body"><b>Visual Basic:</b></para>
		/// <code>' Data Settings
		/// GanttView1.Settings.TaskGridSettings.CellSettings(TaskField.TaskName).Appearance.ForeColor = Color.Blue
		/// GanttView1.Settings.TaskGridSettings.CellSettings(TaskField.TaskName).Appearance.BackColor = Color.FromArgb(192, 255, 192)
		/// GanttView1.Settings.TaskGridSettings.CellSettings(TaskField.TaskName).Appearance.FontData.Bold = DefaultableBoolean.True
		/// </code>
		/// </remarks>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_TaskCellSettings_P_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase Appearance
		{
			// Slot 0 of the appearance manager holds the single cell appearance; the same index is
			// used by HasAppearance, ShouldSerializeAppearance and ResetAppearance and must stay
			// in step with the single id listed in AppearanceManagerPropIds.
			get { return this.AppearanceManager.GetAppearance(0); }
			set { this.AppearanceManager.SetAppearance(0, value); }
		}
		
		/// <summary>
		/// Returns a boolean value indicating whether or not this TaskCellSetting has an associated Appearance.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasAppearance
		{
			// Checks whether slot 0 has an appearance without creating one, so callers can test
			// before reading Appearance.
			get { return this.AppearanceManager.HasAppearance(0); }
		}

		/// <summary>
		/// Returns true if <see cref="Appearance"/> is set to a non-default value.
		/// </summary>
        protected internal bool ShouldSerializeAppearance()
		{
			// Delegates to the manager so only an appearance that differs from its default is
			// saved.
			return this.AppearanceManager.ShouldSerializeAppearance(0);
		}
		
		/// <summary>
		/// Resets <see cref="Appearance"/> to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			// Clears slot 0 through the manager, which raises the matching change notification.
			this.AppearanceManager.ResetAppearance(0);
		}
		#endregion //Appearance

        #endregion //Public Properties


        #region Base Class Overrides

        #region AppearanceManagerPropIds

		/// <summary>
		/// Returns the set of Ids of the objects properties that effect its associated AppearanceDataMirror instance's members.
		/// </summary>
		protected override System.Enum[] AppearanceManagerPropIds
		{
			get
			{
				// One id per appearance slot, in slot order: index 0 here corresponds to the
				// Appearance property.
				return new System.Enum[] { 
						TaskCellSettingsPropertyIds.Appearance
					};
			}
		}
        #endregion //AppearanceManagerPropIds

        #endregion //Base Class Overrides

	}
	#endregion // TaskCellSettings
}
