using System.Resources;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// The string table of the web controls (the embedded Infragistics.Web.UI.strings resources).
	/// </summary>
	internal sealed class SR
	{
		private static readonly ResourceManager _resources = new ResourceManager("Infragistics.Web.UI.strings", typeof(SR).Assembly);

		private SR()
		{
		}

		/// <summary>
		/// The string of <paramref name="name"/>, or null where the table has none.
		/// </summary>
		public static string GetString(string name)
		{
			try
			{
				return _resources.GetString(name);
			}
			catch (MissingManifestResourceException)
			{
				return null;
			}
		}

		public static string GetString(string name, params object[] args)
		{
			string format = GetString(name);
			return format == null ? null : string.Format(format, args);
		}
	}
}
