using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The schedule controls' use of the operating system's themes and their flat mode.
	/// </summary>
	public abstract partial class UltraScheduleControlBase
	{
		private DefaultableBoolean useOsThemes = DefaultableBoolean.Default;
		private DefaultableBoolean useFlatMode = DefaultableBoolean.Default;

		/// <summary>
		/// Whether the buttons and headers draw with the operating system's themes (Default: when the system
		/// draws with visual styles).
		/// </summary>
		[DefaultValue( DefaultableBoolean.Default )]
		public DefaultableBoolean UseOsThemes
		{
			get { return this.useOsThemes; }
			set
			{
				if ( value == this.useOsThemes )
					return;

				this.useOsThemes = value;
				this.Invalidate( );
			}
		}

		/// <summary>
		/// True when the control draws with the operating system's themes.
		/// </summary>
		internal bool UseOsThemesResolved
		{
			get
			{
				if ( this.useOsThemes == DefaultableBoolean.False )
					return false;

				return Application.RenderWithVisualStyles;
			}
		}

		/// <summary>
		/// Whether the headers draw flat, without raised borders (Default: flat in the Office 2007 view style).
		/// </summary>
		[DefaultValue( DefaultableBoolean.Default )]
		public DefaultableBoolean UseFlatMode
		{
			get { return this.useFlatMode; }
			set
			{
				if ( value == this.useFlatMode )
					return;

				this.useFlatMode = value;
				this.Invalidate( );
			}
		}

		/// <summary>
		/// The first date after <paramref name="date"/> whose day of the week the control shows (the next day when
		/// every day is hidden).
		/// </summary>
		internal DateTime GetNextVisibleDay( DateTime date )
		{
			DateTime next = date.AddDays( 1 );

			for ( int i = 0; i < 7; i++ )
			{
				DateTime candidate = date.AddDays( i + 1 );

				if ( this.IsDayOfWeekVisible( this.CalendarInfo.DaysOfWeek[candidate.DayOfWeek] ) )
					return candidate;
			}

			return next;
		}
		/// <summary>
		/// The last date before <paramref name="date"/> whose day of the week the control shows (the day before when
		/// every day is hidden).
		/// </summary>
		internal DateTime GetPreviousVisibleDay( DateTime date )
		{
			for ( int i = 0; i < 7; i++ )
			{
				DateTime candidate = date.AddDays( -( i + 1 ) );

				if ( this.IsDayOfWeekVisible( this.CalendarInfo.DaysOfWeek[candidate.DayOfWeek] ) )
					return candidate;
			}

			return date.AddDays( -1 );
		}


		/// <summary>
		/// True when the headers draw flat.
		/// </summary>
		internal bool UseFlatModeResolved
		{
			get
			{
				if ( this.useFlatMode != DefaultableBoolean.Default )
					return this.useFlatMode == DefaultableBoolean.True;

				return this.ViewStyleResolved == ViewStyle.Office2007;
			}
		}
	}

	/// <summary>
	/// The day view's resizing switch and the layout calls its properties make.
	/// </summary>
	public partial class UltraDayView
	{
		/// <summary>The image properties of an appearance, which the owner headers resolve together.</summary>
		internal const AppearancePropFlags AllImageAppearancePropFlags =
			AppearancePropFlags.Image | AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign |
			AppearancePropFlags.ImageAlpha | AppearancePropFlags.ImageBackground | AppearancePropFlags.ImageBackgroundStyle |
			AppearancePropFlags.ImageBackgroundOrigin | AppearancePropFlags.ImageBackgroundStretchMargins |
			AppearancePropFlags.ImageBackgroundAlpha | AppearancePropFlags.ImageBackgroundDisabled;

		private bool allowAppointmentResizing = true;

		/// <summary>Marks every measure of the view for measuring again.</summary>
		internal void DirtyMetrics( )
		{
			this.Metrics.DirtyAll( );
		}

		/// <summary>Marks the view's elements for laying out again.</summary>
		internal void DirtyChildElements( )
		{
			UIElement element = this.UIElement;

			if ( element != null )
				element.DirtyChildElements( );
		}

		/// <summary>Lays out the view's elements now.</summary>
		internal void PositionChildElements( )
		{
			UIElement element = this.UIElement;

			if ( element != null )
				element.VerifyChildElements( true );
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	public abstract partial class UltraScheduleControlBase
	{
		/// <summary>The element that touch gestures pan and select in: the control's main element unless a view has a narrower one.</summary>
		internal virtual UIElement GetTouchContainerUIElement()
		{
			return this.ControlUIElement;
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	public abstract partial class UltraScheduleControlBase
	{
		/// <summary>The size of <paramref name="text"/> in the font of <paramref name="element"/>'s appearance.</summary>
		internal Size MeasureString( string text, UIElement element )
		{
			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

			if ( element != null )
				element.ResolveAppearance( ref appearance, ref requestedProps );

			return this.MeasureString( appearance, this.Font, text );
		}
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	public abstract partial class UltraScheduleControlBase
	{
		/// <summary>Puts the click-to-add appointment element over the inside of <paramref name="parentElement"/> (a day of the month view).</summary>
		internal void AddClickToAddAppointmentUIElement( UIElement parentElement, bool invalidate )
		{
			AddClickToAddAppointmentUIElement( parentElement, parentElement.RectInsideBorders, false, invalidate );
		}

		/// <summary>The size of <paramref name="text"/>, the caption of <paramref name="dayOfWeek"/>, in the control's font.</summary>
		internal Size MeasureString( string text, DayOfWeek dayOfWeek )
		{
			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

			return this.MeasureString( appearance, this.Font, text );
		}

		/// <summary>The size of <paramref name="text"/> in the font of the holiday's appearance.</summary>
		internal Size MeasureString( string text, Holiday holiday )
		{
			AppearanceData appearance = new AppearanceData( );
			AppearancePropFlags requestedProps = AppearancePropFlags.FontData;

			if ( holiday != null && holiday.HasAppearance )
				holiday.Appearance.MergeData( ref appearance, ref requestedProps );

			return this.MeasureString( appearance, this.Font, text );
		}
	}
}
