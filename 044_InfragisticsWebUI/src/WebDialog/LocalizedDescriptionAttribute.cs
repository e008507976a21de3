namespace Infragistics.WebUI.WebDialog 
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// DescriptionAttribute subclass for localization support.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true )]
	sealed class LocalizedDescriptionAttribute : DescriptionAttribute 
	{
		/// <summary>
		/// Ensures the lookup runs once; without a lock, two threads can each load it, with the
		/// same result.
		/// </summary>
		private bool loaded;
		
		/// <summary>
		/// Constructor which takes the resouce id as the first parameter
		/// </summary>
		/// <param name="description"></param>
		public LocalizedDescriptionAttribute(string description) : base(description)
		{
		}
		
		/// <summary>
		/// Will lazy load the description.
		/// </summary>
		public override string Description 
		{
			get 
			{
				if (!loaded) 
				{
					loaded = true;
					// Replaces the stored key with the localized text, so later reads return that
					// text.
					this.DescriptionValue = SR.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}
