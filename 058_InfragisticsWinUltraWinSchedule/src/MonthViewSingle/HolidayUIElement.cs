using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule.MonthViewSingle
{
	/// <summary>
	/// UIElement that represents the Holiday UI.
	/// </summary>
	public class HolidayUIElement : ActivityUIElement
	{
		/// <summary>
        /// Creates a new instance of the <see cref="HolidayUIElement"/> class.
        /// </summary>
        /// <param name="parent">The parent element</param>
		/// <param name="holiday">The holiday associated with the element</param>
		public HolidayUIElement(UIElement parent, Holiday holiday) 
            : base(parent)
		{
			// The holiday is stored as PrimaryContext, which the Holiday and SelectableItem
			// properties read back.
			this.Initialize(holiday);
		}

		/// <summary>
        /// Initializes the element.
        /// </summary>
		/// <param name="holiday">The holiday associated with the element</param>
		public void Initialize( Holiday holiday )
		{
			this.PrimaryContext = holiday;
		}

        /// <summary>
        /// Returns the associated <see cref="Holiday"/>.
        /// </summary>
		public Holiday Holiday
		{
			// Null when the context is not a Holiday.
			get { return this.PrimaryContext as Holiday; }
		}

		/// <summary>
		/// Returns the item represented by this UI instance.
		/// </summary>
		public override ISelectableItem SelectableItem
		{
			get { return this.Holiday; }
		}

		#region ClipChildren

		/// <summary>
		/// Overriden to indicate that the children should be clipped.
		/// </summary>
		protected override bool ClipChildren
		{
			// Children are clipped to this element, so long holiday text does not spill into
			// nearby cells.
			get { return true; }
		}
		#endregion //ClipChildren

		#region InitAppearance
		/// <summary>
		/// Initializes an appearance
		/// </summary>
		/// <param name="appearance">The appearance to initialize</param>
		/// <param name="requestedProps">The properties to resolve</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraMonthViewSingleBase schedule = this.ScheduleControl;

			// This goes through the same holiday resolver that SingleDayHolidayUIElement uses, so
			// both paths give the same appearance.
			schedule.ResolveHolidayAppearance( this.Holiday, ref appearance, ref requestedProps );
		}
		#endregion //InitAppearance

		#region Selected

        /// <summary>
        /// Returns a value indicating whether the element is selected.
        /// </summary>
		protected internal override bool Selected
		{
			// The selected look follows the holiday object's own Selected flag.
			get { return this.Holiday.Selected; }
		}
		#endregion //Selected
    }
}
