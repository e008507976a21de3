/*
 * Looks up localized strings and objects from the resource base names listed in the assembly's
 * StringResourceLocationAttribute. A single loader is created on first use, holding one
 * ResourceManager per name, and every lookup asks them in listed order and takes the first
 * non-null answer. The static GetString, GetUncustomizedString and GetObject overloads pass a null
 * culture when none is given and all end in that ordered search.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using Infragistics;
namespace Infragistics.Wrapper.Interface
{
	sealed class SR
	{
		static SR loader;
		private readonly ResourceManager[] resources;

		static SR() {
		}

		/// <summary>
		/// Throws InvalidOperationException when the assembly lacks the attribute. The Location is
		/// split on ';' and empty entries are skipped, so "A.Strings;;B.Strings" gives two
		/// managers, with A searched before B.
		/// </summary>
		private SR() {
			// get our ResourceManager
			object[] attrs = typeof(SR).Assembly.GetCustomAttributes(typeof(StringResourceLocationAttribute), true);
			if ((attrs == null) || (attrs.Length == 0))
				throw new InvalidOperationException("Assembly is missing the StringResourceLocation attribute.");

			StringResourceLocationAttribute attr = attrs[0] as StringResourceLocationAttribute;
			if (attr == null)
				throw new InvalidOperationException("Error retrieving the StringResourceLocation attribute.");
			
			string[] locations = attr.Location.Split(new char[] { ';' } );
			int count = 0;
			foreach (string location in locations)
			{
				if (location != null && location.Length > 0)
					count++;
			}
			resources = new ResourceManager[count];
			Assembly myAssembly = GetType().Assembly;
			int loc = 0;
			foreach (string location in locations)
			{
				if (string.IsNullOrEmpty(location))
					continue;
				resources[loc++] = new ResourceManager(location, myAssembly);

			}
		}

		// This method will create and store static dynamically so that it is only created
		// when this class (and specifically this property) is accessed.
		private static SR GetLoader() {
			// Double-checked locking on typeof(SR): the inner check keeps two threads that both
			// saw null from building two loaders, and a constructor exception leaves loader null
			// so the next call tries again.
			if (loader == null) {

				// make sure two threads don't put two different
				// instances into the member variable
				Type srType = typeof(SR);
				Monitor.Enter(srType);
				try {
					if (loader==null) {
						loader = new SR();
					}
				}
				finally {
					Monitor.Exit(srType);
				}
			}
			return loader;
		}


		public static string GetString(string name) {
			return GetString(null, name);
		}

		public static string GetString(string name, params object[] args) {
			return GetString(null, name, args);
		}

		public static string GetString(CultureInfo culture, string name) {
			return GetString(culture, name, null);
		}

		public static string GetString(CultureInfo culture, string name, params object[] args) {
			return GetStringHelper(true, culture, name, args);
		}

		/// <summary>
		/// A missing resource becomes an empty string rather than null.
		/// </summary>
		private static string GetStringHelper(bool allowCustomizedStrings, CultureInfo culture, string name, params object[] args) {
			string result = null;

			if (result == null) {
				SR loader = GetLoader();
				if (loader == null)
					return string.Empty;
				
				result = loader.GetString(name, culture);
				if (result == null)
					result = string.Empty;
			}

			// Formatting runs only with arguments and a result longer than two characters, so
			// "{0}" (three) is formatted; a format error leaves the unformatted text, and the null
			// provider means the current culture.
			if ((args != null) && (args.Length > 0) && result.Length > 2)
			{
				try
				{
					result = string.Format((IFormatProvider)null, result, args);
				}
				catch
				{
				}
			}
			return result;
		}

		/// <summary>
		/// A null culture lets each ResourceManager use the current UI culture; a name missing from
		/// one manager falls through to the next.
		/// </summary>
		private string GetString(string name, CultureInfo culture) {
			foreach (ResourceManager resManager in this.resources)
			{
				string s = resManager.GetString(name, culture);
				// if not found in one assembly, continue search down
				if (s != null)
					return s;
			}
			return null;
		}

		[ SuppressMessage("Microsoft.Performance",
			"CA1822:MarkMembersAsStatic"),
			SuppressMessage("Microsoft.Usage",
			"CA1806:DoNotIgnoreMethodResults")]
		public static string GetUncustomizedString(string name) {
			return GetUncustomizedString(null, name);
		}

		public static string GetUncustomizedString(string name, params object[] args) {
			return GetUncustomizedString(null, name, args);
		}

		public static string GetUncustomizedString(CultureInfo culture, string name) {
			return GetUncustomizedString(culture, name, null);
		}

		[ SuppressMessage("Microsoft.Performance",
			"CA1822:MarkMembersAsStatic"),
			SuppressMessage("Microsoft.Security",
			"CA2106:SecureAsserts"),
			SuppressMessage("Microsoft.Usage",
			"CA1806:DoNotIgnoreMethodResults"),
			SuppressMessage("Microsoft.Security",
			"CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
		public static string GetUncustomizedString(CultureInfo culture, string name, params object[] args) {
			return GetStringHelper(false, culture, name, args);
		}

		public static object GetObject(string name) {
			return GetObject(null, name);
		}

		[SuppressMessage("Microsoft.Performance",
			"CA1820:TestForEmptyStringsUsingStringLength")]
		public static object GetObject(CultureInfo culture, string name) {
			SR loader = GetLoader();
			if (loader == null)
				return null;
			return loader.GetObject(name, culture);
		}

		/// <summary>
		/// Same ordered search as the string lookup, returning null when no manager has the name.
		/// </summary>
		private object GetObject(string name, CultureInfo culture) {
			foreach (ResourceManager resManager in this.resources)
			{
				object o = resManager.GetObject(name, culture);
				if (o != null)
					return o;
			}
			return null;
		}
	}
}
