/*
 * Builds constant assembly-name strings, used to load a companion design assembly and to locate
 * string resources. The strings are put together from the version pieces in the Version struct,
 * and AssemblyRef just exposes the results.
 */
using System;
using System.Xml.Schema;
using System.Reflection;
using System.ComponentModel.Design;

namespace Infragistics.Win.UltraWinGauge
{
	internal class AssemblyRef
	{
		#region Constants & Static Fields

		internal const string AssemblyPrefix              = "Fensarix";
		/// <summary>
		/// Concatenation of constants is folded at compile time, so this reads
		/// "Version=24.1.20241.38, Culture=neutral, PublicKeyToken=" followed by the token.
		/// </summary>
		private const string AssemblyVersionString        = "Version=" + Version.AssemblyVersion             + ", Culture=neutral, PublicKeyToken=" + Version.PublicKeyTokenString;

		internal const string AssemblyProductString       = "Fensarix.Win.UltraWinGauge.v" + Version.VersionString;

		// <summary>
		// The String that can be passed to the Assembly.Load method to load the GaugeDesign assembly.
		// </summary>
		public const string GaugeDesignDll     = "Fensarix.Win.UltraWinGauge.v" + Version.VersionString + ".Design, " + AssemblyVersionString;

		public const string StringsResourceName             = "Infragistics.Win.UltraWinGauge.Core.Strings";
		internal const string BuildConfig                   = "Release";
		internal const string BuildSuffix                   = "";

		#endregion //Constants & Static Fields

		#region Constructor

		/// <summary>
		/// The private constructor prevents instances, so the class acts only as a holder for
		/// constants.
		/// </summary>
		private AssemblyRef()
		{			
		}
		#endregion //Constructor	



	}

	#region Version

	/// <summary>
	/// Editing these constants changes every composed name above once the code is recompiled.
	/// </summary>
	internal struct Version
	{
		public const string AssemblyVersion             = "24.1.20241.38";
		public const string VersionString               = "24.1";
		public const string PublicKeyTokenString        = "7dd5c3163f2cd0cb";
	}

	#endregion // Version
}
