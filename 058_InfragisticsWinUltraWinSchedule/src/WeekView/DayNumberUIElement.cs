using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinSchedule.WeekView
{
	#region DayNumberUIElement

	/// <summary>
	/// Encapsulates the 'Day number' portion of a 'Day' in the <see cref="UltraWeekView"/> 
	/// </summary>
	public class DayNumberUIElement : HotTrackableUIElementBase
	{
		#region Private Vars

		private string displayString = "";

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Initializes a <b>DayNumberUIElement</b>.
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="displayString">The string that will be displayed.</param>
		public DayNumberUIElement( UIElement parent, string displayString ) : base( parent )
		{
			this.displayString = displayString;
		}

		#endregion Constructor

		#region Methods

		#region Private/Internal Methods

		/// <summary>
		/// Only the string is stored; the new text reaches the child elements at the next
		/// positioning pass.
		/// </summary>
		internal void ReInitializeElement( string displayString ) 
		{
			// Store new display string
			//
			this.displayString = displayString;

		}

		#endregion Private/Internal Methods

		#region Protected/Overridden Methods

		#region DrawForeground

		/// <summary>
		/// Draws the foreground of the element.
		/// </summary>
		/// <param name="drawParams">Object containing information about how and where to draw the element.</param>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			UltraWeekView control = this.Control as UltraWeekView;
			UltraCalendarLook look = control.CalendarLook;
			ViewStyle viewStyle = control.ViewStyleResolved;

			// Standard and Office2007 styles draw no underline from this element.
			if ( viewStyle == ViewStyle.Standard || viewStyle == ViewStyle.Office2007 )
				return;

			// If a custom border style is specified for the day header, then don't
			// do border drawing here.
			// 
			bool customStyleSpecified;
			// When a custom day header border style resolves, the border already handles the
			// header's edge, so no underline is drawn.
			control.GetBorderStyleDayHeaderResolved( out customStyleSpecified );
			if ( customStyleSpecified )
				return;

			// Use the Date of the DayUIElement.
			//
			DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;
			// Only the date parts are compared, so any time of day on the day's Date still counts
			// as today.
			bool isToday = DateTime.Today == dayElement.Date.Date;
			
			// We only care about border colors
			AppearanceData activeAppearance = new AppearanceData();
			// Only the border colour is needed to create the underline pen.
			AppearancePropFlags requestedProps = AppearancePropFlags.BorderColor;
			control.ResolveDayHeaderAppearance(dayElement.Date, ref activeAppearance, ref requestedProps, this.Owner, this.IsHotTracking);

			Rectangle r = this.RectInsideBorders;
			Pen dayColumnBorderPen = null;
			dayColumnBorderPen = Utilities.CreatePen( activeAppearance.BorderColor );

			if( isToday )
			{
				// For today the underline runs the full inner width. Other days are inset 2 pixels
				// at each end; for example, Left = 0 and Right = 50 draw from 2 to 47.
				drawParams.Graphics.DrawLine( dayColumnBorderPen, new Point( r.Left, r.Bottom - 1 ), 
					new Point( r.Right - 1, r.Bottom - 1 ) );
			}
			else
			{
				drawParams.Graphics.DrawLine( dayColumnBorderPen, new Point( r.Left + 2, r.Bottom - 1 ), 
					new Point( r.Right - 3, r.Bottom - 1 ) );
			}
			// The pen is created for this draw alone, so it is disposed here once the line is
			// drawn.
			dayColumnBorderPen.Dispose();
		}

		#endregion DrawForeground

		#region DrawsFocusRect

		/// <summary>
		/// Returns true if the focus rect is to be drawn.
		/// </summary>
		protected override bool DrawsFocusRect
		{
			get
			{
				UltraWeekView control = (UltraWeekView)this.Control;
				DayUIElement parentElement = (DayUIElement)this.Parent;
				
				Day day = control.CalendarInfo.GetDay( parentElement.Date, false );

				// The focus rect needs both an existing, activated Day and the active owner.
				// GetDay is called with false, and when it returns null no focus rect is drawn.
				if ( day != null && day.Activated && this.ShouldDrawSelection )
					return true;
				else
					return false;
				
			}
		}

		#endregion DrawsFocusRect

		#region BorderStyle

		/// <summary>
		/// The border style of a UIElement. Other subclasses can hide this property to cause
		/// the UIElement to always or never use it's Appearance BorderStyle property.
		/// </summary>
		/// <seealso cref="UltraSchedule"/>
		/// <seealso cref="UIElement.ResolveBorderStyle"/>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UltraWeekView controlInternal = (UltraWeekView)this.Control;
				// Office2007 always uses a solid border, regardless of the day header border
				// setting.
				if ( controlInternal.ViewStyleResolved == ViewStyle.Office2007 )
					return UIElementBorderStyle.Solid;

				bool customStyleSpecified;
				// Other styles use the resolved day header border style; whether it was
				// custom-specified does not matter here.
				return controlInternal.GetBorderStyleDayHeaderResolved( out customStyleSpecified );
			}
		}

		#endregion BorderStyle

		#region ClipChildren

		/// <summary>
		/// Determines if the clip rectangle will be passed to the child elements.
		/// </summary>
		protected override bool ClipChildren
		{
			get
			{
				return true;
			}
		}

		#endregion ClipChildren

		#region PositionChildElements

		/// <summary>
		/// Called by the system to position the child UI elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			// Reposition the child elements
			//
			UIElementsCollection oldElements = this.ChildElements;
			// Clearing the collection makes ChildElements start empty, while the old children stay
			// in oldElements so AddChildUIElements can pull them out and reuse them instead of
			// creating new ones.
			childElementsCollection = null;
			this.AddChildUIElements(oldElements);
		}

		#endregion PositionChildElements
	
		#region ShouldAddCurrentDayNumberSelectionAreaElement

		/// <summary>
		/// If the current day is selected and its header is painted with a custom area, return true.
		/// </summary>
		private bool ShouldAddCurrentDayNumberSelectionAreaElement
		{
			get
			{
				UltraWeekView control = this.Control as UltraWeekView;
				UltraCalendarLook look = control.CalendarLook;
				ViewStyle viewStyle = control.ViewStyleResolved;

				DayUIElement dayElement = this.GetAncestor(typeof(DayUIElement)) as DayUIElement;

				// The highlighted box appears only in Office2003 and VisualStudio2005 styles, only
				// for today, only when today is selected, and only for the active owner.
				return ((viewStyle == ViewStyle.Office2003 || viewStyle == ViewStyle.VisualStudio2005) &&
					dayElement.Date.Date == DateTime.Today && control.IsDateSelected(dayElement.Date) && this.ShouldDrawSelection);
			}
		}

		#endregion ShouldAddCurrentDayNumberSelectionAreaElement

		#region ShouldDrawSelection

		/// <summary>
		/// Indicates whether selection should be drawn.
		/// </summary>
		internal bool ShouldDrawSelection
		{
			get
			{
				UltraMonthViewSingleBase control = this.Control as UltraMonthViewSingleBase;
				// Only include the active owner selection for the resolution.
				//
				if (this.Owner == null || this.Owner == control.ActiveOwner)
					return true;

				return false;
			}
		}

		#endregion //ShouldDrawSelection

		#region Owner

		internal Owner Owner
		{
			get
			{
				// Returns null when the element has no owner ancestor.
				MonthViewSingle.OwnerUIElement element = this.GetAncestor(typeof(MonthViewSingle.OwnerUIElement)) as MonthViewSingle.OwnerUIElement;
				return element != null ? element.Owner : null;
			}
		}

		#endregion //Owner

		#region AddChildUIElements

		private void AddChildUIElements( UIElementsCollection oldElements )
		{
			{
				UltraWeekView controlInternal = (UltraWeekView)this.Control;
				DayUIElement dayElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

				if (controlInternal.ViewStyleResolved == ViewStyle.Office2007)
				{
					// Since we need to resolve them for the owner we need to pass along
					// the owner.
					//
					ScheduleDrawUtility.PositionChildElementsOffice2007DayHeader(this, oldElements, dayElement.Date, this.Owner, string.Empty);
				}
				else
				{
					Rectangle r = this.RectInsideBorders;

					// Now get the resolved properties now that the Activation has been resolved
					//
					AppearanceData appearance = new AppearanceData();
					AppearancePropFlags requestedProps = 0;
					// All rendering-related properties are requested because the image, font and
					// text alignment all drive the layout below.
					requestedProps = AppearancePropFlags.AllRenderingRelated;
					this.InitAppearance(ref appearance, ref requestedProps);

					// Check for the presence of a picture
					ImageUIElement imageElement = null;
					if (appearance.HasPropertyBeenSet(AppearancePropFlags.Image))
					{
						System.Drawing.Image image = (System.Drawing.Image)appearance.Image;

						if (image != null)
						{
							imageElement = new ImageUIElement(this, image);

							this.ChildElements.Add(imageElement);
							controlInternal.AlignImageUIElement(imageElement, controlInternal.ConvertHAlignVAlignToContentAlignment(appearance.ImageHAlign, appearance.ImageVAlign));
						}
					}

					// get the font to use
					Font fontToUse = controlInternal.Font;
					Font fontToDispose = null;
					// Without font data in the appearance, the control's font is used for the bold
					// and italic check.
					if (appearance.HasFontData)
					{
						fontToDispose = appearance.CreateFont(fontToUse);

						if (fontToDispose != null)
							fontToUse = fontToDispose;
					}

					Rectangle textBounds = r;

					// since we continue to draw the day number in a larger font 
					// when days are selected try to limit the bounds based on 
					// the appearance align (which should be left/leftmost)
					//
					if (null == imageElement)
					{
						if ((fontToUse.Bold || fontToUse.Italic) && appearance.TextHAlign == HAlign.Right)
							textBounds = new Rectangle(r.Left, r.Top, r.Width - 5, r.Height);
					}
					
					// otherwise limit the bounds based on the image alignment (rather than 
					// causing the text elements to overlap the image element
					else
					{
						// get the default values
						int left = r.Left;
						int top = r.Top;
						int width = r.Width;
						int height = r.Height;

						// A centred image leaves the text bounds at the full rect; only a left or
						// right image takes its width out of the text area.
						if (appearance.ImageHAlign == HAlign.Left)
						{
							// the image is on the left so start the text rect
							// to the right of the image element and remove the
							// image element's width from the text rect's width
							left += imageElement.Rect.Width;
							width -= imageElement.Rect.Width;
						}
						else if (appearance.ImageHAlign == HAlign.Right)
						{
							// the element is on the right so we just need to 
							// shrink the width to account for the image width
							width -= imageElement.Rect.Width;
						}

						textBounds = new Rectangle(left, top, width, height);
					}

					if (this.ShouldAddCurrentDayNumberSelectionAreaElement)
					{
						int textWidth = controlInternal.MeasureString(this.displayString, dayElement).Width;

						// make sure the size encompasses the whole thing
						Rectangle bounds = textBounds;
						// The box is only as wide as the measured text, so the highlight hugs the
						// number instead of filling the header.
						bounds.Width = textWidth;

						if (appearance.TextHAlign == HAlign.Center)
							bounds.X = r.X + r.Width / 2 - textWidth / 2;
						else if (appearance.TextHAlign == HAlign.Right)
							bounds.X = textBounds.Right - textWidth;

						// Subtract 1 from the height of bounds so that no vertical line
						// is drawn at the right edge of the day header.
						// 
						bounds.Height -= 1;

						// An existing selection area element is reused and its text refreshed; a
						// new one is created only when none is left over from the last layout.
						CurrentDayNumberSelectionAreaUIElement element = UIElement.ExtractExistingElement(oldElements, typeof(CurrentDayNumberSelectionAreaUIElement), true) as CurrentDayNumberSelectionAreaUIElement;

						if (null == element)
							element = new CurrentDayNumberSelectionAreaUIElement(this, displayString);
						else
							element.Initialize(this.displayString);

						element.Rect = bounds;
						this.ChildElements.Add(element);

					}
					else
					{
						// The plain text element is reused in the same way, with only its text and
						// rect updated.
						TextUIElement textElement = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;

						if (null == textElement)
							textElement = new TextUIElement(this, this.displayString);
						else
							textElement.Text = this.displayString;

						textElement.Rect = textBounds;

						// add the element
						//
						this.ChildElements.Add(textElement);
					}

					// Only a font created from the appearance is disposed; the control's own Font
					// is never disposed here.
					if (fontToDispose != null)
						fontToDispose.Dispose();
				}
			}
		}

		#endregion AddChildUIElements

		#region InitAppearance

		/// <summary>
		/// Used to initialize the appearance for the element
		/// </summary>
		/// <param name="appearance">The appearance object that 
		/// is to be updated with the resolved values</param>
		/// <param name="requestedProps">The flags that indicate which properties 
		/// should be initalized in the appearance</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			DayUIElement dayElement = (DayUIElement)this.GetAncestor(typeof(DayUIElement));
			UltraWeekView controlInternal = (UltraWeekView)this.Control;

			bool hotTrack = this.IsHotTracking;

			// Use the helper methods to get the resolution based on the selected state of 
			// the date of the day.
			//
			if (controlInternal.ViewStyleResolved == ViewStyle.Office2007)
			{
				// Office2007 always resolves as a normal header, even when the day is selected.
				controlInternal.ResolveDayHeaderAppearance(dayElement.Date, ref appearance, ref requestedProps, this.Owner, hotTrack);
			}
			else if (false == controlInternal.HideSelection && controlInternal.IsDateSelected(dayElement.Date) && this.ShouldDrawSelection)
			{
				if (this.ShouldAddCurrentDayNumberSelectionAreaElement)
				{
					// We want to use only the colors, so we need to set up the flags properly
					// Note that we explicitly want to not use appearance properties that don't have much 
					// impact on the look of the selected day header.
					AppearancePropFlags colorFlags = AppearancePropFlags.BackColor | AppearancePropFlags.BackColor2 | AppearancePropFlags.BackGradientStyle |
						AppearancePropFlags.BackHatchStyle | AppearancePropFlags.BorderColor | AppearancePropFlags.BorderColor2 |
						AppearancePropFlags.BorderColor3DBase;

					AppearancePropFlags colorRequestedProps = colorFlags;
					// Only the colour properties the caller actually asked for are resolved here,
					// so a colour the caller did not request is never filled in.
					colorRequestedProps &= requestedProps;

					// The colours come from the normal day header resolution, owner and hot
					// tracking included, so the highlighted box keeps the header's colours.
					controlInternal.ResolveDayHeaderAppearance(dayElement.Date, ref appearance, ref colorRequestedProps, this.Owner, hotTrack);

					// Mask off colorFlags from requestedProps
					requestedProps &= ~colorFlags;
				}

				// Because the colour flags were masked off above, this call resolves only the
				// remaining properties, such as font and text alignment, and cannot replace the
				// colours already set.
				controlInternal.ResolveSelectedDayHeaderAppearance(dayElement.Date, ref appearance, ref requestedProps);
			}
			else
				controlInternal.ResolveDayHeaderAppearance(dayElement.Date, ref appearance, ref requestedProps, this.Owner, hotTrack);
		}

		#endregion InitAppearance

		#endregion Protected/Overridden Methods

		#endregion Methods

		#region Properties

		#region Public Properties

		#region BorderSides

		/// <summary>
		/// Gets the borders to draw on the element.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// Other styles draw only the bottom border.
				Border3DSide borders = Border3DSide.Bottom;
				bool isOffice2007 = this.UltraScheduleControlBase.ViewStyleResolved == ViewStyle.Office2007;
				
				if (isOffice2007)
				{
					UIElement parent = this.Parent;

					// In Office2007 the bottom border is added to the parent's sides; with no
					// parent, all sides are drawn.
					borders = null != parent ? Border3DSide.Bottom | parent.BorderSides : Border3DSide.All;
				}

				return borders;
			}
		}

		#endregion BorderSides

		#region UIRole

		/// <summary>
		/// <para>Gets and returns the <see cref="UIRole"/> object associated with this element.</para>
		/// </summary>
		/// <remarks>
		/// <p class="note">For each element, a starting point is determined for element role resolution. From there, the following
		/// steps are performed until a role is 
		/// found:</p> 
		/// <ol>
		/// <li>Get the role at the element where resolution starts.</li>
		/// <li>If that role doesn't provide any information, then get the <see cref="UltraScheduleControlBase"/> 's role.</li>
		/// <li>If the <b>Role</b> of the schedule control still doesn't provide any information, then get the role relative to the parent of the
		/// element where resolution started.</li>
		/// </ol>
		/// </remarks>
		public override UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleControl = this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase scheduleRole = scheduleControl != null ? scheduleControl.ScheduleControlRole : null;
				DayUIElement dayElement = this.GetAncestor( typeof( DayUIElement ) ) as DayUIElement;

				// Today's header resolves the TodayDayHeader role, so app styling can set it apart
				// from other day headers.
				ScheduleControlBaseApplicationStylingRole styleRole = ( null != dayElement && dayElement.Date == DateTime.Today ) 
					? ScheduleControlBaseApplicationStylingRole.TodayDayHeader
					: ScheduleControlBaseApplicationStylingRole.DayHeader;
				
				return scheduleRole.GetRole(styleRole);
			}
		}

		#endregion UIRole

		#endregion Public Properties

		#endregion Properties

	}

	#endregion DayNumberUIElement

	#region CurrentDayNumberSelectionAreaUIElement

	/// <summary>
	/// Encapsulates the selection area displayed around the day number element when a day's
	/// header is selected and 'ShowDayHeaderSelection' is true.
	/// </summary>
	public class CurrentDayNumberSelectionAreaUIElement : UIElement
	{
		#region Private Vars

		private string text = string.Empty;

		#endregion Private Vars

		#region Constructor

		/// <summary>
		/// Initializes a <b>CurrentDayNumberSelectionUIElement</b>.
		/// </summary>
		/// <param name="parent">The parent element</param>
		/// <param name="text">The text that will be displayed in the day number element</param>
		public CurrentDayNumberSelectionAreaUIElement( UIElement parent, string text ) : base( parent )
		{
			Initialize( text );
		}

		#endregion Constructor

		#region Methods

		#region Private/Internal Methods
		
		internal void Initialize( string text)
		{
			this.text = text;
		}

		#endregion Private/Internal Methods

		#region Overridden/Protected Methods

		#region PositionChildElements

		/// <summary>
		/// Called by the system to position the child UI elements.
		/// </summary>
		protected override void PositionChildElements()
		{
			UIElementsCollection oldElements = this.ChildElements;
			childElementsCollection = null;

			TextUIElement element = UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;

			if (null == element)
				element = new TextUIElement(this, this.text);
			else
				element.Text = this.text;

			// The text fills the area inside this element's borders, so the highlight border
			// surrounds the number.
			element.Rect = this.RectInsideBorders;

			this.ChildElements.Add(element);
		}

		#endregion PositionChildElements	
	
		#region InitAppearance

		/// <summary>
		/// Used to initialize the appearance for the element
		/// </summary>
		/// <param name="appearance">The appearance object that 
		/// is to be updated with the resolved values</param>
		/// <param name="requestedProps">The flags that indicate which properties 
		/// should be initalized in the appearance</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraWeekView weekView = this.Control as UltraWeekView;
			// DateTime.Today is used because this element is only added to today's header.
			weekView.ResolveSelectedDayHeaderAppearance(DateTime.Today, ref appearance, ref requestedProps);
		}

		#endregion InitAppearance

		#endregion Overridden/Protected Methods	    	
	    
		#endregion Methods

	}
	#endregion CurrentDayNumberSelectionAreaUIElement
}
