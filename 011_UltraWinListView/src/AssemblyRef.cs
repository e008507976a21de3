/*
 * Holds string constants that name this assembly, its resource base name, its design-time
 * companion assembly and its build configuration. Because they are const, each value is compiled
 * into any code that reads it, so changing one means rebuilding that code.
 */
using System.Reflection;

/// <summary>
/// Used by the ResLocalizer class to find this assembly's resources.
/// </summary>
internal class AssemblyRef
{
    /// <summary>
    /// The base name of the resource.
    /// </summary>
    public const string BaseResourceName = "Infragistics.Win.UltraWinListView.strings";

    #region Assembly Information

    /// <summary>
    /// Only the Design reference below is built from this prefix; the binder, assembly and product
    /// names spell out their text in full.
    /// </summary>
    internal const string AssemblyPrefix = "Fensarix";

    /// <summary>
    /// Design
    /// </summary>
    public const string Design = AssemblyRef.AssemblyPrefix + ".Win.v15.1.Design, Version=15.1.20151.2230, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";


    #region Binder Name

    /// <summary>
    /// The serialization binder falls back to this name when it cannot read the full name of the
    /// list view control's own assembly.
    /// </summary>
    internal const string BinderAssemblyName = "Fensarix.Win.UltraWinListView.v15.1";
    #endregion // Binder Name

    #region Assembly Name

    internal const string AssemblyName = "Fensarix.Win.UltraWinListView.v15.1";
    #endregion // Assembly Name

    #region Product Name

    internal const string AssemblyProduct = "Fensarix.Win.UltraWinListView";
    #endregion // Product Name

    #region Description

    internal const string AssemblyDescriptionBase = "Infragistics UltraListView Control class library";
    #endregion // Description

    #region Configuration

    internal const string Configuration = "Release";
    #endregion // Configuration

    #region ProductTitleSuffix

    internal const string ProductTitleSuffix = "";
    #endregion //ProductTitleSuffix

    #endregion 	// Assembly Information
}
