namespace Infragistics.WebUI.WebDialog 
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// CategoryAttribute subclass for localization support.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	sealed class LocalizedCategoryAttribute : CategoryAttribute 
	{
		/// <summary>
		/// Constructor which takes the resouce id as the first parameter
		/// </summary>
		/// <param name="category"></param>
		public LocalizedCategoryAttribute(string category) : base(category)
		{
		}
		
		/// <summary>
		/// Overridden to provide localized category values
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected override string GetLocalizedString(string value) 
		{
			// The category text is treated as a resource key; an unknown key is shown unchanged.
			return SR.GetString(value);
		}
	}
}
