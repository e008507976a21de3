using System.Reflection;
using System.Resources;

internal class AssemblyRef
{
    internal const string AssemblyPrefix = "Fensarix";

    internal const string AssemblyName = "Fensarix.Olap.DataSource.Flat.v19.1";
    internal const string AssemblyProduct = "Fensarix.Olap.DataSource.Flat";
    internal const string AssemblyDescriptionBase = "Infragistics OLAP DataSource.Flat class library";
#if DEBUG
    internal const string Configuration = "Debug";
#else
    internal const string Configuration = "Release";
#endif
    internal const string ProductTitleSuffix = "";

    public const string BaseResourceName = "Infragistics.Olap.Core.strings";
}
