/*
 * A static facade that cannot be instantiated. It forwards string and object lookups to SR and
 * exposes the shared ResourceCustomizer held by ResourceCustomizerLocator.
 */
namespace Infragistics.Win.AppStyling.Runtime
{
	using Infragistics.Win;
	using Infragistics.Shared;

	public class Resources
	{
		#region Constructor

		private Resources()
		{
		}

		#endregion //Constructor

		public static ResourceCustomizer Customizer
		{
			// Every access returns the same static instance.
			get { return ResourceCustomizerLocator.Customizer; }

		}

		#region GetString

		internal static string GetString(string name, params object[] args)
		{
			return SR.GetString(name, args);
		}

		internal static string GetString(string name)
		{
			return SR.GetString(name);
		}

		#endregion // GetString

		#region GetObject

		internal static object GetObject(string name)
		{
			return SR.GetObject(name);
		}

		#endregion // GetObject
	}
}
