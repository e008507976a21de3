using System;
using System.Resources;
using System.Security;
using System.Globalization;
using System.ComponentModel;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	#region SR

	internal sealed class SR
	{
		static SR	loader;

		ResourceManager resources;
		
		SR() 
		{
			// The resource base name resolves inside this class's own assembly.
			string resourceFileName = "Infragistics.WebUI.WebSchedule.WebTab.Strings";

			this.resources = new ResourceManager(resourceFileName, this.GetType().Assembly);
		}

		static SR GetLoader()
		{			
			// Double-checked locking, so only one loader is ever created while later calls skip
			// the lock.
			if (SR.loader == null)
			{
				lock (typeof(SR))
				{
					if (SR.loader == null)
						SR.loader = new SR();
				}
			}

			return SR.loader;
		}

		public static string GetString(string name)
		{
			// A null culture lets ResourceManager use the current UI culture.
			return SR.GetString((CultureInfo)null, name);
		}
		public static string GetString(string name, params object[] args)
		{
			return SR.GetString((CultureInfo)null, name, args);
		}
		

		public static string GetString(CultureInfo culture, string name)
		{
			return SR.GetString(culture, name, (object[])null);
		}
		public static string GetString(CultureInfo culture, string name, params object[] args)
		{			
			SR sys = SR.GetLoader();
			if (sys == null)
				return null;
			// ResourceManager returns null for a name it does not have.
			string result = sys.resources.GetString(name, culture);

			// Formatting runs only when arguments are given, so text with literal braces is
			// returned unchanged otherwise.
			if (args != null && args.Length > 0)
			{
				result = String.Format(culture, result, args);
			}
			return result;
		}
	}
	#endregion
	#region LocalizedCategoryAttribute
	/// <summary>
	/// LocalizedCategoryAttribute allows Category Attributes to applied to Properties and Events
	/// for Localization.  
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Constructor. The category is the resource name of the entry
		/// that contains the localized category name.
		/// </summary>
		/// <param name="category">Resource name of the category name.</param>
		public LocalizedCategoryAttribute(string category)
			: base(category)
		{
		}
		protected override string GetLocalizedString(string value)
		{
			// The category passed in is a resource name and is looked up as localized text.
			return SR.GetString(value);
		}
	}
	#endregion

	#region LocalizedDescriptionAttribute
	/// <summary>
	/// LocalizedDescriptionAttribute loads its description text from the resources
	/// the first time it is requested.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		bool				loaded	= false;
		
		/// <summary>
		/// Constructor. The description is the resource name of the entry
		/// that contains the localized description.
		/// </summary>
		/// <param name="description">Resource name of the description.</param>
		public LocalizedDescriptionAttribute(string description)
			: base(description)
		{
		}

		public override string Description 
		{
			get 
			{
				// The lookup runs once. After DescriptionValue is replaced, base.Description
				// returns the localized text on every later call.
				if ( !loaded ) 
				{
					loaded = true;
					DescriptionValue = SR.GetString(base.Description);
				}

				return base.Description;
			}
		}
	}

	#endregion
}
