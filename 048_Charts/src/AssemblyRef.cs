/// <summary>
/// Groups compile-time string constants naming a resource base, a design-time assembly reference,
/// this assembly's name, product and description; being const, their values are compiled into any
/// code using them.
/// </summary>
internal class AssemblyRef
{
	internal const string BaseResourceName = "Infragistics.Win.DataVisualization.WindowsForms.Strings";
	public const string Design = "Fensarix.Win.v19.1.Design, Version=19.1.20191.238, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
	internal const string AssemblyName = "Fensarix.Win.DataVisualization.UltraSparkline.v19.1";
	internal const string AssemblyProduct = "Infragistics Ultimate";
	internal const string AssemblyDescriptionBase = "Sparkline Component for Windows Forms";
}
