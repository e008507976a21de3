using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
    /// <summary>
    /// A <see cref="UIElement"/> that is displays the day of the week.
    /// </summary>
    public class DayOfWeekHeaderUIElement : UIElement
    {
        private DayOfWeek dayOfWeek = null;
        private int visiblePosition = -1;
        //////////////////////////
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent element</param>
        public DayOfWeekHeaderUIElement(UIElement parent) : base(parent)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent element</param>
        /// <param name="dayOfWeek">Day of the week</param>
        /// <param name="visiblePosition">Position on calendar</param>
        public DayOfWeekHeaderUIElement(UIElement parent, ref DayOfWeek dayOfWeek, int visiblePosition) : base(parent)
        {
            this.dayOfWeek      = dayOfWeek;
            this.visiblePosition = visiblePosition;

            // A disabled day of week disables its header element too.
            if (!this.dayOfWeek.Enabled)
                this.Enabled = false;
        }

		#endregion Constructor

        //////////////////////////
        #region VisiblePosition

        /// <summary>
        /// Returns the day's visible position. (1, 2, 3, 4, 5, 6, 7)
        /// </summary>
        public int VisiblePosition
        {
            get
            {
                return this.visiblePosition;
            }
        }
        #endregion VisiblePosition

        //////////////////////////
        #region DayOfWeek

        /// <summary>
        /// Returns the <see cref="DayOfWeek"/> object.
        /// </summary>
        public DayOfWeek DayOfWeek
        {
            get
            {
                return this.dayOfWeek;
            }
        }

		#endregion DayOfWeek

		//////////////////////////
		#region OnClick

		/// <summary>
		/// Called when the element is clicked.
		/// </summary>
		/// <remarks>
		/// <p class="body">Clicking on a day-of-the-week header results in a call to the
		/// <see cref="UltraMonthViewSingle.OnDayOfWeekHeaderClicked"/> method,
		/// which invokes the <see cref="UltraMonthViewSingle.DayOfWeekHeaderClicked"/> event.</p>
		/// </remarks>
		/// <example>
		/// <p class="body">The code sample below, for a Windows application,
		/// shows how to create an event procedure that will be called if the user
		/// clicks within any of the day-of-the-week headers.</p>
		/// <p class="body">The <b>DayOfWeekHeaderClicked</b> event procedure provides
		/// a reference to the day of the week that was clicked, which can be compared
		/// against any of the DayOfWeek objects contained within the 
		/// {<see cref="UltraMonthViewSingle.CalendarInfo"/>}.{<see cref="UltraCalendarInfo.DaysOfWeek"/>}
		/// collection.</p>
		/// <p class="body">Note that in this example, the day-of-the-week will always be a
		/// member of the <see cref="DayOfWeekEnum"/> enumeration as long as the
		/// {<see cref="UltraMonthViewSingle.CalendarDateRepresentation"/>} property
		/// remains set to <i>Gregorian</i>. If you choose to incorporate a different
		/// calendar type by setting CalendarDateRepresentation to a different value, you
		/// might need to determine whether the day-of-the-week object is of the standard
		/// EnumeratedDayOfWeek type, or is of some other type supported by your custom
		/// calendar.</p>
		/// <code title="Example" lang="CS">
		/// // In a this Windows application, a private method called InitializeComponent
		/// // was added to the click event for the UltraMonthViewSingle control.
		/// // The InitializeComponent method was declared as follows:
		/// 
		/// private void InitializeComponent()
		/// {
		///     // Wire up the event procedures &lt;&lt;...&gt;&gt;
		/// 
		///     // Event procedure to monitor clicks on the day-of-the-week headers.
		///     umvs.DayOfWeekHeaderClicked += new Infragistics.Win.UltraWinSchedule.DayOfWeekHeaderClickedEventHandler( this.umvs_DayOfWeekHeaderClicked );
		/// }
		/// 
		/// // The code for the umvs_DayOfWeekHeaderClicked method follows:
		/// 
		/// // Method added to the UltraMonthViewSingle-based sample application, called when
		/// // a user clicks within any of the day-of-the-week headers.
		/// //
		/// private void umvs_DayOfWeekHeaderClicked( object sender, Infragistics.Win.UltraWinSchedule.DayOfWeekHeaderClickedEventArgs e )
		/// {
		///     // Is the day-of-the-week Sunday--a red-shaded cell which is editable by some users?
		///     if (e.DayOfWeek == umvs.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Sunday])
		///     {
		///         MessageBox.Show("Warning: Red (Sunday) cells should not be used for data entry.",
		///             "Sample Application",
		///             MessageBoxButtons.OK,
		///             MessageBoxIcon.Information);
		///     }
		///     // Is the day-of-the-week not Sunday, and is Sunday enabled?
		///     else if (e.DayOfWeek != null &amp;&amp; e.DayOfWeek.Enabled)
		///     {
		///         // The user clicked a non-red cell in the calendar, since Sunday is a member of
		///         // the Enabled subcollection for the UltraCalendarInfo.
		///         MessageBox.Show("Messages: " + e.DayOfWeek.ToString() +
		///             " (Column " + e.DayOfWeek.DayDisplayPosition.ToString() + " of " +
		///             umvs.CalendarInfo.DaysOfWeek.GetItemCount(true).ToString() +
		///             ") header was clicked",
		///             "Sample Application",
		///             MessageBoxButtons.OK,
		///             MessageBoxIcon.Information);
		///     }
		/// 
		///     // Take no action if a day-of-the-week header outside of the Enabled set was clicked.
		/// 
		///     // The arguments supplied by ClickedEventArgs does not provide enough information, although
		///     // it is relatively trivial to derive the row and column position of the date within the calendar.
		///     // However it is useful to note that a click counts for many elements, and according to the
		///     // Infragistics UIElement hierarchy this cell in the calendar (DayOfWeekHeaderUIElement) is
		///     // contained within a DayOfWeekHeaderAreaUIElement, which is one of five containers
		///     // in the hierarchy that is being clicked on.
		/// }
		/// </code>
		/// </example>
		protected override void OnClick()
        {
            UltraMonthViewSingle view = (UltraMonthViewSingle)this.Control;
            DayOfWeekHeaderClickedEventArgs dowhcea = new DayOfWeekHeaderClickedEventArgs(view, this.DayOfWeek);
            view.OnDayOfWeekHeaderClicked(dowhcea);
        }
		#endregion OnClick

		//////////////////////////
		#region UIElement interface implementation

		#region BorderSides

        /// <summary>
        /// Gets which sides of the element to apply the border to.
        /// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// With no border style, no sides are reported, so GetBorderSides is skipped.
				if (this.BorderStyle == UIElementBorderStyle.None)
					return 0;

				return this.GetBorderSides();
			}
		}

		#endregion BorderSides

		#region BorderStyle

        /// <summary>
        /// Gets the border style of the element.
        /// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
                UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
                return monthView.BorderStyleDayOfWeekHeaderResolved;
			}
		}

		#endregion BorderStyle

		//////////////////////////
		#region DrawBorders

		/// <summary>
        /// Draws the element's borders using the appearance supplied
        /// </summary>
        /// <param name="drawParams"><see cref="UIElementDrawParams"/> structure containing drawing information.</param>
		/// <remarks>
		/// Please see the <see cref="UIElement.DrawBorders"/> method for more information.
		/// </remarks>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			// if not first element then only draw to the right edge
			//
			UltraMonthViewSingle monthView = this.Control as UltraMonthViewSingle;

            // Determine which draw filter we're dealing with based on the ViewStyle property.
			//
			if ( this.visiblePosition > 0 && 
				 monthView.ViewStyleResolved == ViewStyle.Office2007 )
			{
				// In Office2007, raised headers after the first draw only a left separator line,
				// starting one pixel below the top.
				if ( this.BorderStyle == UIElementBorderStyle.Raised )
				{
					Color borderColor		= drawParams.AppearanceData.BorderColor;
					Pen pen					= drawParams.GetPen(DrawCache.PenType.BorderPen, borderColor);
					Rectangle rectInside	= this.Rect;
					drawParams.AdjustForDrawing( ref rectInside );
					Point topLeft			= new Point( rectInside.Left, rectInside.Top + 1);
					Point bottomLeft		= new Point(rectInside.Left, rectInside.Bottom);

					drawParams.Graphics.DrawLine( pen, topLeft, bottomLeft );
				
					return; // don't draw the rest
				}
			}

			// draw the remaining borders
			base.DrawBorders(ref drawParams);
		}

		#endregion DrawBorders

		#region InitAppearance (UIElement)

		/// <summary>
        /// Called to initilalize appearance data from the element.
        /// </summary>
        /// <param name="appearance">Appearance to initalize</param>
        /// <param name="requestedProps">Flags specifying the properties being requested</param>
		/// <remarks>
		/// <para>Also see the InitAppearance method in CurrentDayNumberSelectionAreaUIElement.</para>
		/// </remarks>
		protected override void InitAppearance( ref AppearanceData appearance,
			ref AppearancePropFlags requestedProps )
		{
			// resolve day of week header appearance
			//
			UltraMonthViewSingle monthView = (UltraMonthViewSingle)this.Control;
			// dayOfWeek is passed by ref, so the resolver can replace the field itself.
			monthView.ResolveDayOfWeekHeaderAppearance(ref this.dayOfWeek, ref appearance, ref requestedProps, this.Owner );
		}

        #endregion InitAppearance (UIElement)
 
        //////////////////////////
        #region ClipChildren

        /// <summary>
        /// Determines whether drawing is clipped to the clipping rect of this element
        /// </summary>
        protected override bool ClipChildren { get { return true; } }

        #endregion ClipChildren

        //////////////////////////
        #region PositionChildElements

        /// <summary>
        /// Implements positioning of child elements
        /// </summary>
		protected override void PositionChildElements()
		{
            if (null != this.childElementsCollection)
            {
                this.childElementsCollection.Clear();
            }

			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)this.Control;
			AppearanceData appData		= new AppearanceData();

			// JM 11-05-01 ResolveDayOfWeekHeaderAppearance requires that the requestedProps variable
			//				be initialized before it is called.
			AppearancePropFlags requestedProps	= 0;

			// Every render and cursor property is requested, because the image flags must be
			// resolved before layout.
			requestedProps			= AppearancePropFlags.AllRenderAndCursor;

			// get appearance
			//
			monthView.ResolveDayOfWeekHeaderAppearance(ref this.dayOfWeek, ref appData, ref requestedProps, this.Owner);

			// hook up image element if available
			//
			if ( appData.HasPropertyBeenSet( AppearancePropFlags.Image ) )
			{
				ImageUIElement imageUIElement = null;
				Image headerImage = (Image)appData.Image;
				if (null != headerImage)
				{
					imageUIElement			= new ImageUIElement( this, headerImage );
			
					// Position image based upon AppearanceData.ImageHAlign and ImageVAlign
					//
					this.ChildElements.Add( imageUIElement );
					monthView.AlignImageUIElement( imageUIElement, monthView.ConvertHAlignVAlignToContentAlignment(appData.ImageHAlign, appData.ImageVAlign) );
				}
			}

            // Create and position TextUIElement
            // 
            TextUIElement textElement       = new TextUIElement(this, this.GetDisplayString());
            this.ChildElements.Add( textElement );

            Rectangle textElementRect       = this.RectInsideBorders;

            // AS 5/23/08 BR33004
            // The align method no longer considers the weekheader offset so deduct the 
            // header width from the width.
            //
			if ( monthView.WeekHeadersVisibleResolved && this.visiblePosition == 0)
			{
				// The first header also spans the pre-week area, so the text is shifted past it
				// and stays over its own day column.
				int weekAreaWidth		= monthView.GetPreWeekAreaWidth();
				textElementRect.X		+= weekAreaWidth;
				textElementRect.Width	-= weekAreaWidth;
			}

            textElement.Rect           = textElementRect;
		}

		#endregion PositionChildElements

		#region GetDisplayString

		private string GetDisplayString()
		{
			// local var for convenience
			//
			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
			DayDisplayStyleEnum dayOfWeekHeaderDisplayStyle = monthView.DayOfWeekHeaderDisplayStyle;
			return this.GetDisplayString(dayOfWeekHeaderDisplayStyle, true);
		}

		private string GetDisplayString(DayDisplayStyleEnum dayOfWeekHeaderDisplayStyle, bool useShortDescriptionsForCompressedDays)
		{
			//
			// JM 06-03-02 Compress-Saturdays-and-Sundays mode.
			//
			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
			// In compressed mode the Saturday header shows both weekend days, whatever the display
			// style.
			if ( (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed) &&
				 (this.dayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday) )
			{
				return GetCompressedDisplayString(useShortDescriptionsForCompressedDays);
			}
			//
			//////////////////////////////////////////////////////
			else if ( dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Auto)
			{
				//JM 9-30-02 Added BackColorDisabled so that if you resolve DayOfWeekHeaderAppearance
				//			 to decide whether to use the ShortDescription you also get the correct
				//			 font if it has been overriden in the the AppearanceStyleFramework.
				AppearanceData day				= new AppearanceData();
				// BackColorDisabled is requested together with FontData so an overriding font from
				// the styling framework is picked up for measuring.
				AppearancePropFlags requestedProps = AppearancePropFlags.BackColorDisabled |
													 AppearancePropFlags.FontData;

				monthView.ResolveDayOfWeekHeaderAppearance(ref this.dayOfWeek, ref day, ref requestedProps, this.Owner);

				// JM 7/22/02 Use the resolved font to measure.
				Font testFont					= Control.Font;
				Font fontToReturn				= null;
				if (day.HasFontData)
				{
					fontToReturn				= day.CreateFont(testFont);
					if (null != fontToReturn)
						testFont				= fontToReturn;
				}

                // get the width of the day area
                int preWeekAreaWidth    = monthView.GetPreWeekAreaWidth();
                int availableWidth      = this.Parent.RectInsideBorders.Width - preWeekAreaWidth;
                // An even share of the width without the pre-week area; it is compared against the
                // widest name among all visible days, so every header picks the same form.
                int textWidth           = availableWidth / monthView.GetNumberOfVisibleHeaders();

                // The test is strict: a name exactly as wide as the column falls to the shorter
                // form.
                if ( this.GetWidthOfWidestDayOfWeek(testFont, false) < textWidth )
				{
					if (null != fontToReturn)
					{
						// JJD 6/11/03
						// Call dispose on the local font variable
						fontToReturn.Dispose();
						fontToReturn = null;
					}

					return this.dayOfWeek.LongDescriptionResolved;
				}
				else
				{
					// Falls back to short names, then to the first letter of the long name; a font
					// created above is not disposed on these paths.
					if ( this.GetWidthOfWidestDayOfWeek(testFont, true) < textWidth )
						return this.dayOfWeek.ShortDescriptionResolved;
					else
						return this.dayOfWeek.LongDescriptionResolved.Substring(0,1);
				}
			}
			else if ( dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Full)
			{
				return this.dayOfWeek.LongDescriptionResolved;
			}
			else if ( dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Medium)
			{
				return this.dayOfWeek.ShortDescriptionResolved;
			}
			else if ( dayOfWeekHeaderDisplayStyle == DayDisplayStyleEnum.Short)
			{
				// JM 7-10-02  This looks wrong but it's not!  We want to re-imburse the Short DayOfWeekHeaderDisplayStyle
				//             to be the mirror-opposite of the ArrayOfDaysDisplayMode.ShortDescription.
				return this.dayOfWeek.ShortDescriptionResolved.Substring(0,1);
			}

			return "";
		}

        private string GetCompressedDisplayString()
		{
			return GetCompressedDisplayString(true);
		}

		private string GetCompressedDisplayString(bool useShortDescriptionsForCompressedDays)
		{
			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
			if ( (monthView.InternalGetWeekendDisplayStyle() == WeekendDisplayStyleEnum.Compressed) &&
				 (this.dayOfWeek.DayOfTheWeek == DayOfWeekEnum.Saturday) )
			{
				//JM 06-04-02 Changed to always use ShortDescription regardless of DayOfWeekHeaderDisplayStyle setting
				//		  We are misusing this property here and not displaying actual Days of the Week after all.
				string str					=  useShortDescriptionsForCompressedDays ? monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Saturday].ShortDescriptionResolved :
					monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Saturday].LongDescriptionResolved;
				
				// Yields the two names joined by a slash, short or long as chosen.
				str += "/";
				str += useShortDescriptionsForCompressedDays ? monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Sunday].ShortDescriptionResolved :
					monthView.CalendarInfo.DaysOfWeek[DayOfWeekEnum.Sunday].LongDescriptionResolved;

				return str;
			}

			return "";
		}
		
		private int GetWidthOfWidestDayOfWeek(Font font, bool shortDesc)
		{
			UltraMonthViewSingle monthView	= (UltraMonthViewSingle)Control;
			Graphics graphics				= monthView.GetCachedGraphics();
			int maxWidth					= 0;

			// All seven days are measured, skipping null and hidden ones; the result is 0 when
			// none is visible.
			for(int i = 0; i < 7; i++)
			{
				DayOfWeek dayOfWeek			= 
					monthView.CalendarInfo.DaysOfWeek[(DayOfWeekEnum)i];
				
				if (null != dayOfWeek && monthView.IsDayOfWeekVisible(dayOfWeek))
				{
					string text;
					if (shortDesc)
						text				= dayOfWeek.ShortDescriptionResolved;
					else
						text				= dayOfWeek.LongDescriptionResolved;

					if (monthView.MeasureString(text, dayOfWeek).Width > maxWidth)
						maxWidth			= monthView.MeasureString(text, dayOfWeek).Width;
				}
			}

			// The cached graphics is taken and released here as a pair; it is never used in
			// between, since MeasureString is called on the control.
			monthView.ReleaseCachedGraphics(graphics);

			return maxWidth;
		}
        #endregion GetDisplayString

        //////////////////////////
        #region GetBorderSides

        private Border3DSide GetBorderSides()
        {
			// local variables
			//
			UltraMonthViewSingle monthView			= (UltraMonthViewSingle)Control;
			DayOfWeekHeaderAreaUIElement pElement	= (DayOfWeekHeaderAreaUIElement)Parent;

            Border3DSide borderSides				= Border3DSide.All;

			if ( !pElement.CanMergeAdjacentBorders() )
				return borderSides;

            if (monthView.ViewStyleResolved == ViewStyle.Office2007)
            {
				// In Office2007 the first header has no border and the others only a left edge,
				// matching DrawBorders.
				borderSides							= visiblePosition == 0 ? default(Border3DSide) : Border3DSide.Left;
            }
            else
            {
				// Where the control draws its own border, the first header leaves out the left and
				// top edges to avoid doubled lines; right edges are always left out so neighbors
				// share one line.
				if (visiblePosition == 0 && 
					monthView.BorderStyle != UIElementBorderStyle.None)
					borderSides						&= ~Border3DSide.Left;

				borderSides							&= ~Border3DSide.Right;

				if ( monthView.BorderStyle != UIElementBorderStyle.None )
					borderSides						&= ~Border3DSide.Top;
            }
            
            return borderSides;
        }

		#endregion GetBorderSides

		//////////////////////////
		#region UIRole

		/// <summary>
		/// Gets the <see cref="AppStyling.UIRole"/> that will be used in the calculation of the element's appearance.
		/// </summary>
		public override AppStyling.UIRole UIRole
		{
			get
			{
				UltraScheduleControlBase scheduleControl			= this.Control as UltraScheduleControlBase;
				UltraScheduleControlRoleBase scheduleControlRole	= (scheduleControl != null) ? scheduleControl.ScheduleControlRole : null;

				ScheduleControlBaseApplicationStylingRole uiElementRole = ScheduleControlBaseApplicationStylingRole.ScheduleDayOfWeekHeader;

				// As with the day number, a non-schedule control leaves the role null here.
				return scheduleControlRole.GetRole( uiElementRole );
			}
		}

		#endregion UIRole

        //////////////////////////
        #region Owner

        /// <summary>
        /// Returns the owner
        /// </summary>
        internal Owner Owner
        {
            get
            {
                OwnerUIElement ownerElement = this.GetAncestor(typeof(OwnerUIElement)) as OwnerUIElement;
                return (ownerElement != null) ? ownerElement.Owner : null;
            }
        }

        #endregion Owner

        #endregion UIElement interface implementation

    }
}
