using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	/// <summary>
	/// The list view control. Of it the parts in this repository use only its type (the serialization
	/// binder binds to its assembly) and the default of its ImageTransparentColor.
	/// </summary>
	public class UltraListView : Control
	{
		/// <summary>
		/// The default of ImageTransparentColor: the color drawn transparent in the images.
		/// </summary>
		internal static readonly Color defaultImageTransparentColor = Color.Magenta;
	}
}
