using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Runtime.Serialization;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;

namespace Infragistics.Win.UltraWinGanttView
{
    /// <summary>
    /// Contains settings that affect the grid in an ultragantt's grid area.
    /// </summary>
    /// <seealso cref="CellAppearance"/>
    /// <seealso cref="ColumnHeaderAppearance"/>
    /// <seealso cref="RowAppearance"/>
    /// <seealso cref="RowSelectorAppearance"/>
    /// <seealso cref="RowSelectorHeaderAppearance"/>
    [Serializable]
    [InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView", SubFeatureName = "TaskSettings")]
    public class GridSettings : SubObjectBaseWithAppearanceManager
    {
        #region Private Members

        private TaskColumnSettingsCollection columnSettings;

        internal const bool DEFAULT_ALLOWCOLUMNMOVING = true;
        internal const bool DEFAULT_ALLOWCHANGEINDENTATION = true;

        internal static readonly Color DEFAULT_SELECTIONOVERLAYCOLOR = SystemColors.Highlight;
        internal static readonly Color DEFAULT_SELECTIONOVERLAYBORDERCOLOR = Color.Black;
        internal const int DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS = 3;

        internal static System.Collections.Generic.Dictionary<string, Infragistics.Win.UltraWinSchedule.TaskField> taskFieldsDictionary;
        internal static System.Collections.Generic.Dictionary<string, Infragistics.Win.UltraWinSchedule.SortableTaskField> sortableTaskFieldsDictionary;

        /// <summary>
        /// Static initializers run in textual order. Reading the property here builds the lookup on
        /// first use, so the count holds one entry per TaskField enum name before any instance
        /// exists.
        /// </summary>
        internal static int TaskFieldCount = TaskFieldsDictionary.Count;

        #region DefaultableBoolean Members

        // ReadOnly
        //
        private DefaultableBoolean readOnly = DefaultableBoolean.Default;

        #endregion DefaultableBoolean Members

        #region Color Members

        // SelectionOverlayColor
        //
        private Color selectionOverlayColor = DEFAULT_SELECTIONOVERLAYCOLOR;

        // SelectionOverlayBorderColor
        //
        private Color selectionOverlayBorderColor = DEFAULT_SELECTIONOVERLAYBORDERCOLOR;

        #endregion Color Members

        #region Int Members

        // SelectionOverlayBorderThickness
        // 
        private int selectionOverlayBorderThickness = DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;

        #endregion Int Members

        #region Bool Members

        // AllowColumnMoving
        //
        private bool allowColumnMoving = DEFAULT_ALLOWCOLUMNMOVING;

        // AllowChangeIndentation
        // 
        private bool allowChangeIndentation = DEFAULT_ALLOWCHANGEINDENTATION;

        #endregion Bool Members

        #region Enum members

        // RowSelectorHeaderStyle
        //
        private RowSelectorHeaderStyle rowSelectorHeaderStyle = RowSelectorHeaderStyle.Default;

        #endregion Enum members

        #region Unowned Members (convinient access to owned reference)

        private UltraControlBase owningControl;

        #endregion Unowned Members (convinient access to owned reference)

        #endregion Private Members

        #region Constructor

        #region Non-Serialization Constructor

        /// <summary>
        /// The owning control is only held for convenience. It is later probed for an
        /// UltraScheduleControlBase so column settings can find custom columns.
        /// </summary>
        internal GridSettings(
            AppearancesCollection appearances,
            UltraControlBase owningControl)
            : base(appearances)
        {
            this.owningControl = owningControl;
        }

        /// <summary>
        /// This overload ignores the bool and forwards to the two-argument constructor.
        /// </summary>
        internal GridSettings(
            AppearancesCollection appearances,
            UltraControlBase owningControl,
            bool unused)
            : this(appearances, owningControl)
        {
        }

        #endregion Non-Serialization Constructor

        #region Serialization Constructor

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The streaming context.</param>
        protected GridSettings( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
			// Entries are matched by name, so order in the stream does not matter. Unknown names
			// are skipped, and any property absent from the stream keeps its field default.
			foreach ( SerializationEntry entry in info )
			{
				switch ( entry.Name )
				{
					#region Base Deserialization

                    case "AllowChangeIndentation":
                        this.allowChangeIndentation = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowChangeIndentation);
                        break;
                    case "AllowColumnMoving":
                        this.allowColumnMoving = (bool)Utils.DeserializeProperty(entry, typeof(bool), this.allowColumnMoving);
                        break;
                    case "ColumnSettings":
                        // Column settings restored here have no custom column provider attached;
                        // the change handler is attached after the loop. The ColumnSettings getter
                        // only wires those up when the field is null.
                        this.columnSettings = (TaskColumnSettingsCollection)Utils.DeserializeProperty(entry, typeof(TaskColumnSettingsCollection), this.columnSettings);
                        break;
                    case "ReadOnly":
                        this.readOnly = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.readOnly);
                        break;
                    case "RowSelectorHeaderStyle":
                        this.rowSelectorHeaderStyle = (RowSelectorHeaderStyle)Utils.DeserializeProperty(entry, typeof(RowSelectorHeaderStyle), this.rowSelectorHeaderStyle);
                        break;
                    case "SelectionOverlayColor":
                        this.selectionOverlayColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), this.selectionOverlayColor);
                        break;
                    case "SelectionOverlayBorderColor":
                        this.selectionOverlayBorderColor = (Color)Utils.DeserializeProperty(entry, typeof(Color), this.selectionOverlayBorderColor);
                        break;
                    case "SelectionOverlayBorderThickness":
                        this.selectionOverlayBorderThickness = (int)Utils.DeserializeProperty(entry, typeof(int), this.selectionOverlayBorderThickness);
                        break;

					#endregion Base Deserialization
				}
            }

            if ( this.columnSettings != null )
                this.columnSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
        }

        #endregion Serialization Constructor

        #endregion Constructor

        #region Public Properties

        #region Behavior

        /// <summary>
        /// Gets or sets whether columns can be moved by the user.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_AllowColumnMoving")]
        public bool AllowColumnMoving
        {
            get { return this.allowColumnMoving; }
            set
            {
                // Assigning the same value returns early, so no change notification is raised.
                if (this.allowColumnMoving == value)
                    return;

                this.allowColumnMoving = value;
                this.NotifyPropChange(GridSettingsPropertyIds.AllowColumnMoving);
            }
        }

        /// <summary>
        ///Returns true if <see cref="AllowColumnMoving"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeAllowColumnMoving()
        {
            // Only the non-default value, false, is persisted, because the default is true.
            return false == this.allowColumnMoving;
        }

        /// <summary>
        /// Resets <see cref="AllowColumnMoving"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowColumnMoving()
        {
            // Goes through the setter so a change notification fires if the value was false.
            this.AllowColumnMoving = true;
        }


        /// <summary>
        /// Gets or sets whether or not the user can change the indentation level of tasks.  By default, this property is True.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_AllowChangeIndentation")]
        public bool AllowChangeIndentation
        {
            get { return this.allowChangeIndentation; }
            set
            {
                if (this.allowChangeIndentation == value)
                    return;

                this.allowChangeIndentation = value;
                this.NotifyPropChange(GridSettingsPropertyIds.AllowChangeIndentation);
            }
        }

        /// <summary>
        /// Returns true if <see cref="AllowChangeIndentation"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeAllowChangeIndentation()
        {
            // Only false is persisted, because the default is true.
            return false == this.allowChangeIndentation;
        }

        /// <summary>
        /// Resets <see cref="AllowChangeIndentation"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetAllowChangeIndentation()
        {
            // Goes through the setter so listeners are notified when the value actually changes.
            this.AllowChangeIndentation = true;
        }

        #endregion Behavior

        #region Appearance

        #region Position 0 -- CellAppearance

        /// <summary>
        /// Contains the settings used to display the cells in the grid area.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_CellAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CellAppearance
        {
            // Index 0 must match the first entry of AppearanceManagerPropIds, which is
            // CellAppearance.
            get { return this.AppearanceManager.GetAppearance(0); }
            set { this.AppearanceManager.SetAppearance(0, value); }
        }

        /// <summary>
        /// Returns true if an instance of appearance object exists
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasCellAppearance
        {
            get { return this.AppearanceManager.HasAppearance(0); }
        }

        /// <summary>
        /// Serialize the CellAppearance property
        /// </summary>
        protected internal bool ShouldSerializeCellAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance(0);
        }

        /// <summary>
        /// Resets <see cref="CellAppearance"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCellAppearance()
        {
            this.AppearanceManager.ResetAppearance(0);
        }
        #endregion Position 0 -- CellAppearance

        #region Position 1 -- ColumnHeaderAppearance

        /// <summary>
        /// Contains the settings used to display the column headers in the grid area.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_ColumnHeaderAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase ColumnHeaderAppearance
        {
            // Index 1 matches ColumnHeaderAppearance in AppearanceManagerPropIds. Reordering that
            // array would shift which appearance this returns.
            get { return this.AppearanceManager.GetAppearance(1); }
            set { this.AppearanceManager.SetAppearance(1, value); }
        }

        /// <summary>
        /// Returns true if an instance of appearance object exists
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasColumnHeaderAppearance
        {
            get { return this.AppearanceManager.HasAppearance(1); }
        }

        /// <summary>
        /// Serialize the ColumnHeaderAppearance property
        /// </summary>
        protected internal bool ShouldSerializeColumnHeaderAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance(1);
        }

        /// <summary>
        /// Resets <see cref="ColumnHeaderAppearance"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnHeaderAppearance()
        {
            this.AppearanceManager.ResetAppearance(1);
        }
        #endregion Position 1 -- ColumnHeaderAppearance

		#region ColumnSettings

		/// <summary>
		/// Returns an object that contains settings for multiple task columns or for custom columns.
		/// </summary>
		/// <value>The collection of <see cref="TaskColumnSettings"/> objects for multiple task columns and for custom columns</value>
		/// <seealso cref="TaskColumnSettings"/>
		[LocalizedCategory("LC_Behavior"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		LocalizedDescription("LD_GridSettings_P_ColumnSettings"),
		Editor("Infragistics.Win.Design.GanttView.TaskColumnSettingsDictionaryUITypeEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof(System.Drawing.Design.UITypeEditor))]
		public TaskColumnSettingsCollection ColumnSettings
		{
			get
			{
				// The collection is created lazily on first access. Serialization, reset and
				// dispose all treat a null field as "never touched" and skip it.
				if (null == this.columnSettings)
				{
					this.columnSettings = new TaskColumnSettingsCollection(this, this.appearances);
					// Changes inside the collection bubble up through OnSubObjectPropChanged as a
					// ColumnSettings change.
					columnSettings.SubObjectPropChanged += SubObjectPropChangeHandler;

                    // When the owner is not a schedule control, or has no calendar info allocated
                    // yet, the provider is null and no custom column synchronization takes place.
                    UltraScheduleControlBase scheduleControlBase = this.owningControl as UltraScheduleControlBase;
                    IProvideCustomColumns calendarInfo = scheduleControlBase != null ? scheduleControlBase.GetCalendarInfoIfAllocated() : null;

                    columnSettings.InitializeCustomColumnProvider(calendarInfo);
                }

				return this.columnSettings;
			}
		}

        /// <summary>
        /// Returns true if the ColumnSettings should be serialized.
        /// </summary>
        protected internal bool ShouldSerializeColumnSettings()
        {
            // Settings that were never accessed are never serialized.
            return null != this.columnSettings && this.columnSettings.ShouldSerialize();
        }

        /// <summary>
        /// Resets the ColumnSettings property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetColumnSettings()
		{
			// There is nothing to reset when the collection has not been created, and this avoids
			// creating it just to reset it.
			if (null != this.columnSettings)
				this.columnSettings.Reset();
		}

		#endregion // ColumnSettings

        #region ReadOnly

        /// <summary>
        /// Gets or sets whether the user can make changes to the data in task columns.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_ReadOnly")]
        public DefaultableBoolean ReadOnly
        {
            get { return this.readOnly; }
            set
            {
                if (this.readOnly == value)
                    return;

                // Values outside the enum, for example a cast integer, are rejected with
                // InvalidEnumArgumentException. The equality check above runs first, so
                // re-assigning the current value never throws.
                if (false == Enum.IsDefined(typeof(DefaultableBoolean), value))
                    throw new InvalidEnumArgumentException("ReadOnly");

                this.readOnly = value;
                // This notifies with the TaskFieldSettingsBase property id, not a GridSettings
                // one, so listeners see the same id used for per-field ReadOnly.
                this.NotifyPropChange(TaskFieldSettingsBasePropertyIds.ReadOnly);
            }
        }

        /// <summary>
        /// Returns true if <see cref="ReadOnly"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeReadOnly()
        {
            // Default means "not set here"; only an explicit True or False is persisted.
            return readOnly != DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets <see cref="ReadOnly"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetReadOnly()
        {
            this.ReadOnly = DefaultableBoolean.Default;
        }

        #endregion ReadOnly

        #region Position 2 -- RowAppearance

        /// <summary>
        /// Contains the settings used to display the rows in the grid area on the left side.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_RowAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase RowAppearance
        {
            // Index 2 matches RowAppearance in AppearanceManagerPropIds.
            get { return this.AppearanceManager.GetAppearance(2); }
            set { this.AppearanceManager.SetAppearance(2, value); }
        }

        /// <summary>
        /// Returns true if an instance of appearance object exists
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowAppearance
        {
            get { return this.AppearanceManager.HasAppearance(2); }
        }

        /// <summary>
        /// Serialize the RowAppearance property
        /// </summary>
        protected internal bool ShouldSerializeRowAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance(2);
        }

        /// <summary>
        /// Resets <see cref="RowAppearance"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowAppearance()
        {
            this.AppearanceManager.ResetAppearance(2);
        }
        #endregion Position 2 -- RowAppearance

        #region Position 3 -- RowSelectorAppearance

        /// <summary>
        /// Contains the settings used to display row selectors.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_RowSelectorAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase RowSelectorAppearance
        {
            // Index 3 matches RowSelectorAppearance in AppearanceManagerPropIds.
            get { return this.AppearanceManager.GetAppearance(3); }
            set { this.AppearanceManager.SetAppearance(3, value); }
        }

        /// <summary>
        /// Returns true if an instance of appearance object exists
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowSelectorAppearance
        {
            get { return this.AppearanceManager.HasAppearance(3); }
        }

        /// <summary>
        /// Serialize the RowSelectorAppearance property
        /// </summary>
        protected internal bool ShouldSerializeRowSelectorAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance(3);
        }

        /// <summary>
        /// Resets <see cref="RowSelectorAppearance"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowSelectorAppearance()
        {
            this.AppearanceManager.ResetAppearance(3);
        }
        #endregion Position 3 -- RowSelectorAppearance

        #region Position 4 -- RowSelectorHeaderAppearance

        /// <summary>
        /// Contains the settings used to display the row selector header.
        /// </summary>
        /// <seealso cref="RowSelectorHeaderStyle"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_RowSelectorHeaderAppearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase RowSelectorHeaderAppearance
        {
            // Index 4 matches RowSelectorHeaderAppearance in AppearanceManagerPropIds.
            get { return this.AppearanceManager.GetAppearance(4); }
            set { this.AppearanceManager.SetAppearance(4, value); }
        }

        /// <summary>
        /// Returns true if an instance of appearance object exists
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasRowSelectorHeaderAppearance
        {
            get { return this.AppearanceManager.HasAppearance(4); }
        }

        /// <summary>
        /// Serialize the RowSelectorHeaderAppearance property
        /// </summary>
        protected internal bool ShouldSerializeRowSelectorHeaderAppearance()
        {
            return this.AppearanceManager.ShouldSerializeAppearance(4);
        }

        /// <summary>
        /// Resets <see cref="RowSelectorHeaderAppearance"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowSelectorHeaderAppearance()
        {
            this.AppearanceManager.ResetAppearance(4);
        }
        #endregion Position 4 -- RowSelectorHeaderAppearance

        #endregion Appearance

        #region RowSelectorHeaderStyle

        /// <summary>
        /// Gets or sets the style of the row selector header.  By default, this property is set to <b>RowSelectorHeaderStyle.Default</b>.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_GridSettings_P_RowSelectorHeaderStyle")]
        public RowSelectorHeaderStyle RowSelectorHeaderStyle
        {
            get { return this.rowSelectorHeaderStyle; }
            set
            {
                if (this.rowSelectorHeaderStyle == value)
                    return;

                // Undefined enum values throw. Re-assigning the current value returns earlier
                // without validation.
                if (false == Enum.IsDefined(typeof(RowSelectorHeaderStyle), value))
                    throw new InvalidEnumArgumentException("RowSelectorHeaderStyle");

                this.rowSelectorHeaderStyle = value;
                this.NotifyPropChange(GridSettingsPropertyIds.RowSelectorHeaderStyle);
            }
        }

        /// <summary>
        /// Returns true if <see cref="RowSelectorHeaderStyle"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeRowSelectorHeaderStyle()
        {
            return this.rowSelectorHeaderStyle != RowSelectorHeaderStyle.Default;
        }

        /// <summary>
        /// Resets <see cref="RowSelectorHeaderStyle"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetRowSelectorHeaderStyle()
        {
            this.RowSelectorHeaderStyle = RowSelectorHeaderStyle.Default;
        }

        /// <summary>
        /// Gets the value of RowSelectorHeaderStyle resolved to Fensarix.Win.UltraWinGrid.RowSelectorHeaderStyle where the Default value resolves to 
        /// ColumnChooserButton.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RowSelectorHeaderStyle RowSelectorHeaderStyleResolved
        {
            get
            {
                // Default resolves to ColumnChooserButton. Any explicit style is returned
                // unchanged, so callers never see Default from this property.
                return this.rowSelectorHeaderStyle == RowSelectorHeaderStyle.Default ? RowSelectorHeaderStyle.ColumnChooserButton : this.rowSelectorHeaderStyle;
            }
        }

        #endregion RowSelectorHeaderStyle

        #region SelectionOverlayColor

        /// <summary>
        /// Gets or sets the color of the selection overlay for the selected row.
        /// </summary>
        /// <seealso cref="SelectionOverlayBorderColor"/>
        /// <seealso cref="SelectionOverlayBorderThickness"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_SelectionOverlayColor")]
        public Color SelectionOverlayColor
        {
            get { return this.selectionOverlayColor; }
            set
            {
                if (this.selectionOverlayColor == value)
                    return;

                this.selectionOverlayColor = value;
                this.NotifyPropChange(GridSettingsPropertyIds.SelectionOverlayColor);
            }
        }

        /// <summary>
        /// Returns true if <see cref="SelectionOverlayColor"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeSelectionOverlayColor()
        {
            // Compared against SystemColors.Highlight as captured in the static default.
            return this.selectionOverlayColor != DEFAULT_SELECTIONOVERLAYCOLOR;
        }

        /// <summary>
        /// Resets <see cref="SelectionOverlayColor"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectionOverlayColor()
        {
            this.SelectionOverlayColor = DEFAULT_SELECTIONOVERLAYCOLOR;
        }
        #endregion SelectionOverlayColor

        #region SelectionOverlayBorderColor

        /// <summary>
        /// Gets or sets the color of the border of the selection overlay for the selected row.
        /// </summary>
        /// <seealso cref="SelectionOverlayColor"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_SelectionOverlayBorderColor")]
        public Color SelectionOverlayBorderColor
        {
            get { return this.selectionOverlayBorderColor; }
            set
            {
                if (this.selectionOverlayBorderColor == value)
                    return;

                this.selectionOverlayBorderColor = value;
                this.NotifyPropChange(GridSettingsPropertyIds.SelectionOverlayBorderColor);
            }
        }

        /// <summary>
        /// Returns true if <see cref="SelectionOverlayBorderColor"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeSelectionOverlayBorderColor()
        {
            return this.selectionOverlayBorderColor != DEFAULT_SELECTIONOVERLAYBORDERCOLOR;
        }

        /// <summary>
        /// Resets <see cref="SelectionOverlayBorderColor"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectionOverlayBorderColor()
        {
            this.SelectionOverlayBorderColor = DEFAULT_SELECTIONOVERLAYBORDERCOLOR;
        }
        #endregion SelectionOverlayBorderColor

        #region SelectionOverlayBorderThickness

        /// <summary>
        /// Gets or sets the thickness of the selection overlay border.
        /// </summary>
        /// <seealso cref="SelectionOverlayColor"/>
        /// <seealso cref="SelectionOverlayBorderColor"/>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_GridSettings_P_SelectionOverlayBorderThickness")]
        public int SelectionOverlayBorderThickness
        {
            get { return this.selectionOverlayBorderThickness; }
            set
            {
                if (this.selectionOverlayBorderThickness == value)
                    return;

                // Any int is accepted, including zero and negative values; there is no range
                // check.
                this.selectionOverlayBorderThickness = value;
                this.NotifyPropChange(GridSettingsPropertyIds.SelectionOverlayBorderThickness);
            }
        }

        /// <summary>
        /// Returns true if <see cref="SelectionOverlayBorderThickness"/> should be serialized
        /// </summary>
        protected internal bool ShouldSerializeSelectionOverlayBorderThickness()
        {
            // Only values other than 3 are persisted.
            return this.selectionOverlayBorderThickness != DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;
        }

        /// <summary>
        /// Resets <see cref="SelectionOverlayBorderThickness"/> to its default value
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectionOverlayBorderThickness()
        {
            this.SelectionOverlayBorderThickness = DEFAULT_SELECTIONOVERLAYBORDERTHICKNESS;
        }
        #endregion SelectionOverlayBorderThickness

        #endregion Public Properties

        #region Private/Internal Properties

        #region OwningControl

        internal UltraControlBase OwningControl
        {
            get { return this.owningControl; }
        }

        #endregion OwningControl

        #region TaskFieldsDictionary

        /// <summary>
        /// Maps each TaskField enum name to its value. Lookup is case-sensitive, using the default
        /// string comparer. Creation is lazy and unsynchronized.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, Infragistics.Win.UltraWinSchedule.TaskField> TaskFieldsDictionary
        {
            get
            {
                if (taskFieldsDictionary == null)
                {
                    taskFieldsDictionary = new System.Collections.Generic.Dictionary<string, Infragistics.Win.UltraWinSchedule.TaskField>();
                    foreach (Infragistics.Win.UltraWinSchedule.TaskField taskField in Enum.GetValues(typeof(Infragistics.Win.UltraWinSchedule.TaskField)))
                    {
                        // The indexer assignment means duplicate names, such as enum aliases,
                        // overwrite earlier entries instead of throwing.
                        taskFieldsDictionary[taskField.ToString()] = taskField;
                    }
                }

                return GridSettings.taskFieldsDictionary;
            }
        }

        #endregion //TaskFieldsDictionary

        #region SortableTaskFieldsDictionary

        /// <summary>
        /// Same lazy name-to-value lookup as TaskFieldsDictionary, but for SortableTaskField.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, Infragistics.Win.UltraWinSchedule.SortableTaskField> SortableTaskFieldsDictionary
        {
            get
            {
                if (sortableTaskFieldsDictionary == null)
                {
                    sortableTaskFieldsDictionary = new System.Collections.Generic.Dictionary<string, Infragistics.Win.UltraWinSchedule.SortableTaskField>();
                    foreach (Infragistics.Win.UltraWinSchedule.SortableTaskField sortableTaskField in Enum.GetValues(typeof(Infragistics.Win.UltraWinSchedule.SortableTaskField)))
                    {
                        sortableTaskFieldsDictionary[sortableTaskField.ToString()] = sortableTaskField;
                    }
                }

                return GridSettings.sortableTaskFieldsDictionary;
            }
        }

        #endregion //SortableTaskFieldsDictionary

        #region IsTaskFieldDefined

        /// <summary>
        /// A key is a built-in field when it matches a TaskField name exactly. Every other key is
        /// treated as a custom column key. Note that "Custom" itself counts as defined.
        /// </summary>
        internal static bool IsTaskFieldDefined(string key)
        {
            Infragistics.Win.UltraWinSchedule.TaskField taskField;
            bool isDefined = TaskFieldsDictionary.TryGetValue(key, out taskField);
            return isDefined;
        }

        #endregion //IsTaskFieldDefined

        #endregion Private/Internal Properties

        #region Base Class Overrides

        #region AppearanceManagerPropIds

        /// <summary>
        /// Returns an array of Enum objects used to get and set appearances from the 
        /// AppearanceManager.
        /// </summary>
        protected override Enum[] AppearanceManagerPropIds
        {
            get
            {
                // Array order defines the appearance indexes 0 to 4 used by the properties above,
                // so it must stay in step with them.
                return new Enum[]
                {
                    GridSettingsPropertyIds.CellAppearance
                    ,GridSettingsPropertyIds.ColumnHeaderAppearance
                    ,GridSettingsPropertyIds.RowAppearance
                    ,GridSettingsPropertyIds.RowSelectorAppearance
                    ,GridSettingsPropertyIds.RowSelectorHeaderAppearance
                };
            }
        }

        #endregion AppearanceManagerPropIds

        #region GetObjectData

		/// <summary>
		/// Serializes this object into the provided SerializationInfo object.
		/// </summary>
		/// <param name="info">Serialization info</param>
		/// <param name="context">Streaming context</param>
        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            // Base appearance data is written first. Each own property is written only when it
            // differs from its default, which matches the names the deserialization constructor
            // reads.
            base.GetObjectData(info, context);

            #region Base Serialize

            #region Behavior

            if (this.ShouldSerializeAllowColumnMoving())
                Utils.SerializeProperty( info, "AllowColumnMoving", this.allowColumnMoving);
            
            if ( this.ShouldSerializeAllowChangeIndentation() )
				Utils.SerializeProperty( info, "AllowChangeIndentation", this.allowChangeIndentation );
            #endregion Behavior

                #region ColumnSettings

            // Nothing is written when the collection was never created or holds only defaults.
            if (this.ShouldSerializeColumnSettings())
                Utils.SerializeProperty(info, "ColumnSettings", this.columnSettings);
            #endregion ColumnSettings

                #region ReadOnly

            if (this.ShouldSerializeReadOnly())
                Utils.SerializeProperty(info, "ReadOnly", this.readOnly);
            #endregion ReadOnly

                #region Position -- RowSelectorHeaderStyle

            if (this.ShouldSerializeRowSelectorHeaderStyle())
                Utils.SerializeProperty(info, "RowSelectorHeaderStyle", this.rowSelectorHeaderStyle);
            #endregion Position -- RowSelectorHeaderStyle

            #region Position -- SelectionOverlayColor

            if ( this.ShouldSerializeSelectionOverlayColor() )
				Utils.SerializeProperty( info, "SelectionOverlayColor", this.selectionOverlayColor );
            #endregion Position -- SelectionOverlayColor

            #region Position -- SelectionOverlayBorderColor

            if ( this.ShouldSerializeSelectionOverlayBorderColor() )
				Utils.SerializeProperty( info, "SelectionOverlayBorderColor", this.selectionOverlayBorderColor );
			#endregion Position -- SelectionOverlayBorderColor

			#region Position -- SelectionThickness

			if ( this.ShouldSerializeSelectionOverlayBorderThickness() )
				Utils.SerializeProperty( info, "SelectionOverlayBorderThickness", this.selectionOverlayBorderThickness );
            #endregion Position -- SelectionThickness

            #endregion Base Serialize
		}

		#endregion GetObjectData

		#region OnDispose

		/// <summary>
		/// Called when this object is disposed of
		/// </summary>
		protected override void OnDispose()
		{
			if ( null != this.columnSettings )
			{
				// The handler is unhooked before disposing so that disposal-time notifications do
				// not reach this object.
				this.columnSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
                this.columnSettings.Dispose();
			}

            // The base dispose runs last, after the owned collection is released.
            base.OnDispose();
		}

		#endregion // OnDispose

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a sub object property has changed
		/// </summary>
		/// <param name="propChange">Property change info</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
            #region ColumnSettings
            // Collection changes are re-raised under the ColumnSettings id, with the original
            // change nested, before the base handling runs.
            if (propChange.Source is TaskColumnSettingsCollection)
                this.NotifyPropChange(GridSettingsPropertyIds.ColumnSettings, propChange);
            #endregion ColumnSettings

            base.OnSubObjectPropChanged( propChange );
		}
		#endregion OnSubObjectPropChanged

		#region Reset

		/// <summary>
		/// Reset all properties to their default values
		/// </summary>
		public override void Reset()
		{
			// The base reset clears the appearances; each own property is then reset through its
			// setter so that changes are notified.
			base.Reset();

			ResetAllowColumnMoving();

			ResetAllowChangeIndentation();

			// This does not create the collection when it is absent.
			ResetColumnSettings();

            ResetReadOnly();

            ResetRowSelectorHeaderStyle();

            ResetSelectionOverlayColor();
            ResetSelectionOverlayBorderColor();
            ResetSelectionOverlayBorderThickness();
        }

        /// <summary>
        /// Returns true if any properties are in their non-default state
        /// </summary>
        public override bool ShouldSerialize()
        {
            // True when any appearance or own property is non-default, including created column
            // settings that hold non-default data.
            if ( base.ShouldSerialize() ||
                ShouldSerializeAllowColumnMoving() ||
				ShouldSerializeAllowChangeIndentation() ||
				ShouldSerializeColumnSettings() ||
                ShouldSerializeReadOnly() ||
                ShouldSerializeRowSelectorHeaderStyle() ||
                ShouldSerializeSelectionOverlayColor() ||
                ShouldSerializeSelectionOverlayBorderColor() ||
                ShouldSerializeSelectionOverlayBorderThickness() )
				return true;
			return false;
		}
		#endregion //Reset
		#endregion Base Class Overrides
	}
}
