/*
 * Holds compile-time string constants for the assembly's version, naming and resource lookup, and
 * marks the whole assembly security-transparent.
 */
using System;
using System.Security.Permissions;

[assembly: System.Security.SecurityTransparent()]

namespace Infragistics.Shared
{
	/// <exclude/>
	internal sealed class AssemblyVersion
	{
		public const string MajorMinor = "11.1";
		public const string Build = "20111";
		public const string Revision = "2238";
		/// <summary>
		/// Joins the major-minor, build and revision parts with dots, so editing any part also
		/// changes this full version string.
		/// </summary>
		public const string Version = AssemblyVersion.MajorMinor + "." + AssemblyVersion.Build + "." + AssemblyVersion.Revision;
		public const string ToolBoxBitmapFolder = "ToolboxBitmaps.CLR2" + ".";
		public const string CompanyName = "Infragistics Inc.";
		public const string EndCopyrightYear = "2011";
		/// <summary>
		/// Keeps only the major and minor parts and zeroes the build and revision.
		/// </summary>
		public const string SatelliteContractVersion = AssemblyVersion.MajorMinor + ".0.0";

        public const String Configuration = "Release";

		/// <summary>
		/// The private constructor means the class only carries constants and is never
		/// instantiated.
		/// </summary>
		private AssemblyVersion() { }
	}
}

class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.Documents.Core.strings";
	
	internal const string AssemblyPrefix = "Fensarix.WebUI";
	internal const string AssemblyName = "Fensarix.WebUI.Documents.Core.v11.1";
	internal const string AssemblyProduct = "Fensarix.WebUI.Documents.Core";
	internal const string AssemblyDescriptionBase	= "Infragistics Document Core class library";
	internal const string Configuration   = "Release";
	internal const string ProductTitleSuffix  = @"";

}
