/*
 * Lays out one calendar section of a printed page: an optional date header strip at the top, then
 * the notes areas (blank, lined, calendar-info), then a schedule placeholder in the remaining
 * space. The section style picks both the placeholder type and the kind of date header. Each child
 * is created lazily and cached, then re-added after the collection is cleared on each pass. When
 * the placeholder is hidden, the notes areas fill the whole space; otherwise they form a column on
 * the left or right and the placeholder takes the rest.
 */
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win.UltraWinSchedule.MonthViewMulti;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes the <b>UIElement</b> associated with a <see cref="CalendarSection"/> of a printed page. This element will contain various elements depending on the <see cref="SchedulePrintControlUIElement.SectionStyle"/> of the page
	/// </summary>
	/// <seealso cref="UltraSchedulePrintControl"/>
	/// <seealso cref="UltraSchedulePrintDocument"/>
	public class CalendarSectionUIElement : UIElement
	{
		#region Member Variables

		private DateHeaderAreaUIElement dateHeaderElement = null;
		private ScheduleControlPlaceHolderUIElement placeHolderElement = null;

		private NotesAreaUIElement blankNotesAreaElement = null;
		private NotesAreaUIElement linedNotesAreaElement = null;
		private CalendarInfoNotesAreaUIElement calInfoNotesAreaElement = null;

		/// <summary>
		/// sectionStyle and placeHolderType are kept in step by the SectionStyle setter; both start
		/// as day view.
		/// </summary>
		private CalendarSectionStyle sectionStyle = CalendarSectionStyle.DayView;
		private SchedulePlaceHolderType placeHolderType = SchedulePlaceHolderType.DayView;

		#endregion //Member Variables

		#region Constructor

		internal CalendarSectionUIElement(SchedulePrintControlUIElement parent)
			: base(parent) { }

		#endregion //Constructor

		#region Private Properties

		private UltraSchedulePrintControl PrintControl { get { return this.Control as UltraSchedulePrintControl; } }
		private UltraSchedulePrintDocument PrintDocument { get { return this.PrintControl.PrintDocument; } }
		private DateHeaderAreaUIElement DateHeaderElement
		{
			get
			{
				if (null == this.dateHeaderElement)
					this.dateHeaderElement = new DateHeaderAreaUIElement(this);

				return this.dateHeaderElement;
			}
		}

		/// <summary>
		/// An existing placeholder gets the current placeHolderType on every read, so a style
		/// change after it was created still reaches it.
		/// </summary>
		private ScheduleControlPlaceHolderUIElement PlaceHolderElement
		{
			get
			{
				if (null == this.placeHolderElement)
					this.placeHolderElement = new ScheduleControlPlaceHolderUIElement(this, this.placeHolderType);
				else
					this.placeHolderElement.PlaceHolderType = this.placeHolderType;

				return this.placeHolderElement;
			}
		}

		internal CalendarSectionStyle SectionStyle
		{
			get { return this.sectionStyle; }
			set
			{
				// Setting the same style does nothing; a style with no matching case changes
				// sectionStyle but leaves placeHolderType as it was.
				if (value == this.sectionStyle)
					return;

				this.sectionStyle = value;

				switch (value)
				{
					case CalendarSectionStyle.DayView:
						this.placeHolderType = SchedulePlaceHolderType.DayView;
						break;
					case CalendarSectionStyle.WeekView:
						this.placeHolderType = SchedulePlaceHolderType.WeekView;
						break;
					case CalendarSectionStyle.MonthViewSingle:
						this.placeHolderType = SchedulePlaceHolderType.MonthViewSingle;
						break;
					case CalendarSectionStyle.MonthViewMulti:
						this.placeHolderType = SchedulePlaceHolderType.MonthViewMulti;
						break;
					case CalendarSectionStyle.TimelineView:
						this.placeHolderType = SchedulePlaceHolderType.TimelineView;
						break;
				}
			}
		}

		/// <summary>
		/// The blank and lined areas are the same element type and differ only in DrawLines.
		/// </summary>
		private NotesAreaUIElement BlankNotesAreaElement
		{
			get
			{
				if (null == this.blankNotesAreaElement)
				{
					this.blankNotesAreaElement = new NotesAreaUIElement(this);
					this.blankNotesAreaElement.DrawLines = false;
				}

				return this.blankNotesAreaElement;
			}
		}

		private NotesAreaUIElement LinedNotesAreaElement
		{
			get
			{
				if (null == this.linedNotesAreaElement)
				{
					this.linedNotesAreaElement = new NotesAreaUIElement(this);
					this.linedNotesAreaElement.DrawLines = true;
				}

				return this.linedNotesAreaElement;
			}
		}

		private CalendarInfoNotesAreaUIElement CalInfoNotesAreaElement
		{
			get
			{
				if (null == this.calInfoNotesAreaElement)
					this.calInfoNotesAreaElement = new CalendarInfoNotesAreaUIElement(this);

				return this.calInfoNotesAreaElement;
			}
		}

		#endregion //Private Properties

		#region Private Methods
		
		#region GetDateHeaderInfo

		/// <summary>
		/// Maps the section style to a header kind for the document; any unlisted style falls back
		/// to daily.
		/// </summary>
		private DateHeaderInfo GetDateHeaderInfo(UltraSchedulePrintDocument printDocument)
		{
			DateHeaderSection headerSection;

			switch (this.SectionStyle)
			{
				case CalendarSectionStyle.DayView:
					headerSection = DateHeaderSection.Daily;
					break;
				case CalendarSectionStyle.WeekView:
					headerSection = DateHeaderSection.Weekly;
					break;
				case CalendarSectionStyle.MonthViewSingle:
					headerSection = DateHeaderSection.Monthly;
					break;
				case CalendarSectionStyle.MonthViewMulti:
					headerSection = DateHeaderSection.Yearly;
					break;
				case CalendarSectionStyle.TimelineView:
					headerSection = DateHeaderSection.Timeline;
					break;
				default:
					headerSection = DateHeaderSection.Daily;
					break;
			}

			return printDocument.GetDateHeaderInfo(headerSection);
		}

		#endregion //GetDateHeaderInfo
    
		#endregion //Private Methods

		#region Base overrides

		#region PositionChildElements

		/// <summary>
		/// This method is called internally to position child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			Rectangle bounds = this.RectInsideBorders;
			UltraSchedulePrintDocument printDocument = this.PrintDocument;

			// Cleared before the size check, so an empty or negative area leaves no stale children
			// behind.
			this.ChildElements.Clear();

			if (bounds.Height <= 0 || bounds.Width <= 0)
				return;

			if (printDocument.IncludeDateHeaderArea)
			{
				DateHeaderAreaUIElement dateHeaderElement = this.DateHeaderElement;
				DateHeaderInfo dateHeaderInfo = GetDateHeaderInfo(printDocument);
				dateHeaderElement.HeaderInfo = dateHeaderInfo;
				int dateHeaderHeight = dateHeaderInfo.AreaHeight;
				dateHeaderElement.Rect = new Rectangle(bounds.X, bounds.Y, bounds.Width, dateHeaderHeight);
				// The header takes its own height plus a 2-pixel gap: with bounds 500 high and a
				// header 40 high, Y moves down 42 and 458 remain.
				bounds.Height -= dateHeaderHeight + 2;
				bounds.Y += dateHeaderHeight + 2;

				this.ChildElements.Add(dateHeaderElement);

				if (bounds.Height <= 0 || bounds.Width <= 0)
					return;
			}

			// position the place holder
			bool displayPlaceHolderElement = printDocument.DisplaySchedulePlaceHolderInCalendarSection;

			// When the document shows no notes, the placeholder gets all the remaining bounds.
			if (printDocument.DoesCalendarSectionDisplayNotes)
			{
				#region Refactored

				bool notesAreaDisplaysLines = printDocument.DisplayLinedNotesInCalendarSection;
				bool notesAreaDisplaysBlanks = printDocument.DisplayBlankNotesInCalendarSection;
				bool notesAreaDisplaysCalInfo = printDocument.DisplayCalInfoNotesInCalendarSection;

				// Counts the enabled notes areas, from 0 to 3, to choose one of the layouts below.
				int numNotesAreaElements = notesAreaDisplaysLines ? 1 : 0;
				numNotesAreaElements += notesAreaDisplaysBlanks ? 1 : 0;
				numNotesAreaElements += notesAreaDisplaysCalInfo ? 1 : 0;

				Debug.Assert(numNotesAreaElements <= 3, "There are more note sections then currently can be handled.");

				if (numNotesAreaElements > 0)
				{
					if (!displayPlaceHolderElement)
					{
						if (numNotesAreaElements == 1)
						{
							UIElement notesAreaElement;

							// With one area, whichever one is enabled takes the whole space.
							if (notesAreaDisplaysBlanks)
								notesAreaElement = this.BlankNotesAreaElement;
							else if (notesAreaDisplaysLines)
								notesAreaElement = this.LinedNotesAreaElement;
							else
								notesAreaElement = this.CalInfoNotesAreaElement;

							notesAreaElement.Rect = bounds;
							this.ChildElements.Add(notesAreaElement);
						}
						else if (numNotesAreaElements == 2)
						{
							// With two areas, the height minus a 2-pixel gap is split, and the odd
							// pixel goes to the lower one: height 301 gives 149 on top and 150
							// below. Areas claim the top slot in this order: calendar info, blank,
							// lined.
							int notesHeight = bounds.Height - 2;

							Rectangle notesRectFirst = bounds;
							notesRectFirst.Height = notesHeight / 2;

							Rectangle notesRectSecond = new Rectangle(bounds.Left, notesRectFirst.Bottom + 2, bounds.Width, notesHeight - notesRectFirst.Height);

							bool isFirstItem = true;

							if (notesAreaDisplaysCalInfo)
							{
								this.CalInfoNotesAreaElement.Rect = isFirstItem ? notesRectFirst : notesRectSecond;
								this.ChildElements.Add(this.CalInfoNotesAreaElement);

								isFirstItem = false;
							}

							if (notesAreaDisplaysBlanks)
							{
								this.BlankNotesAreaElement.Rect = isFirstItem ? notesRectFirst : notesRectSecond;
								this.ChildElements.Add(this.BlankNotesAreaElement);

								isFirstItem = false;
							}

							if (notesAreaDisplaysLines)
							{
								this.LinedNotesAreaElement.Rect = isFirstItem ? notesRectFirst : notesRectSecond;
								this.ChildElements.Add(this.LinedNotesAreaElement);
							}
						}
						else if (numNotesAreaElements == 3)
						{
							// With three areas, the top half is split into blank (left) and lined
							// (right), and calendar info spans the bottom. For example, width 401
							// leaves 399 after the gap; the left part is 199 wide and the right
							// part starts 201 in and is 200 wide.
							int notesHeight = bounds.Height - 2;

							Rectangle notesRectFirst = bounds;
							notesRectFirst.Height = notesHeight / 2;

							Rectangle notesRectSecond = new Rectangle(bounds.Left, notesRectFirst.Bottom + 2, bounds.Width, notesHeight - notesRectFirst.Height);

							int notesWidth = notesRectFirst.Width - 2;
							int halfNotesWidth = notesWidth / 2;

							// top left
							this.BlankNotesAreaElement.Rect = new Rectangle(notesRectFirst.Left, notesRectFirst.Top, halfNotesWidth, notesRectFirst.Height);
							this.ChildElements.Add(this.BlankNotesAreaElement);
							// top right
							this.LinedNotesAreaElement.Rect = new Rectangle(notesRectFirst.Left + halfNotesWidth + 2, notesRectFirst.Top, notesWidth - halfNotesWidth, notesRectFirst.Height);
							this.ChildElements.Add(this.LinedNotesAreaElement);

							// bottom
							this.CalInfoNotesAreaElement.Rect = notesRectSecond;
							this.ChildElements.Add(this.CalInfoNotesAreaElement);
						}
					}
					else
					{
						// With the placeholder shown, the notes stack vertically in a column whose
						// width comes from the document, with 2-pixel gaps between them.
						HAlign notesSectionAlign = printDocument.NotesSectionAlignmentInPage;
						int notesSectionWidth = printDocument.GetNotesSectionWidth(bounds.Width);

						// Each area gets an equal share and the last one gets whatever is left.
						// For example, height 300 with three areas: 296 to cover, 98 each for the
						// first two, then the remaining 100 for the last, which fills exactly
						// 98+2+98+2+100.
						int heightToCover = bounds.Height - (numNotesAreaElements - 1) * 2;
						int notesAreaHeight = heightToCover / numNotesAreaElements;
						int notAssignedCount = numNotesAreaElements;

						// The column sits at the left edge or against the right edge, depending on
						// the alignment.
						int x = notesSectionAlign == HAlign.Left ? bounds.Left : bounds.Right - notesSectionWidth;
						int y = bounds.Top;

						if (notesAreaDisplaysCalInfo)
						{
							this.CalInfoNotesAreaElement.Rect = new Rectangle(x, y, notesSectionWidth, notesAreaHeight);
							this.ChildElements.Add(this.CalInfoNotesAreaElement);

							notAssignedCount--;

							heightToCover -= notesAreaHeight;
							y = y + notesAreaHeight + 2;

							// if we are on the last one, assign the rest of the height
							if (notAssignedCount == 1)
								notesAreaHeight = heightToCover;
						}

						if (notesAreaDisplaysBlanks)
						{
							this.BlankNotesAreaElement.Rect = new Rectangle(x, y, notesSectionWidth, notesAreaHeight);
							this.ChildElements.Add(this.BlankNotesAreaElement);

							notAssignedCount--;

							heightToCover -= notesAreaHeight;
							y = y + notesAreaHeight + 2;

							// if we are on the last one, assign the rest of the height
							if (notAssignedCount == 1)
								notesAreaHeight = heightToCover;
						}

						if (notesAreaDisplaysLines)
						{
							this.LinedNotesAreaElement.Rect = new Rectangle(x, y, notesSectionWidth, notesAreaHeight);
							this.ChildElements.Add(this.LinedNotesAreaElement);

							notAssignedCount--;

							heightToCover -= notesAreaHeight;
						}

						// The placeholder loses the column width plus a 3-pixel gap, and is moved
						// right only when the column is on the left.
						bounds.Width -= notesSectionWidth + 2 + 1;

						if (notesSectionAlign == HAlign.Left)
							bounds.X += notesSectionWidth + 2 + 1;
					}
				}

				#endregion //Refactored
			}

			// Without the placeholder, the notes layouts above already fill the section.
			if (!displayPlaceHolderElement)
				return;

			// The placeholder takes what is left after the header and any notes column.
			ScheduleControlPlaceHolderUIElement placeHolderElement = this.PlaceHolderElement;
			placeHolderElement.Rect = bounds;

			this.ChildElements.Add(placeHolderElement);
		}

		#endregion //PositionChildElements

		#endregion //Base overrides
	}
}
