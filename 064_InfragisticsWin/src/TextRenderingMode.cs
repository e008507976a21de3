namespace Infragistics.Win
{
	/// <summary>Which library draws text: GDI (the text renderer) or GDI+.</summary>
	public enum TextRenderingMode { Default, GDI, GDIPlus }
}
