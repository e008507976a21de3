using System;
using System.Resources;
using Infragistics.Shared;

/// <summary>
/// Infragistics UltraWinGrid Document Export class library
/// </summary>
internal class AssemblyRef
{
    #region New code

    /// <summary>
    /// Base name of the string resources of this assembly.
    /// </summary>
    public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.DocumentExport.strings";

	#endregion // New code

    #region Constants

	/// <summary>
	/// Every assembly and product name below starts with this prefix, so changing it renames them
	/// all together.
	/// </summary>
	private const string AssemblyPrefix = "Infragistics4";
	/// <summary>
	/// Full assembly name of the design-time library, used where attributes need a strong-name
	/// reference string.
	/// </summary>
	public const string Design = AssemblyPrefix + ".Win.v19.1.Design" + ", " + "Version=19.1.20191.238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

	#endregion //Constants

    #region Member Variables

	internal const string AssemblyName = AssemblyPrefix + ".Win.UltraWinGrid.DocumentExport.v19.1";
	internal const string AssemblyProduct = AssemblyPrefix + ".Win.UltraWinGrid.DocumentExport";
	internal const string AssemblyDescriptionBase = "Infragistics UltraWinGrid Document Export class library";
	/// <summary>
	/// Build configuration text; the marker comments let tooling replace the value between them.
	/// </summary>
	internal const string Configuration =
		"Release" //( CONFIG:
		; //):CONFIG
	/// <summary>
	/// Empty unless tooling fills it between the markers.
	/// </summary>
	internal const string ProductTitleSuffix =
		"" //( APPEND_VERSION_TO_PRODUCT_TITLE:
			;//):APPEND_VERSION_TO_PRODUCT_TITLE
	#endregion Member Variables
}
