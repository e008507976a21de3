using System;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// How the caption of a month header names the month: in full or abbreviated, followed by the year.
	/// </summary>
	public enum MonthHeaderCaptionStyle
	{
		/// <summary>The month's long description and the year.</summary>
		LongDescriptionWithYear,

		/// <summary>The month's short description and the year.</summary>
		ShortDescriptionWithYear,
	}

	// The settings of the multi-month view that the print document copies from a template view and sets for
	// its date headers, and that the print manager sizes the date header calendar by.
	public abstract partial class UltraMonthViewMultiBase
	{
		private Size minimumDaySize = Size.Empty;
		private Size monthHeaderPadding = Size.Empty;
		private Size monthPadding = Size.Empty;
		private MonthHeaderCaptionStyle monthHeaderCaptionStyle = MonthHeaderCaptionStyle.LongDescriptionWithYear;
		private DefaultableBoolean monthScrollButtonsVisible = DefaultableBoolean.Default;

		/// <summary>The border style of the month headers (Default: none).</summary>
		[DefaultValue( UIElementBorderStyle.Default )]
		public UIElementBorderStyle BorderStyleMonthHeader
		{
			get { return this.borderStyleMonthHeader; }
			set { if ( this.borderStyleMonthHeader != value ) { this.borderStyleMonthHeader = value; this.DirtyCalendarElements( ); } }
		}

		/// <summary>The smallest size of a day (Empty: sized by the font).</summary>
		public Size MinimumDaySize
		{
			get { return this.minimumDaySize; }
			set { if ( this.minimumDaySize != value ) { this.minimumDaySize = value; this.MetricsChanged( ); } }
		}

		/// <summary>The space around the caption inside a month header.</summary>
		public Size MonthHeaderPadding
		{
			get { return this.monthHeaderPadding; }
			set { if ( this.monthHeaderPadding != value ) { this.monthHeaderPadding = value; this.MetricsChanged( ); } }
		}

		/// <summary>The space around each month.</summary>
		public Size MonthPadding
		{
			get { return this.monthPadding; }
			set { if ( this.monthPadding != value ) { this.monthPadding = value; this.MetricsChanged( ); } }
		}

		/// <summary>How the month headers name their month.</summary>
		[DefaultValue( MonthHeaderCaptionStyle.LongDescriptionWithYear )]
		public MonthHeaderCaptionStyle MonthHeaderCaptionStyle
		{
			get { return this.monthHeaderCaptionStyle; }
			set { if ( this.monthHeaderCaptionStyle != value ) { this.monthHeaderCaptionStyle = value; this.DirtyCalendarElements( ); } }
		}

		/// <summary>Whether the month scroll buttons are shown (Default: as ScrollButtonsVisible says).</summary>
		[DefaultValue( DefaultableBoolean.Default )]
		public DefaultableBoolean MonthScrollButtonsVisible
		{
			get { return this.monthScrollButtonsVisible; }
			set
			{
				if ( this.monthScrollButtonsVisible == value )
					return;

				this.monthScrollButtonsVisible = value;
				if ( value != DefaultableBoolean.Default )
					this.ScrollButtonsVisible = value == DefaultableBoolean.True;
				this.DirtyCalendarElements( );
			}
		}
	}

	// The settings of the week and single-month views that the print document copies from a template view.
	public abstract partial class UltraMonthViewSingleBase
	{
		private AppearanceHolder appearanceHolder;
		private OwnerDisplayStyle ownerDisplayStyle = OwnerDisplayStyle.Separate;
		private EmbeddableEditorBase noteEditor;
		private Component noteEditorComponent;
		private ShowEditorButtons showEditorButtons = ShowEditorButtons.EditModeOnly;
		private UIElementBorderStyle borderStyleDayOfWeekHeader = UIElementBorderStyle.Default;
		private UIElementBorderStyle borderStyleWeekNumber = UIElementBorderStyle.Default;

		/// <summary>The appearance of the view, created on first use.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder( );
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				this.appearanceHolder.Collection = this.Appearances;
				return this.appearanceHolder.Appearance;
			}
			set
			{
				if ( value == this.Appearance )
					return;

				this.appearanceHolder.Appearance = value;
				this.NotifyPropChange( PropertyIds.Appearance );
			}
		}

		/// <summary>True once the view has an appearance.</summary>
		[Browsable( false )]
		public bool HasAppearance
		{
			get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>Whether the owners are shown side by side or merged into one.</summary>
		public OwnerDisplayStyle OwnerDisplayStyle
		{
			get { return this.ownerDisplayStyle; }
			set { if ( this.ownerDisplayStyle != value ) { this.ownerDisplayStyle = value; this.DirtyControlChildElements( true ); } }
		}

		/// <summary>The editor that edits notes in place (null: the default one).</summary>
		public EmbeddableEditorBase NoteEditor
		{
			get { return this.noteEditor; }
			set { this.noteEditor = value; }
		}

		/// <summary>The component that supplies the note editor.</summary>
		public Component NoteEditorComponent
		{
			get { return this.noteEditorComponent; }
			set { this.noteEditorComponent = value; }
		}

		/// <summary>When the in-place editors show their buttons.</summary>
		public ShowEditorButtons ShowEditorButtons
		{
			get { return this.showEditorButtons; }
			set { if ( this.showEditorButtons != value ) { this.showEditorButtons = value; this.NotifyPropChange( PropertyIds.ShowEditorButtons ); } }
		}

		/// <summary>The border style of the day of week headers.</summary>
		[DefaultValue( UIElementBorderStyle.Default )]
		public UIElementBorderStyle BorderStyleDayOfWeekHeader
		{
			get { return this.borderStyleDayOfWeekHeader; }
			set { if ( this.borderStyleDayOfWeekHeader != value ) { this.borderStyleDayOfWeekHeader = value; this.DirtyControlChildElements( true ); } }
		}

		/// <summary>The border style of the week numbers.</summary>
		[DefaultValue( UIElementBorderStyle.Default )]
		public UIElementBorderStyle BorderStyleWeekNumber
		{
			get { return this.borderStyleWeekNumber; }
			set { if ( this.borderStyleWeekNumber != value ) { this.borderStyleWeekNumber = value; this.DirtyControlChildElements( true ); } }
		}
	}

	// The week view's scroll bar, which the print document hides.
	public partial class UltraWeekView
	{
		private bool scrollbarVisible = true;

		/// <summary>Whether the scroll bar of the weeks is shown.</summary>
		[DefaultValue( true )]
		public bool ScrollbarVisible
		{
			get { return this.scrollbarVisible; }
			set { if ( this.scrollbarVisible != value ) { this.scrollbarVisible = value; this.DirtyControlChildElements( true ); } }
		}
	}
}
