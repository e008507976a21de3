/*
 * Looks up strings in the assembly's Strings resources through one lazily created shared
 * ResourceManager, optionally for a given culture and with composite formatting of arguments; when
 * no resource is found, the requested name is returned instead.
 */
namespace Infragistics.WebUI.UltraWebNavigator
{
    using System.Globalization;
    using System.Resources;

    internal sealed class SR
    {
        private static SR loader;
        private ResourceManager resources;

        private SR()
        {
			string restype = "Infragistics.WebUI.UltraWebNavigator.Strings"; 
            this.resources = new ResourceManager(restype, base.GetType().Assembly);
        }

        private static SR GetLoader()
        {
            // Checked again inside the lock so that concurrent first callers still create only one
            // instance.
            if (loader == null)
            {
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

        public static string GetString(string name)
        {
            return GetString(null, name);
        }

        public static string GetString(string name, params object[] args)
        {
            return GetString(null, name, args);
        }

        public static string GetString(CultureInfo culture, string name)
        {
            return GetString(culture, name, null);
        }

        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            SR loader = GetLoader();
            if (loader == null)
            {
                return null;
            }
            // A null culture makes the ResourceManager use the current UI culture.
            string str = loader.resources.GetString(name, culture);
            if ((args != null) && (args.Length > 0))
            {
                str = string.Format(str, args);
            }
            // Example: an unknown key "LD_X" with no arguments comes back as "LD_X".
            if (str == null)
            {
                str = name;
            }
            return str;
        }
    }
}
