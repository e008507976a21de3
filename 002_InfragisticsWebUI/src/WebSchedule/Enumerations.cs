namespace Infragistics.WebUI.WebSchedule
{
	using System;

	/// <summary>
	/// Indicates the browsers targeting status of this control.
	/// </summary>
	public enum BrowserTarget
	{
		/// <summary>
		/// Indicates that on this up-level browsers the component will have the robust up-level experience.
		/// </summary>
		UpLevel,

		/// <summary>
		/// Indicates that on this down-level browsers the component will have a restricted experience.
		/// </summary>
		DownLevel,

		/// <summary>
		/// Components will be rendered using the DHTML model when the Up-Level experience is provided, 
		/// either the component is not targeting Up-Level devices or that client device doesn't meet the 
		/// requirements to provide the Up-Level experience.
		/// </summary>
		Auto
	}
    /// <summary>
    /// Determines how the Previous and Next arrows in the Calendar will be rendered.
    /// </summary>
    public enum CalendarPresetNextPrevFormat
    {
        /// <summary>
        /// Initializes the feature to NoChange.
        /// </summary>
        NoChange = -1,

        /// <summary>
        /// The Previous and Next arrows are rendered as custom text.
        /// The present sample in the Designer shows custom text by default. <p></p>
        /// Custom text property values: <p></p>
        /// <b>PreviousMonthText: NxtMnth</b> <p></p>
        /// <b>NextMonthText: LstMnth</b>
        /// </summary>
        CustomText = 0,

        /// <summary>
        /// The Previous and Next arrows are rendered as the first three letters of the respective month.
        /// Present sample in the Designer show custom text by default.
        /// </summary>
        ShortMonth = 1,

        /// <summary>
        /// The Previous and Next arrows are rendered as the full month.
        /// Present sample in the Designer show custom text by default.
        /// </summary>
        FullMonth = 2,

        /// <summary>
        /// The Previous and Next arrows are rendered as a smaller triangle.
        /// Present sample in the Designer show custom text by default.
        /// </summary>		
        SmallTriangle = 3,

        /// <summary>
        /// The Previous and Next arrows are rendered as a larger triangle.
        /// Present sample in the Designer show custom text by default.
        /// </summary>	
        Triangle = 4

    }
    /// <summary>
    ///   Used on Calendar style preset uses, in the WebDateChooser control
    /// </summary>
    public enum CalendarStylePreset
    {
        /// <summary>Does not change current settings</summary>
        NoChange = 0,
        /// <summary>Reverts the WebDateChooser to its original Default settings</summary>
        Default = 1,
        /// <summary>Sets preset coloring scheme to Simple</summary>
        Simple = 2,
        /// <summary>Sets preset coloring scheme to Professional1</summary>
        Professional1 = 3,
        /// <summary>Sets preset coloring scheme to Professional2</summary>
        Professional2 = 4,
        /// <summary>Sets preset coloring scheme to Classic</summary>
        Classic = 5,
        /// <summary>Sets preset coloring scheme to Colorful1</summary>
        Colorful1 = 6,
        /// <summary>Sets preset coloring scheme to Colorful2</summary>
        Colorful2 = 7,
        /// <summary>Sets preset coloring scheme to Blue1</summary>
        Blue1 = 8,
        /// <summary>Sets preset coloring scheme to Blue2</summary>
        Blue2 = 9,
        /// <summary>Sets preset coloring scheme to Blue3</summary>
        Blue3 = 10,
        /// <summary>Sets preset coloring scheme to Rose</summary>
        Rose = 11,
        /// <summary>Sets preset coloring scheme to Silver</summary>
        Silver = 12,
        /// <summary>Sets preset coloring scheme to Metal</summary>
        Metal = 13,
        /// <summary>Sets preset coloring scheme to LightGray1</summary>
        LightGray1 = 14,
        /// <summary>Sets preset coloring scheme to LightGray2</summary>
        LightGray2 = 15,
        /// <summary>Sets preset coloring scheme to LightGray3</summary>
        LightGray3 = 16,
        /// <summary>Sets preset coloring scheme to LightGrayWithBorders</summary>
        LightGrayWithBorders = 17,
        /// <summary>Sets preset coloring scheme to BlueWithBorders</summary>
        BlueWithBorders = 18,
        /// <summary>Sets preset coloring scheme to Black</summary>
        Black = 19,
    }
	/// <summary>
	/// Enumerated value of the DateFormat's choice displayed in the text area of the component.
	/// </summary>
	public enum DateFormat
	{
		/// <summary>
		/// Short option
		/// </summary>
		Short,
		/// <summary>
		/// Long option
		/// </summary>
		Long
	}
	/// <summary>
	/// Which cell borders the calendar grid draws; Both combines Vertical and Horizontal.
	/// </summary>
	public enum GridLinesType
	{
		None,
		Vertical,
		Horizontal,
		Both
	}
	/// <summary>
	/// Minimal contract that lets the date chooser read and set a date on any calendar
	/// implementation.
	/// </summary>
	public interface ICalendar
	{
		/// <summary>
		/// Plain DateTime, so an empty date must be expressed through a sentinel value and cannot
		/// be null.
		/// </summary>
		DateTime SelectedDate { get; set; }
	}

	/// <summary>
	/// Specifies what the WebDateChooser.Value property is initialized to when the 
	/// WebDateChooser.Value property has not been set to a valid DateTime.
	/// </summary>
	public enum NullValueRepresentation
	{
		/// <summary>
		/// Indicates not set.
		/// </summary>
		NotSet,
		/// <summary>
		/// Indicates that the WebDateChooser.Value will be set to null or nothing
		/// when a valid DateTime has not been set.
		/// </summary>
		DBNull,
		/// <summary>
		/// Indicates that the WebDateChooser.Value will be set to the builtin NULL value
		/// -- C#'s (DateTime?)null or VB's Nothing value type when an invalid value is entered.
		/// </summary>
		Null,
		/// <summary>
		/// Indicates that the WebDateChooser.Value will be set to DateTime.MinValue or
		/// 1/1/0001 12:00 AM when an invalid DateTime value is entered.
		/// </summary>
		DateTime_MinValue
	}
	/// <summary>
	/// Three-state setting: None leaves the choice unset, while On and Off override it explicitly.
	/// </summary>
	internal enum PostChange
	{
		None,
		On,
		Off
	}

	/// <summary>
	/// Represents the method that handles the ValueChanged event.
	/// </summary>
	public delegate void ValueChangedHandler(object sender, ValueChangedEventArgs e);
	
	/// <summary>
	/// Which day cells the calendar shows; values 0 to 2 are explicit so stored settings keep their
	/// meaning.
	/// </summary>
	public enum VisibleDays
	{
		AllDays=0,
		WeekDays=1,
		None=2
	}

	/// <summary>
	/// Represents the method that handles the VisibleMonthChanged event.
	/// </summary>
	public delegate void VisibleMonthChangedHandler(object sender, VisibleMonthChangedEventArgs e);
}
