namespace Infragistics.Win.Design
{
	/// <summary>The designer's editor of image properties.</summary>
	public class ImageEditorEx : System.Drawing.Design.UITypeEditor
	{
	}
}
