/*
 * Holds compile-time string constants for a resource base name and assembly identity values, so
 * other code can use them wherever a constant expression is required.
 */
using System.Runtime.CompilerServices;
using System.Reflection;

/// <summary>
/// Defines reference to the base assembly
/// </summary>
internal class AssemblyRef
{
	public const string BaseResourceName = "Infragistics.Olap.Core.strings";

	internal const string AssemblyPrefix = "Fensarix";
	/// <summary>
	/// Joining two literals still yields a const, so this value stays usable in attribute
	/// arguments.
	/// </summary>
	internal const string AssemblyName = "Fensarix.Olap.DataSource.v" + "19.1";
	internal const string AssemblyProduct = "Fensarix.Olap.DataSource";

	internal const string AssemblyDescriptionBase = "Infragistics OLAP DataSource class library";
	internal const string Configuration = "Release";

	internal const string ProductTitleSuffix = "";
}
