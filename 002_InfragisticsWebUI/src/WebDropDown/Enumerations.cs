namespace Infragistics.WebUI.WebDropDown
{

	/// <summary>
	/// Indicates the type of Effect you want to use when the dropdown is displayed or hidden.
	/// </summary>
	public enum ExpandEffectType
	{
		/// <summary>
		/// NotSet indicates that no effect has been chosen.
		/// </summary>
		NotSet = 0,

		/// <summary>
		/// Fade indicates that you want to use the default Fade effect.
		/// The default Fade effect is an Alpha Opacity filter that makes the downLevelDiv content "disappear" over time.
		/// </summary>
		Fade = 1,

		/// <summary>
		/// Iris indicates that you want to use the default Smooth In Out Light Box effect.
		/// The default Smooth In Out Light Box effect is a DXImageTransform.Microsoft.Iri that makes the downLevelDiv fade in or out from a central point.
		/// </summary>
		Iris = 2,
		/// <summary>
		/// Slide indicates that you want to use the default Slide effect.
		/// The default Slide effect is a DXImageTransform.Microsoft.WipeDown that makes the content of the downLevelDiv slide down and up on its vertical axis.
		/// </summary>
		Slide = 3,
		/// <summary>
		/// RandomDissolve indicates that you want to use the default RandomDissolve effect.
		/// The default RandomDissolve effect is a DXImageTransform.Microsoft.RandomDissolve filter that makes the downLevelDiv content "disappear" randomly over time.
		/// </summary>
		RandomDissolve = 4,
		/// <summary>
		/// GradientWipe indicates that you want to use the default GradientWipe effect.
		/// The default GradientWipe effect is a DXImageTransform.Microsoft.GradientWipe filter that makes the downLevelDiv content "disappear" top-down over time.
		/// </summary>
		GradientWipe = 5,
		/// <summary>
		/// Pixelate indicates that you want to use the default Pixelate effect.
		/// </summary>
		Pixelate = 6
	}    

	/// <summary>
	/// Style slots used by the drop-down: the base look and the hover state laid over it.
	/// </summary>
	internal enum StyleType
	{
		/// <summary>
		/// Base style
		/// </summary>
		Default,
		/// <summary>
		/// Applied when the Hover state is set
		/// </summary>
		Hover
	}


	/// <summary>
	/// Horizontal placement of the drop-down relative to its owner; values are fixed at 0, 1 and 2.
	/// </summary>
	public enum DropDownAlignment 
	{
		Left=0,
		Center=1,
		Right=2
	}

	/// <summary>
	/// Explicit values 0 and 1 keep persisted numbers stable if members are reordered.
	/// </summary>
	public enum PanelLayout
	{
		Auto=0,
		Fixed=1,
	}


}
