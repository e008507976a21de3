using System;
using Infragistics.Shared;
using System.Drawing;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.Printing
{
	/// <summary>
	/// Describes an element that displays calendar information for a given day. 
	/// </summary>
	public class CalendarInfoNotesAreaUIElement : UIElement
	{
		#region Constants
		/// <summary>
		/// Vertical gap between notes; it is subtracted from the remaining height along with each
		/// note height.
		/// </summary>
		private const int InterNoteSpacingY = 2;
		/// <summary>
		/// Added to each measured note height to leave room for the one pixel bottom border.
		/// </summary>
		private const int NoteBorderHeight = 1;

		#endregion //Constants

		#region Member Variables

		private TextUIElement textElement = null;

		#endregion //Member Variables

		#region Constructor
		/// <summary>
		/// Creates a new 'CalendarInfoNotesAreaUIElement'
		/// </summary>
		/// <param name="parent">Parent element</param>
		public CalendarInfoNotesAreaUIElement(UIElement parent) : base(parent) { }
		#endregion //Constructor

		#region Private Properties
		private UltraSchedulePrintControl PrintControl { get { return this.Control as UltraSchedulePrintControl; } }

		private TextUIElement TextElement
		{
			get
			{
				// Created once with a localized header string and reused for every layout.
				if (null == this.textElement)
					this.textElement = new NotesAreaHeaderUIElement(this, Shared.SR.GetString("PrintCalendarInfoNotesAreaHeader"));

				return this.textElement;
			}
		}
		#endregion //Private Properties

		#region Base overrides

		#region BorderStyle
		/// <summary>
		/// Gets the element/border type to use for <see cref="UIElement"/> borders. Default is in effect unless
		/// a specific element has overriden this property.
		/// </summary>
		/// <remarks>
		/// <p class="body">If the border style is other than -1 or Default / UIElementBorderStyle.Default, then
		/// the UIElement will automatically adjust the Rect property to account for the border.</p>
		/// <para class="note"><b>Note:</b> Setting UIElement.BorderStyle to System.Windows.Forms.BorderStyle.None 
		/// means draw no border, which is different from setting UIElement.BorderStyle to -1 which means use 
		/// default. The default value of UIElementBorderStyle.Default usually means that no border is to be 
		/// drawn, but this can vary from one element type to another depending on the 
		/// 'SupportsDefaultElementBorderStyle' virtual method. This provides a mechanism for individual elements 
		/// to override what the default style means.</para>
		/// <para class="note"><b>Note:</b> Overide this method only if you need to prevent calling Association.ResolveBorderStyle.
		/// If you override this property to return a constant value, ResolveCoBranding will never be called. If this
		/// is the reason for overriding this property, use <see cref="Association.ResolveBorderStyle"/> instead.</para>
		/// </remarks>
		/// <seealso cref="UIElementBorderStyle"/>
		/// <seealso cref="UIElement.SupportsDefaultElementBorderStyle"/>
		/// <seealso cref="Association.ResolveBorderStyle"/>
		/// <seealso cref="UIElement.BorderSides"/>
		/// <seealso cref="Infragistics.Win.Appearance.ImageBackground"/>
		/// <seealso cref="PropertyIds.BorderStyle"/>
		/// <seealso cref="UIElement.Rect"/>
		/// <seealso cref="UIElement.RectInsideBorders"/>
		public override UIElementBorderStyle BorderStyle { get { return UIElementBorderStyle.Solid; } }
		#endregion //BorderStyle

		#region InitAppearance
		/// <summary>
		/// Initializes an AppearanceData structure with the resolved appearance of the associated UIElement
		/// </summary>
		/// <param name="appearance">
		/// An AppearanceData object that contains resolved appearance info. When overriding this method, use
		/// Association.ResolveAppearance to resolve the required properties in appearance.
		/// </param>
		/// <param name="requestedProps">Specifies which peroperties need to be resolved.</param>
		/// <seealso cref="Association.ResolveAppearance(ref AppearanceData, ref AppearancePropFlags)"/>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			// PrintControl is null outside a print control, and this call would then throw, unlike
			// PositionChildElements which checks.
			this.PrintControl.PrintDocument.ResolveCalendarInfoNotesAreaAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance

		#region PositionChildElements
		/// <summary>
		/// This method is called internally to position child elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraSchedulePrintControl printControl = this.PrintControl;

			if (null == printControl)
				return;

			UltraSchedulePrintDocument printDocument = printControl.PrintDocument;
			DateTime startDate = printDocument.PageStartDate;
			DateTime endDate = printDocument.PageEndDate;
			Owner[] owners = printDocument.OwnersInPage;

			Rectangle bounds = this.RectInsideBorders;

			// With no usable area, the method returns before clearing, so children from the
			// previous layout stay in place.
			if (bounds.Height <= 0 || bounds.Width <= 0)
				return;

			// The previous children are kept so note elements can be extracted and reused;
			// clearing the field makes ChildElements build a new list.
			ArrayList oldElements = this.childElementsCollection;

			// clear the collection so the method can determin if it needs to 
			// create the collection plus it is needed for the ExtractExisting
			// call
			this.childElementsCollection = null;

			this.ChildElements.Clear();

			Graphics graphics = printDocument.GetMeasurementGraphics();
			// Measuring "Wj" covers both tall and descending letters, giving one full line height
			// for the header text.
			int headerHeight = Size.Ceiling(DrawUtility.MeasureString( graphics, "Wj", printControl.Font, GdiDrawStringFlags.LineLimit)).Height;
			// account for shadow
			headerHeight += 1;

			Rectangle localBounds = new Rectangle(bounds.Left, bounds.Top, bounds.Width, headerHeight);

			TextUIElement noteHeaderElement = this.TextElement;
			noteHeaderElement.Rect = localBounds;
			this.ChildElements.Add(noteHeaderElement);
			
			bounds.Y += localBounds.Height;
			bounds.Height -= localBounds.Height;

			NotesSubsetCollection filteredNotes = printDocument.CalendarInfo.GetNotesInRange(startDate, endDate, owners);

			// Returns with only the header shown when there are no notes in range or no height
			// left below the header.
			if (filteredNotes.Count == 0 || bounds.Height <= 0)
				return;

			UltraCalendarLook calendarLook = printDocument.CalendarLook;
			Font baseNoteFont = printDocument.NoteFont;
			StringFormat stringFormatNoWrap = new StringFormat(StringFormatFlags.NoWrap);

			DateTime lastNoteDate = DateTime.MinValue;
			bool noteInVisibleDayOfWeek = false;

			foreach(Note note in filteredNotes)
			{
				// Notes are compared to the previous date so the visible day check runs once per
				// date; this saves work only when notes for one date come together.
				if (note.Date != lastNoteDate)
				{
					lastNoteDate = note.Date;
					noteInVisibleDayOfWeek = printDocument.IsDayOfWeekVisible(note.Date.DayOfWeek);
				}

				// Notes on days of the week hidden from the printout are skipped and take no
				// space.
				if (!noteInVisibleDayOfWeek)
					continue;
				
				// get the non-cell specific font
				bool isSpecialNoteFont = note.HasAppearance && note.Appearance.HasFontData;
				Font noteFont = null;

				if (isSpecialNoteFont)
				{
					AppearanceData fontAppearance = new AppearanceData();
					AppearancePropFlags requestedProps = AppearancePropFlags.FontData;
					calendarLook.ResolveNoteAppearance(null, note, ref fontAppearance, ref requestedProps, false, true);

					// A font made from a note's own appearance is owned here and disposed after
					// measuring; the base note font is shared and never disposed.
					noteFont = fontAppearance.CreateFont(baseNoteFont);
				}

				if (null == noteFont)
					noteFont = baseNoteFont;

				// The note is measured on a single line, without wrapping, to the area width,
				// matching the single-line, non-wrapping settings below.
				Size noteSize = Size.Ceiling(DrawUtility.MeasureString(graphics, note.Description, noteFont, bounds.Width, stringFormatNoWrap, GdiDrawStringFlags.LineLimit));
				noteSize.Height += NoteBorderHeight;

				// Each extraction removes one old note element, so reuse follows the order of old
				// elements, not a match to the same note.
				CalendarInfoNoteItemUIElement noteElement = ExtractExistingElement(oldElements, typeof(CalendarInfoNoteItemUIElement), true) as CalendarInfoNoteItemUIElement;

				if (null == noteElement)
					noteElement = new CalendarInfoNoteItemUIElement(this, note);
				else
					noteElement.Initialize(note);

				noteElement.MultiLine = false;
				noteElement.WrapText = false;

				noteElement.Rect = new Rectangle(bounds.X, bounds.Y, bounds.Width, noteSize.Height);
				this.ChildElements.Add(noteElement);

				// Each note uses its height plus the 2 pixel gap, e.g. a 14 high text becomes 15
				// with the border and uses 17 in all.
				bounds.Height -= noteSize.Height + InterNoteSpacingY;
				bounds.Y += (noteSize.Height + InterNoteSpacingY);

				if (!object.ReferenceEquals(noteFont, baseNoteFont))
					noteFont.Dispose();

				// Stops once the area is filled; a last note may partly overflow the bottom since
				// it was placed before this check.
				if (bounds.Height <= 0)
					break;
			}

			if (null != stringFormatNoWrap)
				stringFormatNoWrap.Dispose();
		}
		#endregion //PositionChildElements

		#endregion //Base overrides
	}
}
