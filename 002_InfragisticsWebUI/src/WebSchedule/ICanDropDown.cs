namespace Infragistics.WebUI.WebSchedule
{
    
	/// <summary>
	/// Defines the common interface for the DropDown plugin implementation
	/// </summary>
	public interface ICanDropDown
	{
		/// <summary>
		/// Indicates whether the DropDown is visible or not:
		/// True  = the DropDown will be visible on the rendering.
		/// False = the DropDown will start as hidden on the initial rendering of the page.
		/// </summary>
		bool DropDownVisible { get; set; }
	}
}
