using System;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// ////////////////////////////////////////////////////////////
	// CurrentDayNumberSelectionAreaUIElement
	//////////////////////////
    ///
    /// <summary>
    /// A UIElement-derived class that is used by <see cref="DayNumberUIElement"/>. 
    /// The member of this class is displayed when the day number for the current day
    /// is selected.
    /// </summary>
    /// <remarks>
    /// <para class="body">When the <see cref="DayNumberUIElement"/> draws
    /// the day number for the current day, and the current day is selected,
    /// whether because it is the {Today} date, or 
    /// {<see cref="UltraMonthViewSingle.SelectedDate"/>}, then the day header
    /// elements will be drawn using selected appearance.
    /// </para>
    /// </remarks>
    /// <seealso cref="DayNumberUIElement"/>
    /// <seealso cref="DayUIElement"/>
    /// <seealso cref="DayOfWeekHeaderUIElement"/>
    /// <seealso cref="DayOfWeekHeaderAreaUIElement"/>
    /// <seealso cref="WeekHeaderAreaUIElement"/>
    /// <seealso cref="WeekHeaderUIElement"/>
    /// <seealso cref="WeekPreAreaUIElement"/>
    /// <seealso cref="MonthViewSingleUIElement"/>
    public class CurrentDayNumberSelectionAreaUIElement : UIElement
	{
		//////////////////////////
		#region CurrentDayNumberSelectionAreaUIElement

		// text for drawing this day number
		//
		private string			text				= string.Empty;
		
		#endregion CurrentDayNumberSelectionAreaUIElement

		//////////////////////////
		#region Constructor

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">Parent element</param>
        /// <param name="text">Text to draw</param>
		public CurrentDayNumberSelectionAreaUIElement(UIElement parent, string text) : base(parent)
		{
			// Initialize is shared with reuse from ExtractExistingElement, so a fresh and a
			// recycled element are set up the same way.
			this.Initialize( text );
		}

		#endregion Constructor

		//////////////////////////
		#region Initialize

    /// <summary>
    /// Initializes this element
    /// </summary>
		internal void Initialize( string text )
		{
			// initialize
			// 
			this.text				= text;
		}

		#endregion Initialize

		//////////////////////////
		#region PositionChildElements

        /// <summary>
        /// Implements positioning of child elements
        /// </summary>
		protected override void PositionChildElements()
		{
			// Obtain old elements collection to use
			// so we can reuse old elements
			//
			UIElementsCollection oldElements = this.ChildElements;
			// Clearing the field lets PositionChildElements reuse the previous TextUIElement
			// instead of allocating a new one.
			childElementsCollection = null;

			// fill elements collection by adding proper
			// UIElements in proper order
			//
			TextUIElement textElement;

			// try to extract an existing element rather than allocating a new one
			//
			textElement						= UIElement.ExtractExistingElement(oldElements, typeof(TextUIElement), true) as TextUIElement;
				
			if (textElement == null)
				textElement					= new TextUIElement(this, this.text);
			else
				textElement.Text			= this.text;

            // The text fills the whole inner rect; the parent DayNumberUIElement already sized
            // this element to the measured text width.
            textElement.Rect                = this.RectInsideBorders;
			// Add text UIElement in proper z-order
			//
			this.ChildElements.Add( textElement );
		}

		#endregion PositionChildElements

		//////////////////////////
		#region InitAppearance (UIElement)

		/// <summary>
        /// Called to initilalize appearance data from the element.
        /// </summary>
        /// <param name="appearance">Appearance to initalize</param>
        /// <param name="requestedProps">Flags specifying the properties being requested</param>
		/// <remarks>
		/// <para>Also see the InitAppearance method in DayOfWeekHeaderUIElement.</para>
		/// </remarks>
		protected override void InitAppearance( ref AppearanceData appearance,
			ref AppearancePropFlags requestedProps )
		{
			// Since we are representing the day number for today, we need to set
			// our color as if we represented the individual day header for today,
			// this is because this day number appears in the day header, and not
			// within a boundary to itself
			//
			UltraMonthViewSingle mv			= (UltraMonthViewSingle)Control;
			// Resolved for DateTime.Today instead of the parent's date, since this element exists
			// only when the parent shows today.
			mv.ResolveSelectedDayHeaderAppearance(System.DateTime.Today, ref appearance, ref requestedProps);
		}

		#endregion InitAppearance (UIElement)
	}
}
