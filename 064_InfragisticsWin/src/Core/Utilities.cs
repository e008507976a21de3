using System;
using System.Security;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Helpers the controls share.</summary>
	public static partial class Utilities
	{
		/// <summary>True while the system runs in high contrast.</summary>
		public static bool IsHighContrast
		{
			get { return SystemInformation.HighContrast; }
		}

		/// <summary>Throws a SecurityException when the caller lacks <paramref name="permission"/>.</summary>
		public static void VerifyPermission(IPermission permission)
		{
			permission.Demand();
		}
	}
}
