namespace Infragistics.WebUI.WebDialog 
{
	using System;
	using System.Globalization;
	using System.Resources;

	/// <summary>
	/// Loads localized strings from the assembly's string resources.
	/// </summary>
	sealed class SR
	{
		/// <summary>
		/// The single shared loader instance.
		/// </summary>
		static SR loader = null;
		
		/// <summary>
		/// The resource manager for the string resources.
		/// </summary>
		ResourceManager	resources;
		
		SR()
		{
			// The base name must match the embedded resource name in this assembly, which belongs
			// to the WebSchedule namespace rather than WebDialog.
			string resourceFileName = "Infragistics.WebUI.WebSchedule" +  ".Strings";
			resources = new ResourceManager(resourceFileName, 
				GetType().Assembly);
		}
		
		/// <summary>
		/// Returns the shared loader, creating it on first use.
		/// </summary>
		/// <returns></returns>
		static SR GetLoader()
		{
			// Double-checked lock: the first test avoids locking once the loader exists, and the
			// second stops two threads from each creating one.
			if (loader == null) 
			{
				// Locks on the type object, so any other code that locks typeof(SR) shares this
				// lock.
				lock (typeof(SR))
				{
					if (loader == null)
					{
						loader = new SR();
					}
				}
			}
			return loader;
		}
		
		/// <summary>
		/// Returns the localized string for the given name.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetString(string name)
		{
			return GetString(null, name);
		}
		
		/// <summary>
		/// Returns the localized string for the given name, formatted with the given arguments.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static string GetString(string name, params object[] args)
		{
			return GetString(null, name, args);
		}
		
		/// <summary>
		/// Returns the string for the given name localized for the given culture.
		/// </summary>
		/// <param name="culture"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string GetString(CultureInfo culture, string name)
		{
			return GetString(culture, name, null);
		}
		
		/// <summary>
		/// Returns the string for the given name localized for the given culture and formatted
		/// with the given arguments. Falls back to the name when no resource is found.
		/// </summary>
		/// <param name="culture"></param>
		/// <param name="name"></param>
		/// <param name="args"></param>
		/// <returns></returns>
		public static string GetString(CultureInfo culture, string name, params object[] args)
		{
			SR sys = GetLoader();
			// GetLoader never returns null, so this branch does not run.
			if (sys == null)
				return null;
			string res = sys.resources.GetString(name, culture);
			// Formatting happens before the null fallback, so a missing resource with arguments
			// passes null to String.Format, which throws instead of returning the name.
			if (args != null && args.Length > 0) 
			{
				res = String.Format(res, args);
			}
			// A missing resource without arguments falls back to the key itself.
			if (res == null)
				res = name;
			return res;
		}
	}
}
