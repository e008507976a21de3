using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The measures of the time slot descriptor area left of the day view's days: its width (one
	/// column per time zone shown), its height and the layout of the hour and minute labels.
	/// </summary>
	internal class TimeSlotDescriptorAreaMetrics
	{
		private readonly UltraDayView dayView;
		private int width;
		private Size minuteSize;

		internal bool WidthDirty = true;
		internal bool HeightDirty = true;

		/// <summary>The space between a divider line and the edge of the area.</summary>
		internal int DividerLineEdgePadding = 4;

		internal TimeSlotDescriptorAreaMetrics( UltraDayView dayView )
		{
			this.dayView = dayView;
		}

		/// <summary>The size of an hour label: two digits in a font twice the control's size.</summary>
		internal Size HourSize
		{
			get
			{
				Font font = this.dayView.Font;

				using ( Font hourFont = new Font( font.FontFamily, font.Size * 2 ) )
					return TextRenderer.MeasureText( "88", hourFont );
			}
		}

		/// <summary>The width of the descriptor area of one time zone: the widest hour label, its minutes and paddings.</summary>
		internal int Width
		{
			get
			{
				if ( this.WidthDirty )
				{
					Font font = this.dayView.Font;
					Size hour = TextRenderer.MeasureText( "88", new Font( font.FontFamily, font.Size * 2 ) );
					this.minuteSize = TextRenderer.MeasureText( "88", font );
					this.width = hour.Width + this.minuteSize.Width + 2 * this.DividerLineEdgePadding;
					this.WidthDirty = false;
				}

				return this.width;
			}
		}

		/// <summary>The width of the whole descriptor area: one column, two when the additional time zone is shown.</summary>
		internal int ContainerWidth
		{
			get { return this.dayView.AdditionalTimeZoneVisible ? 2 * this.Width : this.Width; }
		}

		/// <summary>
		/// The height of the descriptor area that shows: the client area below the heading area, less the column
		/// scroll bar (the time slots scroll through it).
		/// </summary>
		internal int Height
		{
			get
			{
				DayViewMetrics metrics = this.dayView.Metrics;
				return Math.Max( 0, this.dayView.ClientSize.Height - metrics.HeadingAreaHeight - metrics.ColumnGroupScrollBarHeightWithout( ) );
			}
		}

		/// <summary>The size of a minute label.</summary>
		internal Size MinuteSize
		{
			get
			{
				int ensureMeasured = this.Width;
				return this.minuteSize;
			}
		}

		/// <summary>The length of the short divider line drawn between the time slots of one hour.</summary>
		internal int ShortDividerLineLength
		{
			get { return this.MinuteSize.Width + this.DividerLineEdgePadding; }
		}

		/// <summary>
		/// The space above the descriptors within their area: none (the descriptors scroll with the first visible time
		/// slot, which their elements lay out from).
		/// </summary>
		internal int VerticalOffset
		{
			get { return 0; }
		}
	}

	/// <summary>
	/// The measures the <see cref="UltraDayView"/> lays itself out by: the time slot height, the
	/// heading area (day headers, owner headers and the all day event area), the day area beside the
	/// time slot descriptors, and the scroll bars they need. Each is measured when first asked for
	/// after <see cref="Dirty"/> marked it.
	/// </summary>
	internal class DayViewMetrics
	{
		private const int HeaderPadding = 6;

		private readonly UltraDayView dayView;
		private readonly TimeSlotDescriptorAreaMetrics timeSlotDescriptorAreaMetrics;
		private DayViewMetric dirty = DayViewMetric.All;
		private int timeSlotHeight;
		private int dayHeaderHeight;
		private int allDayEventAreaHeight;

		internal DayViewMetrics( UltraDayView dayView )
		{
			this.dayView = dayView;
			this.timeSlotDescriptorAreaMetrics = new TimeSlotDescriptorAreaMetrics( dayView );
		}

		internal TimeSlotDescriptorAreaMetrics TimeSlotDescriptorAreaMetrics
		{
			get { return this.timeSlotDescriptorAreaMetrics; }
		}

		/// <summary>Marks the measures for measuring again.</summary>
		internal void Dirty( DayViewMetric metrics )
		{
			this.dirty |= metrics;

			if ( ( metrics & DayViewMetric.TimeSlotHeight ) != 0 )
				this.timeSlotDescriptorAreaMetrics.HeightDirty = true;
			if ( ( metrics & DayViewMetric.TimeSlotDescriptorWidth ) != 0 )
				this.timeSlotDescriptorAreaMetrics.WidthDirty = true;
		}

		internal void DirtyAll()
		{
			this.Dirty( DayViewMetric.All );
		}

		/// <summary>Measures everything marked.</summary>
		internal void Verify()
		{
			int measured = this.TimeSlotHeight + this.DayHeaderHeight + this.AllDayEventAreaHeight;
		}

		private bool IsDirty( DayViewMetric metric )
		{
			if ( ( this.dirty & metric ) == 0 )
				return false;

			this.dirty &= ~metric;
			return true;
		}

		/// <summary>The height of a time slot: the font's height and padding.</summary>
		internal int TimeSlotHeight
		{
			get
			{
				if ( this.IsDirty( DayViewMetric.TimeSlotHeight ) )
					this.timeSlotHeight = this.dayView.Font.Height + HeaderPadding;

				return this.timeSlotHeight;
			}
		}

		/// <summary>The height of a day's header.</summary>
		internal int DayHeaderHeight
		{
			get
			{
				if ( this.IsDirty( DayViewMetric.DayHeaderHeight ) )
					this.dayHeaderHeight = this.dayView.Font.Height + HeaderPadding;

				return this.dayHeaderHeight;
			}
		}

		/// <summary>The height of an owner's header: none without grouping by owner.</summary>
		internal int OwnerHeaderHeight
		{
			get { return this.dayView.GroupingStyle == DayViewGroupingStyle.NoGrouping ? 0 : this.dayView.Font.Height + HeaderPadding; }
		}

		/// <summary>The space above and below the rows of the all day event area.</summary>
		internal int AllDayEventAreaPadding
		{
			get { return 2; }
		}

		/// <summary>The height of the all day event area: its rows of all day events, at least one.</summary>
		internal int AllDayEventAreaHeight
		{
			get
			{
				if ( this.IsDirty( DayViewMetric.AllDayEventAreaHeight ) )
				{
					AllDayEventRow[] rows = this.dayView.AllDayEventManager != null ? this.dayView.AllDayEventManager.Rows : null;
					int rowCount = rows != null ? Math.Max( rows.Length, 1 ) : 1;
					this.allDayEventAreaHeight = rowCount * this.TimeSlotHeight + 2 * this.AllDayEventAreaPadding;
				}

				return this.allDayEventAreaHeight;
			}
		}

		/// <summary>The height the all day event area shows: at most its preferred maximum when it scrolls.</summary>
		internal int AllDayEventAreaScrollAreaHeight
		{
			get
			{
				int height = this.AllDayEventAreaHeight;
				if ( this.dayView.AllDayEventAreaScrolling != AllDayEventAreaScrolling.None && this.dayView.AllDayEventAreaPreferredMaxHeight > 0 )
					height = Math.Min( height, this.dayView.AllDayEventAreaPreferredMaxHeight );

				return height;
			}
		}

		/// <summary>The height the all day event area's rows scroll in, less the room the click-to-add indicator takes when it is reserved.</summary>
		internal int GetAllDayEventAreaScrollAreaHeight( bool reserveSpaceForClickToAddIndicator )
		{
			int height = this.AllDayEventAreaScrollAreaHeight - 2 * this.AllDayEventAreaPadding;

			if ( reserveSpaceForClickToAddIndicator )
				height -= this.TimeSlotHeight;

			return Math.Max( 0, height );
		}

		/// <summary>The height of the heading area: day headers, owner headers and the all day event area.</summary>
		internal int HeadingAreaHeight
		{
			get { return this.DayHeaderHeight + this.OwnerHeaderHeight + this.AllDayEventAreaScrollAreaHeight; }
		}

		/// <summary>The height of the "click to add" indicator.</summary>
		internal int ClickToAddIndicatorHeight
		{
			get { return this.TimeSlotHeight; }
		}

		/// <summary>The heights of the day area's top and bottom borders.</summary>
		internal int[] DayAreaBorderHeights
		{
			get { return new int[] { 1, 1 }; }
		}

		/// <summary>True when the time slots are taller than the day area.</summary>
		internal bool NeedTimeSlotScrollBar
		{
			get
			{
				int available = this.dayView.ClientSize.Height - this.HeadingAreaHeight - this.ColumnGroupScrollBarHeightWithout();
				return this.dayView.TimeSlots.Count * this.TimeSlotHeight > available;
			}
		}

		/// <summary>True when not every column fits and the columns scroll.</summary>
		internal bool NeedColumnGroupScrollBar
		{
			get
			{
				if ( this.dayView.ColumnScrollingResolved == DayViewColumnScrolling.None || this.dayView.GroupingStyle == DayViewGroupingStyle.NoGrouping )
					return false;

				int columns = Math.Max( this.dayView.CalendarInfo.VisibleOwners.Count, 1 ) * Math.Max( this.dayView.VisibleDays.Count, 1 );
				return this.dayView.InViewColumns.Count < columns;
			}
		}

		internal int ColumnGroupScrollBarHeightWithout()
		{
			return this.NeedColumnGroupScrollBar ? SystemInformation.HorizontalScrollBarHeight : 0;
		}

		/// <summary>The height of the scroll bar of the columns and groups.</summary>
		internal int ColumnGroupScrollBarHeight
		{
			get { return this.ColumnGroupScrollBarHeightWithout(); }
		}

		/// <summary>The width of the days: the control less the time slot descriptors and the time slot scroll bar.</summary>
		internal int DayAreaWidth
		{
			get
			{
				int width = this.dayView.ClientSize.Width - this.timeSlotDescriptorAreaMetrics.ContainerWidth;
				if ( this.NeedTimeSlotScrollBar )
					width -= SystemInformation.VerticalScrollBarWidth;

				return Math.Max( width, 0 );
			}
		}

		/// <summary>The height of the days: the control less the heading area and the column scroll bar.</summary>
		internal int DayAreaHeight
		{
			get { return Math.Max( this.dayView.ClientSize.Height - this.HeadingAreaHeight - this.ColumnGroupScrollBarHeight, 0 ); }
		}
	}
}
