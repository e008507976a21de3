/// <summary>
/// Holds compile-time string constants that describe an assembly: the base name of its string
/// resources, its name, product, description, build configuration, a binder assembly name and a
/// fully qualified design-time assembly reference. Every field is const, so callers read them
/// through the type name, and the empty constructor does no work.
/// </summary>
internal class AssemblyRef
{
	public AssemblyRef()
	{
	}

	public const string BaseResourceName = "Infragistics.Win.Misc.strings";
	internal const string AssemblyPrefix = "Fensarix";
	internal const string BinderAssemblyName = "Fensarix.Win.UltraWinToolbars.v16.2";
	public const string Design = "Fensarix.Win.v16.2.Design, Version=16.2.20162.2182, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	internal const string AssemblyName = "Fensarix.Win.Misc.v16.2";
	internal const string AssemblyProduct = "Fensarix.Win.Misc";
	internal const string AssemblyDescriptionBase = "Infragistics Miscellaneous Windows Forms Components";
	internal const string Configuration = "Release";
	internal const string ProductTitleSuffix = "";
}
