using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinSchedule.CalendarCombo;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Handles the DateValidationError event of the <see cref="UltraCalendarCombo"/>.
	/// </summary>
	public delegate void DateValidationErrorEventHandler( object sender, DateValidationErrorEventArgs e );

	/// <summary>
	/// A date editor with a drop down month calendar, spin buttons and date buttons, over an
	/// <see cref="UltraCalendarInfo"/>. The value is a <see cref="DateTime"/>, or null/DBNull when
	/// <see cref="AllowNull"/> lets the date be cleared.
	/// </summary>
	[DefaultProperty( "Value" )]
	[DefaultEvent( "ValueChanged" )]
	public partial class UltraCalendarCombo : UltraMonthViewMultiBase, IProvidesEmbeddableEditor
	{
		/// <summary>The combo's size when none is set: one line of text in the editor's borders.</summary>
		protected override Size DefaultSize
		{
			get { return new Size( 121, Control.DefaultFont.Height + 7 ); }
		}

		#region ComboMetricsClass

		/// <summary>
		/// The sizes of the drop down: the calendar's months, the date button area below them and
		/// the date buttons in it.
		/// </summary>
		internal class ComboMetricsClass : MetricInfo
		{
			private readonly UltraCalendarCombo combo;

			internal Size DateButtonAreaPadding = new Size( 4, 4 );
			internal Size DateButtonSizeActual;
			internal Size DateButtonAreaSize;
			internal Size TotalCalendarSize;
			internal Size DateButtonAreaSpacing = new Size( 2, 2 );
			internal int InterButtonSpacing = 6;
			internal int InterButtonSpacingExtra;
			internal bool IsDateButtonAreaTooSmall;

			internal ComboMetricsClass( UltraCalendarCombo combo ) : base( combo )
			{
				this.combo = combo;
				this.CalculateCombo();
			}

			private void CalculateCombo()
			{
				UltraCalendarCombo c = this.combo;
				Size dims = c.MonthDimensionsResolved;
				this.TotalCalendarSize = this.GetPotentialControlSize( dims.Width, dims.Height, c.DayOfWeekDisplayStyle, ResizeMode.UseMonthDimensions, UIElementBorderStyle.None, UIElementBorderStyle.None );

				this.DateButtonSizeActual = Size.Empty;
				int visibleButtons = 0;
				foreach ( DateButton button in c.DateButtons )
				{
					if ( !button.Visible )
						continue;

					Size text = TextRenderer.MeasureText( button.Caption ?? string.Empty, c.Font );
					this.DateButtonSizeActual = new Size( Math.Max( this.DateButtonSizeActual.Width, text.Width + 8 ), Math.Max( this.DateButtonSizeActual.Height, text.Height + 6 ) );
					visibleButtons++;
				}

				if ( visibleButtons == 0 || !c.DateButtonAreaVisible )
				{
					this.DateButtonAreaSize = Size.Empty;
					return;
				}

				int needed = visibleButtons * this.DateButtonSizeActual.Width + ( visibleButtons + 1 ) * this.InterButtonSpacing;
				int available = this.TotalCalendarSize.Width - 2 * this.DateButtonAreaPadding.Width;
				this.IsDateButtonAreaTooSmall = needed > available;
				this.InterButtonSpacingExtra = Math.Abs( available - needed ) / Math.Max( visibleButtons, 1 );
				this.DateButtonAreaSize = new Size( this.TotalCalendarSize.Width, this.DateButtonSizeActual.Height + 2 * this.DateButtonAreaPadding.Height );
			}
		}

		#endregion // ComboMetricsClass

		#region ForwardableMessages

		/// <summary>
		/// The messages of the obsolete <see cref="ComboTextBox"/> that the combo raises as its own events.
		/// </summary>
		internal enum ForwardableMessages
		{
			Click,
			DoubleClick,
			KeyDown,
			KeyPress,
			KeyUp,
			MouseDown,
			MouseHover,
			MouseMove,
			MouseUp,
			MouseWheel,
			TextChanged,
		}

		#endregion // ForwardableMessages

		#region Member variables

		private static readonly object EVENT_VALUECHANGED = new object();
		private static readonly object EVENT_BEFOREDROPDOWN = new object();
		private static readonly object EVENT_AFTERDROPDOWN = new object();
		private static readonly object EVENT_AFTERCLOSEUP = new object();
		private static readonly object EVENT_DATEVALIDATIONERROR = new object();

		private object value = DateTime.Today;
		private bool allowNull = true;
		private string format = null;
		private string nullDateLabel = string.Empty;
		private bool readOnly = false;
		private bool autoSelect = true;
		private bool dropDownAlignRight = false;
		private bool dateButtonAreaVisible = true;
		private bool spinButtonsVisible = false;
		private SpinIncrementUnit spinButtonIncrement = SpinIncrementUnit.Days;
		private int spinButtonIncrementValue = 1;
		private ShowInkButton showInkButton = ShowInkButton.Default;
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		private UIElementBorderStyle borderStyleDropDown = UIElementBorderStyle.Default;
		private AppearanceHolder dropDownAppearance = null;
		private AppearanceHolder dateButtonAppearance = null;
		private AppearanceHolder dateButtonAreaAppearance = null;
		private DateButtonsCollection dateButtons = null;
		private ComboMetricsClass comboMetrics = null;
		private CalendarComboEditor editor = null;
		private CalendarComboEmbeddableOwner embeddableOwner = null;
		private UltraCalendarComboUIElement controlElement = null;
		private UltraCalendarDropDownControl dropDownControl = null;
		private UltraCalendarDropDownUIElement dropDownElement = null;
		private CalendarCombo.KeyActionMappings keyActionMappings = null;
		private object preDropDownValue = null;
		private SelectedDateRanges preDropDownSelection = null;
		private bool accessibilityNotifyReorder = false;

		#endregion // Member variables

		#region Constructor

		public UltraCalendarCombo()
		{
			this.editor = new CalendarComboEditor( this, true );
			this.embeddableOwner = new CalendarComboEmbeddableOwner( this );
			this.dropDownControl = new UltraCalendarDropDownControl( this );
			this.MonthCalendarControl = this.dropDownControl;
			this.SetStyle( ControlStyles.Selectable, true );
		}

		#endregion // Constructor

		#region Value

		/// <summary>
		/// The date of the combo; null or DBNull when it is cleared (only where <see cref="AllowNull"/> is true).
		/// Setting a date outside the calendar's MinDate and MaxDate raises DateValidationError.
		/// </summary>
		[Bindable( true )]
		public object Value
		{
			get { return this.value; }
			set
			{
				if ( this.SetDateValue( value ) )
					this.FireEvent( CalendarComboEventIds.ValueChanged, EventArgs.Empty );
			}
		}

		/// <summary>
		/// Sets the value after validating it; returns true when the value changed. An invalid value
		/// raises DateValidationError, whose handler may give a replacement.
		/// </summary>
		internal bool SetDateValue( object newValue )
		{
			bool parsed;
			object editorValue = this.ConvertOwnerValueToEditorValue( newValue, out parsed );
			DateValidationError error = global::Infragistics.Win.UltraWinSchedule.DateValidationError.UnableToParseValue;

			if ( !parsed || ( editorValue is DateTime && !this.IsDateValid( editorValue, ref error ) ) )
			{
				DateValidationErrorEventArgs e = new DateValidationErrorEventArgs( this, this.value, newValue, error, default( CalendarComboValueType ) );
				this.FireDateValidationError( e );
				newValue = e.NewValue;
				editorValue = this.ConvertOwnerValueToEditorValue( newValue, out parsed );
			}

			object normalized = editorValue is DateTime ? (object)editorValue : ( this.allowNull ? newValue : this.value );
			if ( object.Equals( normalized, this.value ) )
				return false;

			this.value = normalized;

			// the edit box shows the new date
			if ( this.editor.IsInEditMode )
				this.editor.SetEditorValueInternal( editorValue );

			if ( normalized is DateTime && this.autoSelect && this.SelectTypeDay != SelectType.None )
				this.SelectedDateRanges.Add( (DateTime)normalized, true );

			this.controlElementDirty();
			return true;
		}

		private void controlElementDirty()
		{
			if ( this.controlElement != null )
				this.controlElement.DirtyChildElements();
		}

		/// <summary>
		/// Converts a value given to the combo into the editor's value: a date, DBNull for an empty
		/// value, and a parse of a string; <paramref name="parsed"/> is false when that fails.
		/// </summary>
		internal object ConvertOwnerValueToEditorValue( object ownerValue, out bool parsed )
		{
			parsed = true;

			if ( ownerValue == null || ownerValue is DBNull )
				return DBNull.Value;

			if ( ownerValue is DateTime )
				return ownerValue;

			string text = ownerValue as string;
			if ( text != null )
			{
				if ( text.Length == 0 )
					return DBNull.Value;

				DateTime date;
				if ( DateTime.TryParse( text, this.DateTimeFormatInfoResolved, DateTimeStyles.None, out date ) )
					return date;
			}

			parsed = false;
			return DBNull.Value;
		}

		/// <summary>Converts the editor's value into the combo's value: DBNull becomes null.</summary>
		internal object ConvertEditorValueToOwnerValue( object editorValue )
		{
			return editorValue is DBNull ? null : editorValue;
		}

		/// <summary>
		/// True when the date lies between the calendar's MinDate and MaxDate; otherwise
		/// <paramref name="errorCode"/> says which limit it passed.
		/// </summary>
		internal bool IsDateValid( object value, ref DateValidationError errorCode )
		{
			if ( !( value is DateTime ) )
			{
				errorCode = global::Infragistics.Win.UltraWinSchedule.DateValidationError.UnableToParseValue;
				return false;
			}

			DateTime date = ( (DateTime)value ).Date;
			if ( date < this.CalendarInfo.MinDate.Date )
			{
				errorCode = global::Infragistics.Win.UltraWinSchedule.DateValidationError.ValueLessThanMinDate;
				return false;
			}

			if ( date > this.CalendarInfo.MaxDate.Date )
			{
				errorCode = global::Infragistics.Win.UltraWinSchedule.DateValidationError.ValueGreaterThanMaxDate;
				return false;
			}

			return true;
		}

		/// <summary>The value before the drop down opened, restored when it is cancelled.</summary>
		internal object InternalPreDropDownValue
		{
			get { return this.preDropDownValue; }
			set { this.preDropDownValue = value; }
		}

		/// <summary>The selection before the drop down opened, restored when it is cancelled.</summary>
		internal SelectedDateRanges InternalPreDropDownSelection
		{
			get { return this.preDropDownSelection; }
			set { this.preDropDownSelection = value; }
		}

		#endregion // Value

		#region Settings

		/// <summary>Whether the date may be cleared.</summary>
		[DefaultValue( true )]
		public bool AllowNull
		{
			get { return this.allowNull; }
			set { this.allowNull = value; }
		}

		/// <summary>The format string of the date shown; the culture's short date pattern when empty.</summary>
		public string Format
		{
			get { return string.IsNullOrEmpty( this.format ) ? "d" : this.format; }
			set { this.format = value; this.controlElementDirty(); }
		}

		/// <summary>The text shown when the date is cleared.</summary>
		public string NullDateLabel
		{
			get { return this.nullDateLabel; }
			set { this.nullDateLabel = value; this.controlElementDirty(); }
		}

		/// <summary>Whether the date can be typed or picked.</summary>
		[DefaultValue( false )]
		public bool ReadOnly
		{
			get { return this.readOnly; }
			set { this.readOnly = value; }
		}

		/// <summary>Whether picking a date also selects it in the calendar info.</summary>
		[DefaultValue( true )]
		public bool AutoSelect
		{
			get { return this.autoSelect; }
			set { this.autoSelect = value; }
		}

		/// <summary>How days are selected in the drop down: the calendar info's SelectTypeDay.</summary>
		internal SelectType SelectTypeDay
		{
			get { return this.CalendarInfo.SelectTypeDay; }
		}

		/// <summary>Whether the drop down opens aligned with the right edge of the combo.</summary>
		[DefaultValue( false )]
		public bool DropDownAlignRight
		{
			get { return this.dropDownAlignRight; }
			set { this.dropDownAlignRight = value; }
		}

		/// <summary>Whether the drop down shows its date buttons.</summary>
		[DefaultValue( true )]
		public bool DateButtonAreaVisible
		{
			get { return this.dateButtonAreaVisible; }
			set { this.dateButtonAreaVisible = value; this.InternalMetricsChanged(); }
		}

		/// <summary>Whether spin buttons are shown beside the date.</summary>
		[DefaultValue( false )]
		public bool SpinButtonsVisible
		{
			get { return this.spinButtonsVisible; }
			set { this.spinButtonsVisible = value; this.controlElementDirty(); }
		}

		/// <summary>The unit the spin buttons change the date by.</summary>
		[DefaultValue( SpinIncrementUnit.Days )]
		public SpinIncrementUnit SpinButtonIncrement
		{
			get { return this.spinButtonIncrement; }
			set { this.spinButtonIncrement = value; }
		}

		/// <summary>How many units the spin buttons change the date by.</summary>
		[DefaultValue( 1 )]
		public int SpinButtonIncrementValue
		{
			get { return this.spinButtonIncrementValue; }
			set
			{
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "value" );

				this.spinButtonIncrementValue = value;
			}
		}

		/// <summary>Whether the ink button of the editor is shown.</summary>
		public ShowInkButton ShowInkButton
		{
			get { return this.showInkButton; }
			set { this.showInkButton = value; }
		}

		/// <summary>The border style of the combo.</summary>
		public UIElementBorderStyle BorderStyle
		{
			get { return this.borderStyle; }
			set { this.borderStyle = value; this.controlElementDirty(); }
		}

		internal UIElementBorderStyle BorderStyleResolved
		{
			get { return this.borderStyle == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyle; }
		}

		/// <summary>The border style of the drop down.</summary>
		public UIElementBorderStyle BorderStyleDropDown
		{
			get { return this.borderStyleDropDown; }
			set { this.borderStyleDropDown = value; }
		}

		internal UIElementBorderStyle BorderStyleDropDownResolved
		{
			get { return this.borderStyleDropDown == UIElementBorderStyle.Default ? UIElementBorderStyle.Solid : this.borderStyleDropDown; }
		}

		/// <summary>The culture's date format information the date is shown and parsed with.</summary>
		internal DateTimeFormatInfo DateTimeFormatInfoResolved
		{
			get { return CultureInfo.CurrentCulture.DateTimeFormat; }
		}

		/// <summary>The date buttons of the drop down (Today, and any the application adds).</summary>
		public DateButtonsCollection DateButtons
		{
			get
			{
				if ( this.dateButtons == null )
					this.dateButtons = new DateButtonsCollection( this );

				return this.dateButtons;
			}
		}

		/// <summary>True when the date button can act: a button whose date lies outside MinDate and MaxDate cannot.</summary>
		internal bool IsDateButtonEnabled( DateButton button )
		{
			if ( button.Type == DateButtonType.NullDate )
				return this.allowNull;

			DateTime? date = this.GetDateButtonDate( button );
			DateValidationError error = global::Infragistics.Win.UltraWinSchedule.DateValidationError.UnableToParseValue;
			return date.HasValue && this.IsDateValid( date.Value, ref error );
		}

		private DateTime? GetDateButtonDate( DateButton button )
		{
			switch ( button.Type )
			{
				case DateButtonType.Today: return DateTime.Today;
				case DateButtonType.ActiveDay: return this.CalendarInfo.ActiveDay != null ? (DateTime?)this.CalendarInfo.ActiveDay.Date : null;
				case DateButtonType.MinDate: return this.CalendarInfo.MinDate.Date;
				case DateButtonType.MaxDate: return this.CalendarInfo.MaxDate.Date;
				case DateButtonType.Custom: return button.Date.Date;
				default: return null;
			}
		}

		/// <summary>
		/// Performs a date button's action: the date (or a cleared date) becomes the value and the
		/// drop down closes, or the date becomes the active day and the drop down stays open.
		/// </summary>
		internal void HandleDateButtonAction( DateButton button )
		{
			if ( !this.IsDateButtonEnabled( button ) )
				return;

			DateTime? date = this.GetDateButtonDate( button );

			if ( button.Action != DateButtonAction.SelectDay && date.HasValue )
			{
				this.CalendarInfo.ActiveDay = this.CalendarInfo.GetDay( date.Value, true );
				this.InternalEnsureVisible( this.CalendarInfo.ActiveDay.Month );
				return;
			}

			this.Value = date.HasValue ? (object)date.Value : null;
			this.editor.CloseUp();
		}

		#endregion // Settings

		#region Drop down

		/// <summary>The editor that shows the date and opens the drop down.</summary>
		public EmbeddableEditorBase Editor { get { return this.editor; } }

		/// <summary>The owner through which the editor reads the combo's settings.</summary>
		internal CalendarComboEmbeddableOwner EmbeddableOwner { get { return this.embeddableOwner; } }

		/// <summary>The control the drop down calendar is shown in.</summary>
		internal UltraCalendarDropDownControl InternalCalendarDropDownControl { get { return this.dropDownControl; } }

		/// <summary>The element of the drop down calendar.</summary>
		internal UltraCalendarDropDownUIElement CalendarDropDownUIElement
		{
			get
			{
				if ( this.dropDownElement == null )
					this.dropDownElement = new UltraCalendarDropDownUIElement( this.dropDownControl, this );

				return this.dropDownElement;
			}
		}

		/// <summary>True while the drop down is open.</summary>
		[Browsable( false )]
		public bool DroppedDown
		{
			get { return this.editor.IsDroppedDown; }
		}

		/// <summary>The metrics of the drop down.</summary>
		internal ComboMetricsClass ComboMonthSizeInfo
		{
			get
			{
				if ( this.comboMetrics == null )
					this.comboMetrics = new ComboMetricsClass( this );

				return this.comboMetrics;
			}
		}

		/// <summary>The size the drop down needs: its months, the date button area and its border.</summary>
		internal Size RequiredDropDownSize
		{
			get
			{
				ComboMetricsClass metrics = this.ComboMonthSizeInfo;
				Size border = metrics.BorderWidth( this.BorderStyleDropDownResolved, false );
				return new Size( metrics.TotalCalendarSize.Width + border.Width,
					metrics.TotalCalendarSize.Height + metrics.DateButtonAreaSpacing.Height + metrics.DateButtonAreaSize.Height + border.Height );
			}
		}

		/// <summary>Measures the drop down again.</summary>
		internal void InternalMetricsChanged()
		{
			this.comboMetrics = null;
			this.MetricsChanged();
		}

		internal void InternalInternalEnsureVisible( Month month )
		{
			this.InternalEnsureVisible( month );
		}

		/// <summary>
		/// Called when the drop down closed: a cancelled drop down restores the value and the
		/// selection from before it opened; AfterCloseUp is raised.
		/// </summary>
		/// <summary>The stand-alone editor's calendar closed up.</summary>
		internal void InternalOnCalendarCloseUp( object sender, EventArgs e )
		{
			this.InternalOnCalendarCloseUp( false );
		}

		internal void InternalOnCalendarCloseUp( bool cancelled )
		{
			if ( cancelled )
			{
				if ( this.SetDateValue( this.ConvertEditorValueToOwnerValue( this.preDropDownValue ) ) )
					this.FireEvent( CalendarComboEventIds.ValueChanged, EventArgs.Empty );
			}

			this.FireAfterCloseUp( EventArgs.Empty );
		}

		/// <summary>True when the spin buttons can change the date in the direction.</summary>
		internal bool CanSpin( bool up )
		{
			if ( this.readOnly || !( this.value is DateTime ) )
				return !this.readOnly;

			DateValidationError error = global::Infragistics.Win.UltraWinSchedule.DateValidationError.UnableToParseValue;
			return this.IsDateValid( this.SpinDate( (DateTime)this.value, up ), ref error );
		}

		/// <summary>Changes the date by the spin increment.</summary>
		/// <summary>Spins the date by one increment toward the spin button's direction.</summary>
		internal void Spin( ScrollButton direction )
		{
			this.Spin( direction == ScrollButton.Up || direction == ScrollButton.Right );
		}

		internal void Spin( bool up )
		{
			if ( !this.CanSpin( up ) )
				return;

			DateTime date = this.value is DateTime ? (DateTime)this.value : DateTime.Today;
			this.Value = this.SpinDate( date, up );
		}

		private DateTime SpinDate( DateTime date, bool up )
		{
			int n = up ? this.spinButtonIncrementValue : -this.spinButtonIncrementValue;
			try
			{
				switch ( this.spinButtonIncrement )
				{
					case SpinIncrementUnit.Weeks: return date.AddDays( 7 * n );
					case SpinIncrementUnit.Months: return date.AddMonths( n );
					case SpinIncrementUnit.Years: return date.AddYears( n );
					default: return date.AddDays( n );
				}
			}
			catch ( ArgumentOutOfRangeException )
			{
				return date;
			}
		}

		#endregion // Drop down

		#region Keyboard

		/// <summary>The key action mappings of the combo.</summary>
		[Browsable( false )]
		public CalendarCombo.KeyActionMappings KeyActionMappings
		{
			get
			{
				if ( this.keyActionMappings == null )
					this.keyActionMappings = new CalendarCombo.KeyActionMappings();

				return this.keyActionMappings;
			}
		}

		/// <summary>The state of the combo that the key action mappings test.</summary>
		[Browsable( false )]
		public CalendarComboState CurrentState
		{
			get
			{
				CalendarComboState state = 0;
				Day active = this.CalendarInfo.ActiveDay;

				if ( active != null )
				{
					state |= CalendarComboState.ActiveDay;
					if ( active.Date.Day == 1 )
						state |= CalendarComboState.ActiveDayIsFirstVisibleDayInMonth;
					if ( active.Date.AddDays( 1 ).Month != active.Date.Month )
						state |= CalendarComboState.ActiveDayIsLastVisibleDayInMonth;
				}

				if ( this.VisibleMonths.Count > 0 )
					state |= CalendarComboState.VisibleMonths;
				if ( this.DroppedDown )
					state |= CalendarComboState.DroppedDown;
				if ( this.readOnly )
					state |= CalendarComboState.EditReadOnly;

				return state;
			}
		}

		/// <summary>True when the key is one the combo's key action mappings handle in the current state.</summary>
		internal bool InternalIsInputKey( Keys keyData )
		{
			return this.KeyActionMappings.IsKeyMapped( keyData, (long)this.CurrentState );
		}

		/// <summary>
		/// Performs the action: opens, closes or toggles the drop down, spins the date, takes the
		/// active day as the value, or performs the calendar action of the same name.
		/// </summary>
		public bool PerformAction( CalendarComboAction action, bool shift, bool control )
		{
			switch ( action )
			{
				case CalendarComboAction.DropDown:
					if ( !this.DroppedDown )
						this.editor.DropDown();
					return true;
				case CalendarComboAction.CloseUp:
					this.editor.CloseUp();
					return true;
				case CalendarComboAction.CancelCloseUp:
					this.editor.CloseUp();
					this.InternalOnCalendarCloseUp( true );
					return true;
				case CalendarComboAction.ToggleDropDown:
					if ( this.DroppedDown )
						this.editor.CloseUp();
					else
						this.editor.DropDown();
					return true;
				case CalendarComboAction.SpinUp:
					this.Spin( true );
					return true;
				case CalendarComboAction.SpinDown:
					this.Spin( false );
					return true;
				case CalendarComboAction.UpdateValue:
					if ( this.CalendarInfo.ActiveDay != null )
						this.Value = this.CalendarInfo.ActiveDay.Date;
					this.editor.CloseUp();
					return true;
			}

			MonthCalendarAction calendarAction;
			try
			{
				calendarAction = (MonthCalendarAction)Enum.Parse( typeof( MonthCalendarAction ), action.ToString() );
			}
			catch ( ArgumentException )
			{
				return false;
			}

			return this.PerformCalendarAction( calendarAction, shift, control );
		}

		#endregion // Keyboard

		#region Events

		/// <summary>Raised after the value changed.</summary>
		public event EventHandler ValueChanged
		{
			add { this.Events.AddHandler( EVENT_VALUECHANGED, value ); }
			remove { this.Events.RemoveHandler( EVENT_VALUECHANGED, value ); }
		}

		/// <summary>Raised before the drop down opens; a handler can cancel it.</summary>
		public event CancelEventHandler BeforeDropDown
		{
			add { this.Events.AddHandler( EVENT_BEFOREDROPDOWN, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREDROPDOWN, value ); }
		}

		/// <summary>Raised after the drop down opened.</summary>
		public event EventHandler AfterDropDown
		{
			add { this.Events.AddHandler( EVENT_AFTERDROPDOWN, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERDROPDOWN, value ); }
		}

		/// <summary>Raised after the drop down closed.</summary>
		public event EventHandler AfterCloseUp
		{
			add { this.Events.AddHandler( EVENT_AFTERCLOSEUP, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERCLOSEUP, value ); }
		}

		/// <summary>Raised when a value is not a date between MinDate and MaxDate; a handler can give a replacement.</summary>
		public event DateValidationErrorEventHandler DateValidationError
		{
			add { this.Events.AddHandler( EVENT_DATEVALIDATIONERROR, value ); }
			remove { this.Events.RemoveHandler( EVENT_DATEVALIDATIONERROR, value ); }
		}

		/// <summary>Raises the event of the id.</summary>
		internal void FireEvent( CalendarComboEventIds id, EventArgs e )
		{
			switch ( id )
			{
				case CalendarComboEventIds.ValueChanged:
					EventHandler valueChanged = (EventHandler)this.Events[EVENT_VALUECHANGED];
					if ( valueChanged != null )
						valueChanged( this, e );
					this.RaiseTextChangedEvent();
					break;
				case CalendarComboEventIds.BeforeDropDown:
					CancelEventHandler before = (CancelEventHandler)this.Events[EVENT_BEFOREDROPDOWN];
					if ( before != null )
						before( this, (CancelEventArgs)e );
					break;
				case CalendarComboEventIds.AfterDropDown:
					EventHandler after = (EventHandler)this.Events[EVENT_AFTERDROPDOWN];
					if ( after != null )
						after( this, e );
					break;
			}
		}

		/// <summary>Raises AfterCloseUp (CalendarComboEventIds has no id of it).</summary>
		internal void FireAfterCloseUp( EventArgs e )
		{
			EventHandler closeUp = (EventHandler)this.Events[EVENT_AFTERCLOSEUP];
			if ( closeUp != null )
				closeUp( this, e );
		}

		/// <summary>Raises DateValidationError (CalendarComboEventIds has no id of it).</summary>
		internal void FireDateValidationError( DateValidationErrorEventArgs e )
		{
			DateValidationErrorEventHandler error = (DateValidationErrorEventHandler)this.Events[EVENT_DATEVALIDATIONERROR];
			if ( error != null )
				error( this, e );
		}

		/// <summary>Raises TextChanged after the text the combo shows changed.</summary>
		internal void RaiseTextChangedEvent()
		{
			this.OnTextChanged( EventArgs.Empty );
		}

		/// <summary>Raises, as the combo's own, an event of the obsolete text box.</summary>
		internal void ForwardMessage( ForwardableMessages message, EventArgs e )
		{
			switch ( message )
			{
				case ForwardableMessages.Click: this.OnClick( e ); break;
				case ForwardableMessages.DoubleClick: this.OnDoubleClick( e ); break;
				case ForwardableMessages.KeyDown: this.OnKeyDown( (KeyEventArgs)e ); break;
				case ForwardableMessages.KeyPress: this.OnKeyPress( (KeyPressEventArgs)e ); break;
				case ForwardableMessages.KeyUp: this.OnKeyUp( (KeyEventArgs)e ); break;
				case ForwardableMessages.MouseDown: this.OnMouseDown( (MouseEventArgs)e ); break;
				case ForwardableMessages.MouseHover: this.OnMouseHover( e ); break;
				case ForwardableMessages.MouseMove: this.OnMouseMove( (MouseEventArgs)e ); break;
				case ForwardableMessages.MouseUp: this.OnMouseUp( (MouseEventArgs)e ); break;
				case ForwardableMessages.MouseWheel: this.OnMouseWheel( (MouseEventArgs)e ); break;
				case ForwardableMessages.TextChanged: this.OnTextChanged( e ); break;
			}
		}

		#endregion // Events

		#region Appearances

		/// <summary>The appearance of the drop down.</summary>
		public AppearanceBase DropDownAppearance
		{
			get { return this.GetHolder( ref this.dropDownAppearance ).Appearance; }
			set { this.GetHolder( ref this.dropDownAppearance ).Appearance = value; }
		}

		/// <summary>The appearance of the date buttons.</summary>
		public AppearanceBase DateButtonAppearance
		{
			get { return this.GetHolder( ref this.dateButtonAppearance ).Appearance; }
			set { this.GetHolder( ref this.dateButtonAppearance ).Appearance = value; }
		}

		/// <summary>The appearance of the area of the date buttons.</summary>
		public AppearanceBase DateButtonAreaAppearance
		{
			get { return this.GetHolder( ref this.dateButtonAreaAppearance ).Appearance; }
			set { this.GetHolder( ref this.dateButtonAreaAppearance ).Appearance = value; }
		}

		[Browsable( false )]
		public bool HasDropDownAppearance { get { return this.dropDownAppearance != null && this.dropDownAppearance.HasAppearance; } }

		[Browsable( false )]
		public bool HasDateButtonAppearance { get { return this.dateButtonAppearance != null && this.dateButtonAppearance.HasAppearance; } }

		[Browsable( false )]
		public bool HasDateButtonAreaAppearance { get { return this.dateButtonAreaAppearance != null && this.dateButtonAreaAppearance.HasAppearance; } }

		public void ResetDropDownAppearance() { if ( this.dropDownAppearance != null ) this.dropDownAppearance.Reset(); }

		public void ResetDateButtonAppearance() { if ( this.dateButtonAppearance != null ) this.dateButtonAppearance.Reset(); }

		public void ResetDateButtonAreaAppearance() { if ( this.dateButtonAreaAppearance != null ) this.dateButtonAreaAppearance.Reset(); }

		/// <summary>Resolves the appearance of the combo's edit area.</summary>
		internal void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveGeneralAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of the drop down's calendar area.</summary>
		protected internal override void ResolveCalendarAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.HasDropDownAppearance )
				this.dropDownAppearance.Appearance.MergeData( ref appearance, ref requestedProps );

			this.ResolveGeneralAppearance( ref appearance, ref requestedProps );

			// the drop down fills its area (its control paints no background of its own)
			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 && !appearance.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
			{
				appearance.BackColor = this.dropDownControl.BackColor;
				requestedProps &= ~AppearancePropFlags.BackColor;
			}
		}

		/// <summary>Resolves the appearance of the date buttons.</summary>
		internal void ResolveDateButtonAppearace( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.HasDateButtonAppearance )
				this.dateButtonAppearance.Appearance.MergeData( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of a date button in its state and style.</summary>
		internal void ResolveDateButtonAppearace( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIElementButtonState buttonState, UIElementButtonStyle buttonStyle )
		{
			this.ResolveDateButtonAppearace( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of the date button area.</summary>
		internal void ResolveDateButtonAreaAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			if ( this.HasDateButtonAreaAppearance )
				this.dateButtonAreaAppearance.Appearance.MergeData( ref appearance, ref requestedProps );

			this.ResolveCalendarAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of the drop down button.</summary>
		internal void ResolveDropDownButtonAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			this.ResolveDateButtonAppearace( ref appearance, ref requestedProps );
		}

		/// <summary>Resolves the appearance of the drop down button in its state.</summary>
		internal void ResolveDropDownButtonAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIElementButtonState buttonState )
		{
			this.ResolveDropDownButtonAppearance( ref appearance, ref requestedProps );
		}

		/// <summary>True when the value can spin toward the arrow's direction.</summary>
		internal bool CanSpin( System.Windows.Forms.ScrollButton direction )
		{
			return this.CanSpin( direction == System.Windows.Forms.ScrollButton.Up || direction == System.Windows.Forms.ScrollButton.Right );
		}

		/// <summary>The style of a button (of an element or a styling role): the given style, else the combo's <see cref="UltraMonthViewMultiBase.ButtonStyle"/>.</summary>
		internal UIElementButtonStyle GetResolvedButtonStyle( UIElementButtonStyle buttonStyle, object elementOrRole )
		{
			if ( buttonStyle != UIElementButtonStyle.Default )
				return buttonStyle;

			return this.ButtonStyle != UIElementButtonStyle.Default ? this.ButtonStyle : UIElementButtonStyle.Button3D;
		}

		#endregion // Appearances

		#region Base class overrides

		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( this.controlElement == null )
					this.controlElement = new UltraCalendarComboUIElement( this );

				return this.controlElement;
			}
		}

		protected internal override ControlUIElementBase CalendarControlUIElement()
		{
			return this.CalendarDropDownUIElement;
		}

		internal protected override UIRole ControlAreaRole
		{
			get
			{
				UltraCalendarComboRole role = this.ComponentRole as UltraCalendarComboRole;
				return role != null ? role.GetRole( CalendarComboApplicationStylingRole.CalendarComboControlArea ) : null;
			}
		}

		protected override ComponentRole CreateComponentRole()
		{
			return new UltraCalendarComboRole( this );
		}

		protected override bool IsInputKey( Keys keyData )
		{
			return this.InternalIsInputKey( keyData ) || base.IsInputKey( keyData );
		}

		/// <summary>The text of the combo: the formatted date, or the null date label.</summary>
		public override string Text
		{
			get
			{
				if ( this.value is DateTime )
					return ( (DateTime)this.value ).ToString( this.Format, this.DateTimeFormatInfoResolved );

				return this.nullDateLabel;
			}
			set
			{
				this.Value = value;
			}
		}

		/// <summary>True while an accessibility client must be told the order of the drop down's children changed.</summary>
		internal bool AccessibilityNotifyReorder
		{
			get { return this.accessibilityNotifyReorder; }
			set { this.accessibilityNotifyReorder = value; }
		}

		/// <summary>True when the combo holds the focus.</summary>
		internal bool IsFocused
		{
			get { return this.ContainsFocus || ( this.dropDownControl != null && this.dropDownControl.ContainsFocus ); }
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( this.dropDownControl != null )
					this.dropDownControl.Dispose();
				this.dropDownControl = null;
			}

			base.Dispose( disposing );
		}

		#endregion // Base class overrides
	}
}

namespace Infragistics.Win.UltraWinSchedule.CalendarCombo
{
	public partial class CalendarComboEditor
	{
		/// <summary>How fast the spin buttons spin while held; its changes are reported as the editor's.</summary>
		public SpinButtonIntervalSettings SpinButtonIntervalSettings
		{
			get
			{
				if ( this.spinButtonIntervalSettings == null )
				{
					this.spinButtonIntervalSettings = new SpinButtonIntervalSettings( );
					this.spinButtonIntervalSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.spinButtonIntervalSettings;
			}
		}
	}
}
