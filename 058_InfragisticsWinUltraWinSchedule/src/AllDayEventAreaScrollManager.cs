/*
 * Keeps the all-day event area's vertical scroll position, measured in rows, either in a lazily
 * created ScrollBarInfo or, when the manager has no scroll bar, in a plain field. SetScrollPos
 * clamps to zero through MaxScrollPos, then writes the scroll bar's Value, whose ValueChanged
 * handler copies it back into scrollPos and dirties the area elements. Dirty() only flags the
 * configuration as stale, and the next read of ScrollBar rebuilds its range, LargeChange and
 * enabled state. The scroll buttons also move the position by one row and show a tooltip while the
 * mouse hovers over them.
 */
using System;
using System.Drawing;
using Infragistics.Win.UltraWinScrollBar;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.DayView;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	internal class AllDayEventAreaScrollManager
	{
		private AllDayEventManager			allDayEventManager			= null;
		private ScrollBarInfo				scrollBar					= null;
		/// <summary>
		/// Starts true so the first read of ScrollBar configures the new bar.
		/// </summary>
		private bool						dirty						= true;
		/// <summary>
		/// Index of the row shown at the top of the scroll area.
		/// </summary>
		private int							scrollPos					= 0;

		private EventHandler				valueChangedHandler			= null;

		#region Constructor

		internal AllDayEventAreaScrollManager (AllDayEventManager allDayEventManager)
		{
			this.allDayEventManager = allDayEventManager;
		}

		#endregion Constructor

		#region DayView
		private UltraDayView DayView
		{
			get { return this.allDayEventManager.DayView; }
		}
		#endregion DayView

		#region MaxScrollPos

		internal int MaxScrollPos
		{
			// Passes true, reserving space for the click-to-add indicator, only when the day view
			// has no clickToAddAppointment.
			get	{ return this.GetMaxScrollPos( this.DayView.clickToAddAppointment == null ); }
		}

		/// <summary>
		/// Sums row heights from the last row upward until they reach the scroll area height. With
		/// five rows of 20 and a height of 50, the sums are 20, 40, 60 at i = 2, so the result is
		/// 3. With a height of 40 the sum equals it at i = 3, which also gives 3. If all rows fit,
		/// the result is 0, and with no rows the loop is skipped and Math.Min(0, -1) gives -1.
		/// </summary>
		internal int GetMaxScrollPos( bool reserveSpaceForClickToAddIndicator )
		{
            DayViewMetrics dvMetrics = this.DayView.Metrics;
			int maxHeight = dvMetrics.GetAllDayEventAreaScrollAreaHeight( reserveSpaceForClickToAddIndicator );

			AllDayEventRow [] rows = this.allDayEventManager.Rows;
			int sumOfRowHeights = 0;
			int rowIndex = 0;
			int rowCount = rows.Length - 1;
			for ( int i = rowCount; i >= 0; i-- )
			{
				AllDayEventRow row = rows[i];
				sumOfRowHeights += row.Height;
				if ( sumOfRowHeights >= maxHeight )
				{
					rowIndex = sumOfRowHeights == maxHeight ? i : i + 1;
					break;
				}
			}

			return Math.Min ( rowIndex, rowCount );
		}
		#endregion MaxScrollPos

		#region ScrollPos

		internal int ScrollPos
		{
			get { return this.scrollPos; }
		}

		/// <summary>
		/// Reading ScrollBar here may reconfigure it first if it is dirty. Setting its Value raises
		/// ValueChanged, and that handler updates scrollPos.
		/// </summary>
		internal void SetScrollPos ( int value )
		{
			value = Math.Max ( value, 0 );
			value = Math.Min ( value, this.MaxScrollPos );

			if ( this.allDayEventManager.HasScrollBar )
				this.ScrollBar.Value = value;
			else
				this.scrollPos = value;

			IEnumerable<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement> allDayEventAreaElements =
				this.DirtyAllDayEventAreaElements();

			// Dirtying the elements will not verify the ButtonScrollUIElement. If we scroll as fast as possible, these
			// elements will be blank because the mouse event didn't get through to the element until after the painting had finished.
			foreach ( Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement in allDayEventAreaElements )
				allDayEventAreaElement.VerifyChildElements();
		}

		#endregion	//	ScrollPos

		#region ScrollBar

		internal ScrollBarInfo ScrollBar
		{
			get
			{
				UltraDayView dayView = this.DayView;
				if ( this.scrollBar == null )
				{
					this.scrollBar = new ScrollBarInfo( dayView, Orientation.Vertical, dayView.Appearances );
					this.scrollBar.ScrollBarLook = dayView.CalendarLook.ScrollBarLook;
					this.HookValueChanged ( true );
				}
				if ( this.dirty )
					this.ConfigureScrollBar ( this.scrollBar, this.allDayEventManager.Rows );

				return this.scrollBar;
			}
		}

		private EventHandler ValueChangedHandler
		{
			get
			{
				if ( this.valueChangedHandler == null )
					this.valueChangedHandler = new EventHandler ( this.OnScrollBarValueChanged );

				return this.valueChangedHandler;
			}
		}


		#endregion ScrollBar

		#region OnScrollButtonClick

		internal void OnScrollButtonClick ( AllDayEventAreaScrollButtonUIElement button )
		{
			bool up = button.Up;
			Owner owner = button.Owner;
			DateTime date = button.Date;
			ScrollBarInfo scrollBar = this.allDayEventManager.HasScrollBar ? this.ScrollBar : null;

			int increment	= up ? -1 : 1;
			// Moves by one row, without the clamping that SetScrollPos applies.
			int scrollPos	= this.scrollPos + increment;

			if ( scrollBar != null )
				scrollBar.Value = scrollPos;
			else
			{
				this.scrollPos = scrollPos;
				// Only dirties the elements, without verifying them as SetScrollPos does.
				this.DirtyAllDayEventAreaElements();
			}

			return;
		}

		#endregion	//	OnScrollButtonClick

		#region OnScrollButtonMouseLeave

		internal void OnScrollButtonMouseLeave ( AllDayEventAreaScrollButtonUIElement element )
		{
			ToolTip toolTip = this.DayView.ToolTipComponent;

			if ( toolTip != null )
				toolTip.Hide();
		}

		#endregion	//	OnScrollButtonMouseLeave

		#region OnScrollButtonMouseHover

		internal void OnScrollButtonMouseHover ( AllDayEventAreaScrollButtonUIElement element )
		{
			UltraDayView dayView = this.DayView;

			AppearanceData appData = new AppearanceData( );
			AppearancePropFlags flags = ( AppearancePropFlags.FontData |
										  AppearancePropFlags.ForeColor |
										  AppearancePropFlags.DataChanged );
			dayView.ResolveGeneralAppearance ( ref appData, ref flags );

			dayView.ConfigureToolTip ( );
			// Puts the tooltip at the mouse position in client coordinates, one cursor height
			// lower so the cursor does not cover it.
			Rectangle screenBounds = new Rectangle ( dayView.PointToClient( Control.MousePosition ), Size.Empty );
			screenBounds.Y += SystemInformation.CursorSize.Height;

			string toolTipText = SR.GetString ( "AllDayEventAreaScrollButton_ToolTip_Text" );
			dayView.GetToolTipTextHelper ( toolTipText, ref appData, ref screenBounds );

			// The check is on the resource string itself, because it was passed by value to
			// GetToolTipTextHelper.
			if ( !String.IsNullOrEmpty ( toolTipText ) )
				dayView.ShowToolTip ( toolTipText, screenBounds );
		}

		#endregion	//	OnScrollButtonMouseHover

		#region CanScrollUp

		/// <summary>
		/// True only when the area can scroll up at all and the owner's rows for this date start
		/// above the top visible row, so some of them are hidden above.
		/// </summary>
		internal bool CanScrollUp ( Owner owner, DateTime date )
		{
			if ( false == this.CanScrollUp ( ) )
				return false;

			int firstRow, lastRow;
			if ( this.allDayEventManager.GetFirstAndLastRows ( owner, date, out firstRow, out lastRow ) )
				return this.scrollPos > firstRow;
			else
				return false;
		}

		internal bool CanScrollUp ( )
		{
			return this.scrollPos > 0;
		}

		#endregion CanScrollUp

		#region CanScrollDown

		/// <summary>
		/// True when the owner's rows for this date reach below the visible area. Starting at
		/// scrollPos = 2 with lastRow = 5, rows of 20 and an area of 70, the sums are 20, 40, 60
		/// and 80, and 80 &gt; 70 returns true. If lastRow is above scrollPos, all of those rows
		/// are already above the view.
		/// </summary>
		internal bool CanScrollDown ( Owner owner, DateTime date )
		{
			if ( false == this.CanScrollDown ( ) )
				return false;

			int firstRow, lastRow;
			if ( this.allDayEventManager.GetFirstAndLastRows ( owner, date, out firstRow, out lastRow ) )
			{
				if ( lastRow < this.scrollPos )
					return false;

				AllDayEventRow [] rows = this.allDayEventManager.Rows;
				int rowCount = rows.Length - 1;
				int totalRowHeights = 0;
				// Uses the AllDayEventAreaScrollAreaHeight property, not GetMaxScrollPos's
				// flag-dependent height.
				int scrollAreaHeight = this.DayView.Metrics.AllDayEventAreaScrollAreaHeight;
				for ( int i = this.scrollPos; i <= lastRow; i++ )
				{
					if ( i > rowCount)
						break;

					totalRowHeights += rows[i].Height;
					if ( totalRowHeights > scrollAreaHeight )
						return true;
				}

                return totalRowHeights > scrollAreaHeight;
			}
			else
				return false;
		}

		internal bool CanScrollDown ( )
		{
			return this.scrollPos < this.MaxScrollPos;
		}

		#endregion CanScrollDown

		#region ScrollUp

		internal bool ScrollUp ( )
		{
			if ( false == this.CanScrollUp() )
				return false;

			SetScrollPos ( this.ScrollPos - 1 );
			return true;
		}

		#endregion ScrollUp

		#region ScrollDown

		internal bool ScrollDown ( )
		{
			if ( false == this.CanScrollDown() )
				return false;

			SetScrollPos ( this.ScrollPos + 1 );
			return true;
		}

		#endregion ScrollDown

		#region IsScrollBarEnabled
		/// <summary>
		/// Compares the bottom of the last row plus padding with the container. A bottom of 95 plus
		/// padding 5 against a height of 100 enables the bar even though the rows fit exactly.
		/// </summary>
		internal bool IsScrollBarEnabled ( int containerHeight )
		{
			AllDayEventRow [] rows = this.allDayEventManager.Rows;
			if ( rows == null || rows.Length == 0 )
				return false;

			AllDayEventRow lastRow = rows[ rows.Length - 1 ];
			int totalHeight = lastRow.Top + lastRow.Height + this.DayView.Metrics.AllDayEventAreaPadding;

			return totalHeight >= containerHeight;
		}

		#endregion	//	IsScrollBarEnabled

		#region OnScrollBarValueChanged

		private void OnScrollBarValueChanged ( object sender, EventArgs e )
		{
			// Keeps scrollPos in step with the bar, whether the user dragged it or SetScrollPos
			// wrote it.
			this.scrollPos = this.scrollBar.Value;

			this.DirtyAllDayEventAreaElements();
		}

		#endregion	//	OnScrollBarValueChanged

		#region DirtyAllDayEventAreaElements

		internal IEnumerable<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement> DirtyAllDayEventAreaElements()
		{
			IEnumerable<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement> allDayEventAreaElements = this.allDayEventManager.UIElements;
			foreach ( Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement in allDayEventAreaElements )
				allDayEventAreaElement.DirtyChildElements ( );

			return allDayEventAreaElements;
		}

		#endregion	//	DirtyAllDayEventAreaElements

		#region VerifyAllDayEventAreaElements

		internal IEnumerable<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement> VerifyAllDayEventAreaElements()
		{
			IEnumerable<Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement> allDayEventAreaElements = this.allDayEventManager.UIElements;
			foreach ( Infragistics.Win.UltraWinSchedule.DayView.AllDayEventAreaUIElement allDayEventAreaElement in allDayEventAreaElements )
				allDayEventAreaElement.VerifyChildElements();

			return allDayEventAreaElements;
		}

		#endregion VerifyAllDayEventAreaElements

		#region GetRow
		internal AllDayEventRow? GetRow ( AllDayEvent allDayEvent )
		{
			AllDayEventRow [] rows	= this.allDayEventManager.Rows;

			// Returns null for a null event or a row index outside the current Rows array.
			if ( allDayEvent == null || allDayEvent.Row < 0 || allDayEvent.Row >= rows.Length )
				return null;

			return rows[allDayEvent.Row];
		}
		#endregion	//	GetRow

		#region HookValueChanged

		/// <summary>
		/// Adds and removes the same cached delegate.
		/// </summary>
		private void HookValueChanged ( bool hook )
		{
			if ( hook )
				this.scrollBar.ValueChanged += this.ValueChangedHandler;
			else
				this.scrollBar.ValueChanged -= this.ValueChangedHandler;
		}

		#endregion	//	HookValueChanged

		#region Dirty

		internal void Dirty ( )
		{
			this.dirty = true;
		}

		#endregion	//	Dirty

		#region ConfigureScrollBar

		private void ConfigureScrollBar(ScrollBarInfo scrollBar, AllDayEventRow[] rows)
		{
			if (!this.dirty)
				return;

			this.dirty = false;

			// Unhooked so that resetting Value to 0 below does not reach OnScrollBarValueChanged
			// and overwrite scrollPos.
			this.HookValueChanged(false);

			scrollBar.Maximum = 0;
			scrollBar.Minimum = 0;
			scrollBar.Value = 0;
			scrollBar.SmallChange = 1;				

			// With no rows the handler stays unhooked and the bar keeps the zero range, until a
			// later configuration that has rows.
			if (rows.Length == 0)
			{
				this.scrollPos = 0;
			}
			else
			{
                DayViewMetrics dvMetrics = this.DayView.Metrics;
				int scrollBarAreaHeight = dvMetrics.AllDayEventAreaScrollAreaHeight;

				scrollBar.Enabled = this.IsScrollBarEnabled(scrollBarAreaHeight);

				int maxIndex = rows.Length - 1;
				scrollBar.Maximum = maxIndex;
				// How many rows of the first row's height fit in the
				// area. An area of 100 with rows of 20 gives 5; a first row of height 0 would
				// throw.
				int rowsInArea = scrollBarAreaHeight / rows[0].Height;
				int rowsInAreaLimitedByMaxIndex = Math.Min(rowsInArea, maxIndex);
				scrollBar.LargeChange = Math.Max(rowsInAreaLimitedByMaxIndex, 1);

				// A disabled bar means everything fits, so the view goes back to the first row.
				if (!scrollBar.Enabled)
					this.scrollPos = 0;
				else
				{
					// make sure the scroll pos i sstill valid - there could be enough days in 
					// the current row to increase the maximum pos
					//
					int max = MaxScrollPos;
					this.scrollPos = Math.Min(this.scrollPos, max);
					this.scrollPos = Math.Max(this.scrollPos, 0);
				}
				// Set while still unhooked, so the elements are not dirtied again during
				// configuration.
				scrollBar.Value = this.scrollPos;
				this.HookValueChanged(true);
			}
		}
		#endregion	//	ConfigureScrollBar

		#region Dispose
		internal void Dispose ( )
		{
			// Unhooks before disposing, and a later read of ScrollBar would build a fresh bar.
			if ( this.scrollBar != null )
			{
				this.HookValueChanged ( false );
				this.scrollBar.Dispose();
				this.scrollBar = null;
			}
		}
		#endregion	//	Dispose
	}

}
