namespace Infragistics.Win.UltraWinSpreadsheet
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Linq;
	using System.Windows.Forms;

	using Infragistics.Controls.Grids.Core;
	using Infragistics.Controls.Grids.Core.Dialogs;
	using Infragistics.Documents.Excel;
	using Infragistics.Portable.Runtime;
	using Infragistics.Shared;
	using Infragistics.Win;
	using Infragistics.Win.FormattedLinkLabel;
	using Infragistics.Win.IGControls;
	using Infragistics.Win.Touch;
	using Infragistics.Win.UltraWinSpreadsheet.Editors;


	[LicenseProvider(typeof(UltraLicenseProvider))]
	[UltraLicense("UltraSpreadsheet")]
	[Designer("Infragistics.Win.Design.Spreadsheet.UltraSpreadsheetDesigner, Fensarix.Win.v19.1.Design, Version=19.1.20191.238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner))]
	[ToolboxBitmap(typeof(UltraSpreadsheet), "ToolboxBitmaps.CLR2.UltraSpreadsheet.png")]
	[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_Description")]
	public partial class UltraSpreadsheet : UltraControlBase, IWidgetExternalObject, IUltraLicensedComponent, IImageListProvider, IGestureConsumer, ISpreadsheetView, ISupportInitialize, Infragistics.Win.FormattedLinkLabel.IIMEHostControl
	{
		#region Fields

		#region Private

		/// <summary>
		/// It is created first in the constructor, so it exists before any event can be raised.
		/// </summary>
		private readonly UltraSpreadsheetEventManager _eventManager;

		#region Events
		#region Events.NonBrowsable

		/// <summary>
		/// These backing delegates hold handlers for events that are hidden from the designer's
		/// property grid.
		/// </summary>
		private EventHandler<SpreadsheetActiveCellChangedEventArgs> _activeCellChanged;

		private EventHandler<SpreadsheetActivePaneChangedEventArgs> _activePaneChanged;

		private EventHandler<SpreadsheetActiveTableChangedEventArgs> _activeTableChanged;

		private EventHandler<SpreadsheetActiveWorksheetChangedEventArgs> _activeWorksheetChanged;

		private EventHandler<SpreadsheetEditModeEnteredEventArgs> _editModeEntered;

		private EventHandler<SpreadsheetEditModeEnteringEventArgs> _editModeEntering;

		private EventHandler<SpreadsheetEditModeExitedEventArgs> _editModeExited;

		private EventHandler<SpreadsheetEditModeExitingEventArgs> _editModeExiting;

		private EventHandler<SpreadsheetEditModeValidationErrorEventArgs> _editModeValidationError;

		private EventHandler<SpreadsheetEditRangePasswordNeededEventArgs> _editRangePasswordNeeded;

		private EventHandler<SpreadsheetHyperlinkExecutingEventArgs> _hyperlinkExecuting;

		private EventHandler<SpreadsheetPerformedActionEventArgs> _performedAction;

		private EventHandler<SpreadsheetPerformingActionEventArgs> _performingAction;

		private EventHandler<SpreadsheetSelectionChangedEventArgs> _selectionChanged;

		private EventHandler<SpreadsheetUserPromptDisplayingEventArgs> _userPromptDisplaying;

		private EventHandler<SpreadsheetWorkbookDirtiedEventArgs> _workbookDirtied;
		#endregion //Events.NonBrowsable
		#endregion //Events

		#region IGContextMenu

		private IGContextMenuBuilder menuBuilder;
		private IGContextMenu columnContextMenu;
		private IGContextMenu cellContextMenu;
		private IGContextMenu rowContextMenu;
		private IGContextMenu selectAllContextMenu;
		private IGContextMenu tabContextMenu;
		private IGContextMenu formulaTextBoxContextMenu;
		private IGContextMenu inPlaceEditorContextMenu;
		private IGContextMenu tableCellContextMenu;
		private AutoFilterContextMenu autoFilterMenu;
		#endregion //IGContextMenu

		#region IGDialog

		private ISpreadsheetDialogServicesManager _dialogServicesManager;

		private Form currentlyDisplayedDialog;
		#endregion //IGDialog

		#region CellDropDownManager

		private CellDropDownManager cellDropDown;
		#endregion //CellDropDownManager

		#endregion //Private


		#region Internal

		/// <summary>
		/// The engine behind this control. It is assigned once in the constructor and never
		/// replaced. Every public property here reads and writes through it.
		/// </summary>
		internal readonly Spreadsheet _implementation;

		/// <summary>
		/// Standard size (height) of combo box drop-down normally with 8 rows.
		/// </summary>
		private const Int32 NAMEBOX_VALUELIST_DEFAULT_HEIGHT = 178;

		/// <summary>
		/// This is set while ISupportInitialize initialisation is in progress.
		/// </summary>
		private Boolean isInitializing; 
		#endregion //Internal

		#region IUltraLicensedComponent Members

		private Infragistics.Shared.UltraLicense license;
		#endregion //IUltraLicensedComponent Members

		#region SubObjectsCollection

		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		#endregion //SubObjectsCollection

        #region Touch Support Properties

		private ControlUIElementBase controlElement;
		/// <summary>
		/// DefaultableBoolean has three states, so "not set" (Default) stays distinct from an
		/// explicit true or false.
		/// </summary>
		private DefaultableBoolean gesturesEnabled;


        #endregion

        #region UltraSpreadsheet Key Action Mappings

		private UltraSpreadsheetKeyActionMappings keyActionMappings;
        #endregion

        #region VisualFormulaTextBox Editor

		private EditorWithText formulaTextBoxEditor;
        

		private FormulaTextBoxEditorOwner formulaTextBoxEditorOwner;
		/// <summary>
		/// A plain object, so it equals only itself by reference. It gives the formula text box
		/// editor owner a context distinct from the other editors.
		/// </summary>
		internal object formulaTextBoxEditorOwnerContext = new object();

        private string formulaTextBoxValue;


		#endregion 

        #region VisualNameBox Editor

		private EditorWithCombo nameBoxEditor;

        private NameBoxEditorOwner nameBoxEditorOwner;
		/// <summary>
		/// This is a separate instance from the other editor contexts, so the name box context
		/// compares equal only to itself.
		/// </summary>
		internal object nameBoxEditorOwnerContext = new object();

        
		#endregion 

        #region VisualCell Editor

		private FormattedLinkEditor cellEditor;

        private CellEditorOwner cellEditorOwner;
		/// <summary>
		/// Its own reference identity keeps the cell editor context distinct from the formula text
		/// box and name box contexts.
		/// </summary>
		internal object cellEditorOwnerContext = new object();

        #endregion 
        
        #region VisualTabItem Editor

        private EditorWithText tabItemEditor;

		private TabItemEditorOwner tabItemEditorOwner;
        #endregion 

        private object cellValue;

		private FormulaTextBoxNativeWindow formulaTextBoxNativeWindow;
		private FormulaBarTextBoxStateInfo lastFormulaBarTextBoxStateInfo;
		#endregion //Fields

		#region Constructor

		/// <summary>
		/// The public constructor always creates its own engine. The internal overload accepts an
		/// engine supplied by the caller.
		/// </summary>
		public UltraSpreadsheet()
			: this(new Spreadsheet())
		{
		}

		/// <summary>
		/// The order here matters. The event manager and transparent colour are set up first. The
		/// engine is then attached and linked back to this control. OnCreateImplementation runs
		/// last because it reads Implementation, its panes and its active selection format, and all
		/// of those need _implementation to be assigned.
		/// </summary>
		internal UltraSpreadsheet(Spreadsheet impl)
		{
			this._eventManager = new UltraSpreadsheetEventManager();

			// The image transparent colour starts at the shared default before any other setup
			// runs.
			this.imageTransparentColor = Infragistics.Win.UltraWinSpreadsheet.Internal.Constants.Default_ImageTransparentColor;

			// If the license file cannot be found, the exception is swallowed and license stays
			// null. Any other exception from Validate still escapes the constructor.
			try { license = LicenseManager.Validate(typeof(UltraSpreadsheet), this) as UltraLicense; }
			catch (System.IO.FileNotFoundException) { }

			this._implementation = impl;
			// This gives the engine a back-reference to this control. Engine objects use it to
			// reach their control-facing wrapper.
			this._implementation.ExternalObject = this;

#pragma warning disable 436
			// The handler is attached only when the engine implements INotifyPropertyChanged.
			// Otherwise this step does nothing. Warning 436 is disabled around it because this is
			// a conflict between a local type and an imported type.
			var notifyPropertyChanged = _implementation as System.ComponentModel.INotifyPropertyChanged;

			if (notifyPropertyChanged != null)
				notifyPropertyChanged.PropertyChanged += OnImplementation_PropertyChangedImpl;
#pragma warning restore 436

			// Engine wiring happens only after both directions of the control–engine link exist.
			OnCreateImplementation();
		}
		#endregion //Constructor

		#region Properties

		#region Public

		#region ActiveCell

		/// <summary>
		/// Gets or sets a reference to the active cell in the current worksheet.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpreadsheetCell ActiveCell
		{
			// Every read wraps the engine's current active cell in a new SpreadsheetCell. The
			// setter passes only the wrapped engine cell on to the engine.
			get { return new SpreadsheetCell(this.Implementation.ActiveCell); }
			set { this.Implementation.ActiveCell = value.Implementation; }
		}
		#region ShouldSerialize/Reset

		/// <summary>
		/// Determines if the <see cref="ActiveCell"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeActiveCell() { return this.ActiveCell != default(SpreadsheetCell); }
		/// <summary>
		/// Resets the value of <see cref="ActiveCell"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveCell() { this.ActiveCell = default(SpreadsheetCell); }
		#endregion //ShouldSerialize/Reset
		#endregion //ActiveCell

		#region ActivePane

		/// <summary>
		/// Gets a reference to the active <see cref="SpreadsheetPane"/> in the current worksheet.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpreadsheetPane ActivePane
		{
			// ToExternalObject returns the control-facing wrapper of the engine pane. A null
			// result stays null through the cast. A wrapper of another type would throw
			// InvalidCastException.
			get { return (SpreadsheetPane)WidgetUtilities.ToExternalObject(this.Implementation.ActivePane); }
		}
		#endregion //ActivePane

		#region ActiveSelection

		/// <summary>
		/// Gets a reference to the accumulated selection of cell ranges on the active worksheet.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpreadsheetSelection ActiveSelection
		{
			// This is mapped from the engine object in the same way as ActivePane.
			get { return (SpreadsheetSelection)WidgetUtilities.ToExternalObject(this.Implementation.ActiveSelection); }
		}
		#endregion //ActiveSelection

		#region ActiveSelectionCellRangeFormat

		/// <summary>
		/// Gets a <see cref="SpreadsheetCellRangeFormat"/> that can be used to set cell formatting for the current <see cref="ActiveSelection"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpreadsheetCellRangeFormat ActiveSelectionCellRangeFormat
		{
			// Here too the engine object is mapped to its wrapper. OnCreateImplementation
			// subscribes to the instance returned at construction time.
			get { return (SpreadsheetCellRangeFormat)WidgetUtilities.ToExternalObject(this.Implementation.ActiveSelectionCellRangeFormat); }
		}
		#endregion //ActiveSelectionCellRangeFormat

		#region ActiveTable

		/// <summary>
		/// Gets a reference to the active table in the current worksheet.
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_ActiveTable")]
		public WorksheetTable ActiveTable
		{
			// Unlike the pane and selection, the table comes straight from the engine with no
			// wrapper.
			get { return this.Implementation.ActiveTable; }
		}
		#endregion //ActiveTable

		#region ActiveWorksheet

		/// <summary>
		/// Gets or sets the active worksheet in the current <see cref="Workbook"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Worksheet ActiveWorksheet
		{
			get { return this.Implementation.ActiveWorksheet; }
			set 
			{ 
				// The assignment goes straight to the engine. Null is accepted here, because
				// ResetActiveWorksheet passes it.
				this.Implementation.ActiveWorksheet = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="ActiveWorksheet"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeActiveWorksheet() { return null != this.ActiveWorksheet; }
		/// <summary>
		/// Resets the value of <see cref="ActiveWorksheet"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetActiveWorksheet() { this.ActiveWorksheet = null; }

		#endregion //ShouldSerialize/Reset
		#endregion //ActiveWorksheet

		#region AllowAddWorksheet

		/// <summary>
		/// Gets or sets a boolean value indicating if the control should allow creation of new worksheets via the UI.  The default value is true.
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_AllowAddWorksheet")]
		public bool AllowAddWorksheet
		{
			get { return Implementation.AllowAddWorksheet; }
			set 
			{
				this.Implementation.AllowAddWorksheet = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="AllowAddWorksheet"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeAllowAddWorksheet() { return !this.AllowAddWorksheet; }
		/// <summary>
		/// Resets the value of <see cref="AllowAddWorksheet"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowAddWorksheet() { this.AllowAddWorksheet = true; }
		#endregion //ShouldSerialize/Reset
		#endregion //AllowAddWorksheet

		#region AllowDeleteWorksheet

		/// <summary>
		/// Gets or sets a boolean value indicating if the control should allow deletion of worksheets via the UI.  The default value is true.
		/// </summary>
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_AllowDeleteWorksheet")]
		public bool AllowDeleteWorksheet
		{
			get { return Implementation.AllowDeleteWorksheet; }
			set
			{
				this.Implementation.AllowDeleteWorksheet = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="AllowDeleteWorksheet"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeAllowDeleteWorksheet() { return !this.AllowDeleteWorksheet; }
		/// <summary>
		/// Resets the value of <see cref="AllowDeleteWorksheet"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowDeleteWorksheet() { this.AllowDeleteWorksheet = true; }
		#endregion //ShouldSerialize/Reset
		#endregion //AllowDeleteWorksheet

		#region AreGridlinesVisible

		/// <summary>
		/// Gets or sets whether the gridlines are visible. The default is true.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AreGridlinesVisible
		{
			get { return Implementation.AreGridlinesVisible; }
			set
			{
				this.Implementation.AreGridlinesVisible = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="AreGridlinesVisible"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeAreGridlinesVisible() { return !this.AreGridlinesVisible; }
		/// <summary>
		/// Resets the value of <see cref="AreGridlinesVisible"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAreGridlinesVisible() { this.AreGridlinesVisible = true; }
		#endregion //ShouldSerialize/Reset
		#endregion //AreGridlinesVisible

		#region AreHeadersVisible

		/// <summary>
		/// Gets or sets whether the row/column headers are visible. The default is true.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AreHeadersVisible
		{
			get { return Implementation.AreHeadersVisible; }
			set
			{
				this.Implementation.AreHeadersVisible = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="AreHeadersVisible"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeAreHeadersVisible() { return !this.AreHeadersVisible; }
		/// <summary>
		/// Resets the value of <see cref="AreHeadersVisible"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAreHeadersVisible() { this.AreHeadersVisible = true; }
		#endregion //ShouldSerialize/Reset
		#endregion //AreHeadersVisible

        #region CellEditMode

        /// <summary>
        /// Returns a value indicating the current editing mode.
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note</b>: Not browsable at design time.</p>
        /// </remarks>
        /// <seealso cref="SpreadsheetCellEditMode"/>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public SpreadsheetCellEditMode CellEditMode
		{
			// This is a cast between two enum types, so it maps by numeric value, not by name. The
			// core enum and this enum must keep the same member values.
			get { return (SpreadsheetCellEditMode)this.Implementation.CellEditMode; }
		}

        #endregion //CellEditMode

		#region ChartAdapter
		/// <summary>
		/// Returns/sets the adapter used for inserting charts.
		/// </summary>
		/// <remarks>
		/// <p class="body">This property must be set in order for a spreadsheet to support charting. In order to set this
		/// property you must be referencing the Fensarix.Excel.Charting.v19.1 assembly.</p>
		/// <p class="body">You can set this property by adding the following code:
		/// <code>this.ultraSpreadsheet1.ChartAdapter = new SpreadsheetChartAdapter();</code>
		/// </p>
		/// <p class="note"><b>Note:</b> Charting will not be available if the reference to the charting assembly is not 
		/// added and the ChartAdapter property is not set.</p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Infragistics.Controls.Grids.SpreadsheetChartAdapterBase ChartAdapter
		{
			get { return Implementation.ChartAdapter; }
			set
			{
				// Setting null removes the adapter, which is what ResetChartAdapter does.
				this.Implementation.ChartAdapter = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="ChartAdapter"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeChartAdapter() { return null != this.ChartAdapter; }
		/// <summary>
		/// Resets the value of <see cref="ChartAdapter"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetChartAdapter() { this.ChartAdapter = null; }
		#endregion //ShouldSerialize/Reset
		#endregion //ChartAdapter

		#region EnterKeyNavigationDirection

		/// <summary>
		/// Gets or sets the direction the selection will move when the user presses the ENTER key.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Behavior")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_EnterKeyNavigationDirection")]
		public SpreadsheetEnterKeyNavigationDirection EnterKeyNavigationDirection
		{
			get { return (SpreadsheetEnterKeyNavigationDirection)this.Implementation.EnterKeyNavigationDirection; }
			// The value is cast by number into the core enum. Both enums need matching numbering
			// for each direction.
			set { this.Implementation.EnterKeyNavigationDirection = (Infragistics.Controls.Grids.Core.SpreadsheetEnterKeyNavigationDirection)value; }
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="EnterKeyNavigationDirection"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeEnterKeyNavigationDirection() { return this.EnterKeyNavigationDirection != SpreadsheetEnterKeyNavigationDirection.Down; }
		/// <summary>
		/// Resets the value of <see cref="EnterKeyNavigationDirection"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnterKeyNavigationDirection() { this.EnterKeyNavigationDirection = SpreadsheetEnterKeyNavigationDirection.Down; }
		#endregion //ShouldSerialize/Reset
		#endregion //EnterKeyNavigationDirection

		#region EventManager

		/// <summary>
		/// Gets the <see cref="UltraSpreadsheetEventManager"/>, which allows for the enabling disabling of specific 
		/// events exposed by <see cref="UltraSpreadsheet"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraSpreadsheetEventManager EventManager
		{
			get { return this._eventManager; }
		}
		#endregion //EventManager

		#region FixedDecimalPlaceCount

		/// <summary>
		/// Gets or sets the number of decimal places to use when fixed decimal is enabled and the user enters a value into a cell.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Behavior")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_FixedDecimalPlaceCount")]
		public int FixedDecimalPlaceCount
		{
			// With fixed decimal enabled and a count of 3, typed 4567 becomes 4.567. The decimal
			// point moves left by this many places.
			get { return Implementation.FixedDecimalPlaceCount; }
			set
			{
				this.Implementation.FixedDecimalPlaceCount = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="FixedDecimalPlaceCount"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeFixedDecimalPlaceCount() { return this.FixedDecimalPlaceCount != 2; }
		/// <summary>
		/// Resets the value of <see cref="FixedDecimalPlaceCount"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetFixedDecimalPlaceCount() { this.FixedDecimalPlaceCount = 2; }
		#endregion //ShouldSerialize/Reset
		#endregion //FixedDecimalPlaceCount

		#region Implementation

		/// <summary>
		/// This is the internal route to the engine. It returns the same instance for the control's
		/// whole lifetime.
		/// </summary>
		internal Spreadsheet Implementation
		{
			get { return this._implementation; }
		}
		#endregion //Implementation

		#region IsEnterKeyNavigationEnabled

		/// <summary>
		/// Gets or sets a boolean value indicating if the selection will move when the user presses the ENTER key.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Behavior")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_IsEnterKeyNavigationEnabled")]
		public bool IsEnterKeyNavigationEnabled
		{
			get { return Implementation.IsEnterKeyNavigationEnabled; }
			set
			{
				this.Implementation.IsEnterKeyNavigationEnabled = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="IsEnterKeyNavigationEnabled"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeIsEnterKeyNavigationEnabled() { return !this.IsEnterKeyNavigationEnabled; }
		/// <summary>
		/// Resets the value of <see cref="IsEnterKeyNavigationEnabled"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIsEnterKeyNavigationEnabled() { this.IsEnterKeyNavigationEnabled = true; }
		#endregion //ShouldSerialize/Reset
		#endregion //IsEnterKeyNavigationEnabled

		#region IsFixedDecimalEnabled

		/// <summary>
		/// Indicates that the user has the ability to enter an integer into a a cell and the text is converted to a decimal data type.
		/// </summary>
		/// <remarks>
		/// <para class="body">This property would be useful in situations where the user would like to automatically insert the decimal and decimal places to the numbers that the client sends.  For instance if the client typed 123 and IsFixedDecimalEnabled is true and the FixedDecimalPlaceCount is set to 2, the value that would be stored in the cell would be 1.23.</para>
		/// <seealso cref="IsEnterKeyNavigationEnabled"/>
		/// <seealso cref="FixedDecimalPlaceCount"/>
		/// <seealso cref="SelectionMode"/>
		/// </remarks>
		[LocalSR.LocalizedCategory("LC_Behavior")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_IsFixedDecimalEnabled")]
		public bool IsFixedDecimalEnabled
		{
			get { return Implementation.IsFixedDecimalEnabled; }
			set
			{
				this.Implementation.IsFixedDecimalEnabled = value;
			}
		}
		#region ShouldSerialize/Reset

		/// <summary>
		/// Determines if the <see cref="IsFixedDecimalEnabled"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeIsFixedDecimalEnabled() { return this.IsFixedDecimalEnabled; }
		/// <summary>
		/// Resets the value of <see cref="IsFixedDecimalEnabled"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIsFixedDecimalEnabled() { this.IsFixedDecimalEnabled = false; }
		#endregion //ShouldSerialize/Reset
		#endregion //IsFixedDecimalEnabled

		#region IsInEditMode

		/// <summary>
		/// Indicates whether the control is in edit mode.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsInEditMode
		{
			get { return Implementation.IsInEditMode; }
		}
		#endregion //IsInEditMode

		#region IsInEndMode

		/// <summary>
		/// Indicates if an "end" command has been pressed, such as CTRL|END, or while at the end of the worksheet pressing another arrow navigation key.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsInEndMode
		{
			get { return Implementation.IsInEndMode; }
			set
			{
				this.Implementation.IsInEndMode = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="IsInEndMode"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeIsInEndMode() { return this.IsInEndMode; }
		/// <summary>
		/// Resets the value of <see cref="IsInEndMode"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIsInEndMode() { this.IsInEndMode = false; }
		#endregion //ShouldSerialize/Reset
		#endregion //IsInEndMode

        #region IsRenamingWorksheet

		/// <summary>
		/// This is read-only. The value reflects the engine's renaming state and cannot be set from
		/// the control.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsRenamingWorksheet { get { return this.Implementation.IsRenamingWorksheet; } }

        #endregion //IsRenamingWorksheet

		#region IsUndoEnabled

		/// <summary>
		/// Gets or sets a boolean value indicating if the undo/redo service is enabled.  The default value is true.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Behavior")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_IsUndoEnabled")]
		public bool IsUndoEnabled
		{
			get { return Implementation.IsUndoEnabled; }
			set 
			{
				this.Implementation.IsUndoEnabled = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="IsUndoEnabled"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeIsUndoEnabled() { return !this.IsUndoEnabled; }
		/// <summary>
		/// Resets the value of <see cref="IsUndoEnabled"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetIsUndoEnabled() { this.IsUndoEnabled = true; }
		#endregion //ShouldSerialize/Reset
		#endregion //IsUndoEnabled

		#region IWidgetExternalObject.InternalObject

		/// <summary>
		/// For widget mapping, the internal object of this control is its engine.
		/// </summary>
		object IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}
		#endregion //IWidgetExternalObject.InternalObject

		#region SelectedWorksheets

		/// <summary>
		/// Gets or sets the selected worksheets in the current <see cref="Workbook"/>.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Worksheet[] SelectedWorksheets
		{
			get { return this.Implementation.SelectedWorksheets; }
			set 
			{ 
				// Null is passed through to the engine, because ResetSelectedWorksheets uses it.
				this.Implementation.SelectedWorksheets = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="SelectedWorksheets"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeSelectedWorksheets() { return null != this.SelectedWorksheets; }
		/// <summary>
		/// Resets the value of <see cref="SelectedWorksheets"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectedWorksheets() { this.SelectedWorksheets = null; }
		#endregion //ShouldSerialize/Reset
		#endregion //SelectedWorksheets

		#region SelectionMode

		/// <summary>
		/// Gets or sets the cell selection mode.
		/// </summary>
		[LocalSR.LocalizedCategory("LC_Behavior")]
		[LocalSR.LocalizedDescription("LD_UltraSpreadsheet_P_SelectionMode")]
		public SpreadsheetCellSelectionMode SelectionMode
		{
			get { return (SpreadsheetCellSelectionMode)this.Implementation.SelectionMode; }
			// As with EnterKeyNavigationDirection, the conversion relies on both
			// SpreadsheetCellSelectionMode enums having identical numeric values.
			set { this.Implementation.SelectionMode = (Infragistics.Controls.Grids.Core.SpreadsheetCellSelectionMode)value; }
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="SelectionMode"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeSelectionMode() { return this.SelectionMode != SpreadsheetCellSelectionMode.Normal; }
		/// <summary>
		/// Resets the value of <see cref="SelectionMode"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetSelectionMode() { this.SelectionMode = SpreadsheetCellSelectionMode.Normal; }
		#endregion //ShouldSerialize/Reset
		#endregion //SelectionMode

		#region ValidationInputMessagePosition

		/// <summary>
		/// Returns/sets the window position at which to display input validation messages. If this property is not set,
		/// the spreadsheet will display the help message near the cell with the validation.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// When the value of this property is set validation tooltips will appear in the specified location (a point relative to the spreadsheet control). 
		/// When the value is reset the validation tooltips will appear relative to the current cell.
		/// </p>
		/// </remarks>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Nullable<PointF> ValidationInputMessagePosition
		{
			// Null means validation input messages are placed near the cell being validated. A
			// value is a point relative to this control.
			get { return Implementation.ValidationInputMessagePosition; }
			set
			{
				this.Implementation.ValidationInputMessagePosition = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="ValidationInputMessagePosition"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeValidationInputMessagePosition() { return this.ValidationInputMessagePosition.HasValue; }
		/// <summary>
		/// Resets the value of <see cref="ValidationInputMessagePosition"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetValidationInputMessagePosition() { this.ValidationInputMessagePosition = null; }
		#endregion //ShouldSerialize/Reset
		#endregion //ValidationInputMessagePosition

		#region ZoomLevel

		/// <summary>
		/// Gets or sets the zoom percentage for the spreadsheet. The default value is 100, and greater values enlarge the appearance of the cell content.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ZoomLevel
		{
			// This is a percentage. 100 draws at normal size, and 150 draws cell content at one
			// and a half times that size.
			get { return Implementation.ZoomLevel; }
			set
			{
				this.Implementation.ZoomLevel = value;
			}
		}
		#region ShouldSerialize/Reset
		/// <summary>
		/// Determines if the <see cref="ZoomLevel"/> has changed from the default.
		/// </summary>
		protected bool ShouldSerializeZoomLevel() { return this.ZoomLevel != 100; }
		/// <summary>
		/// Resets the value of <see cref="ZoomLevel"/> to the default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetZoomLevel() { this.ZoomLevel = 100; }
		#endregion //ShouldSerialize/Reset
		#endregion //ZoomLevel

		#endregion //Public

		#region Private

		#region Appearances

		// AppearanceHolder and AppearancesCollection are obsolete so anything that uses them is obsolete too.
		#pragma warning disable 618,612
		private AppearancesCollection appearances;

		private AppearanceHolder appearanceHolder;
		#endregion //Appearances

		#region ImageList

		private System.Drawing.Color imageTransparentColor;

		private ImageList imageList;
		#endregion //ImageList

		#region Pane

		internal bool preventPropChangeNotification;

		private int internalDesignerChangeNotificationsDisabled;
		#endregion //Pane

		#region UltraSpreadsheet

		private UIElementBorderStyle borderStyle;
		#endregion //UltraSpreadsheet

		#region UltraSpreadsheetUIElement

		private FormulaBar formulaBar;

		private SpreadsheetLook spreadsheetLook;

        #endregion //UltraSpreadsheetUIElement

		#region SubObjectsCollection

		/// <summary>
		/// The pane adapter is created in OnCreateImplementation. It is null until the constructor
		/// has reached that call.
		/// </summary>
		private Infragistics.Collections.SubObjectBaseAdapterCollection<SpreadsheetPane, Infragistics.Controls.Grids.Core.SpreadsheetPane> _panesInternal;
		#endregion //SubObjectsCollection

		#region KeyboardFocusedObject
		/// <summary>
		/// Indicates what element of the spreadsheet will receive keyboard events.
		/// </summary>
		private KeyboardFocusedObject keyboardFocusedObject;
		#endregion //KeyboardFocusedObject

		#region SpreadsheetScrollBarLook

		private SpreadsheetScrollBarLook scrollbarLook;
		#endregion //SpreadsheetScrollBarLook

		#pragma warning restore 618,612

		#endregion //Private
		#endregion //Properties

		#region PublicMethods       

		/// <summary>
		/// Exports the displayed object's data, including hidden rows/columns and all
		/// cell formats that are used by the control.
		/// </summary>
		/// <returns>An object representing the exported displayed data.</returns>
		public object ExportVisualData()
		{
            // The engine produces the export, and its object is returned without a wrapper.
            return this.Implementation.ExportVisualData();
        }

		/// <summary>
		/// Returns information about the element of the spreadsheet located at the specified point.
		/// </summary>
		/// <param name="point">The point to test, relative to the control.</param>
		/// <returns>The result of the hit test.</returns>
		public SpreadsheetHitTestResult HitTest(PointF point)
		{
			// The point is relative to the control. The engine's result is mapped to its
			// control-facing wrapper before the cast.
			return (SpreadsheetHitTestResult)WidgetUtilities.ToExternalObject(this.Implementation.HitTest(point));
		}
		#endregion //PublicMethods

		#region Methods

		#region Private

		#region OnCreateImplementation

		private void OnCreateImplementation()
		{
			// This adapter exposes the engine's panes as SpreadsheetPane wrappers. Going outward,
			// it takes each engine pane's ExternalObject. Going inward, it takes each wrapper's
			// Implementation. Any property change on a pane is re-raised as a Panes notification
			// that carries the nested PropChangeInfo.
			this._panesInternal = new Infragistics.Collections.SubObjectBaseAdapterCollection<SpreadsheetPane, Infragistics.Controls.Grids.Core.SpreadsheetPane>(
				this.Implementation.Panes,
				(Infragistics.Controls.Grids.Core.SpreadsheetPane p) => (SpreadsheetPane)((IWidgetInternalObject)p).ExternalObject,
				(SpreadsheetPane p) => p.Implementation,
				(PropChangeInfo info) => base.NotifyPropChange(PropertyIds.Panes, info));

			// An add or remove in the pane collection raises a plain Panes notification with no
			// nested info. Listeners get no detail of which pane changed.
			this._panesInternal.CollectionChanged += (sender, e) => base.NotifyPropChange(PropertyIds.Panes);

			// This subscribes to the format object present at construction. A null or empty
			// property name means every property may have changed, so a bare notification is
			// raised. "Font" is forwarded as a nested Font change. Every other property name
			// raises nothing here.
			this.ActiveSelectionCellRangeFormat.Implementation.PropertyChanged += (sender, e) =>
			{
				if (string.IsNullOrEmpty(e.PropertyName))
				{
					base.NotifyPropChange(PropertyIds.ActiveSelectionCellRangeFormat);
					return;
				}

				if (e.PropertyName == "Font")
					base.NotifyPropChange(PropertyIds.ActiveSelectionCellRangeFormat, new PropChangeInfo(this.ActiveSelectionCellRangeFormat, PropertyIds.Font, (PropChangeInfo)null));
			};

			// Windows Forms rejects a BackColor with alpha below 255 unless this style is set. It
			// must be on before any transparent colour is assigned.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// The view is attached before the resource provider and name box width are pushed.
			// That way the engine has a view when those settings arrive.
			this.Implementation.View = this;
			this.Implementation.ResourceProvider = this.SpreadsheetLook.ResourceProvider;
			// The formula bar's name box width is copied into the engine once, at creation.
			this.Implementation.NameBoxWidth = this.FormulaBar.NameBoxWidth;

			this.HookNameBoxItemsNotifications(true);
			this.VerifyNameBoxValueListPreferredSize();

			// The engine's PropertyChanged is hooked last, after the initial settings above are
			// applied.
			this.Implementation.PropertyChanged += this.Implementation_PropertyChanged;
		}
		#endregion //OnCreateImplementation

		#endregion //Private

		#region Touch Support

		/// <summary>
		/// Gesture callbacks go through RaiseEvent under their own event id. The event manager's
		/// per-event setting can then apply to them. The base handler is passed in as a delegate
		/// rather than called directly.
		/// </summary>
		protected override void OnGestureCompleted(GestureCompletedEventArgs e)
		{
			this.RaiseEvent<GestureCompletedEventArgs>(UltraSpreadsheetEventIds.GestureCompleted, e, args => base.OnGestureCompleted(args));
		}

		/// <summary>
		/// This is routed the same way as GestureCompleted, under the GestureQueryStatus event id.
		/// </summary>
		protected override void OnGestureQueryStatus(GestureQueryStatusEventArgs e)
		{
			this.RaiseEvent<GestureQueryStatusEventArgs>(UltraSpreadsheetEventIds.GestureQueryStatus, e, args => base.OnGestureQueryStatus(args));
		}

		/// <summary>
		/// This is routed the same way as GestureCompleted, under the GestureStarting event id.
		/// </summary>
		protected override void OnGestureStarting(GestureStartingEventArgs e)
		{
			this.RaiseEvent<GestureStartingEventArgs>(UltraSpreadsheetEventIds.GestureStarting, e, args => base.OnGestureStarting(args));
		}
		#endregion //Touch Support

		#endregion //Methods
	}
}
