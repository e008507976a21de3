/*
 * Holds constants that name this assembly, its design-time companion and its string resources, and
 * keeps one shared resource customizer for localizing strings.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;


namespace Infragistics
{
	#region AssemblyRef SECTION

	internal class AssemblyRef
	{
		public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.WordWriter.strings";
		
		internal const string AssemblyPrefix = "Fensarix";
		/// <summary>
		/// Design is built from this alias, so a change to AssemblyPrefix also changes the design
		/// assembly name below.
		/// </summary>
		internal const string DesignAssemblyPrefix = AssemblyPrefix;
		/// <summary>
		/// Public consts are copied into any assembly that references them at compile time, so
		/// those assemblies must be rebuilt after an edit.
		/// </summary>
		public const string Design = DesignAssemblyPrefix + ".Win.v19.1.Design, Version=19.1.20191.238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		internal const string AssemblyName = "Fensarix.Win.UltraWinGrid.WordWriter.v19.1";
		internal const string AssemblyProduct = "Fensarix.Win.UltraWinGrid.WordWriter";
		internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Word Writer class library";
		internal const string Configuration = "Release";
		internal const string ProductTitleSuffix = "";
	}
    
    
	#endregion


	#region ResourceCustomizerLocator SECTION

	/// <summary>
	/// Holds the shared customizer for string localization.
	/// </summary>
	internal class ResourceCustomizerLocator
	{
		#region Member Variables

		/// <summary>
		/// Static readonly, so the field is set once when the class is first used. All callers
		/// share this same object, though its own state can still change.
		/// </summary>
		internal static readonly Infragistics.Shared.ResourceCustomizer Customizer = new Infragistics.Shared.ResourceCustomizer();

		#endregion // Member Variables
	}

	#endregion

}
