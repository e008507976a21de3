/*
 * Supplies the fill, border and text colors for buttons in their normal, hot, pressed and inactive
 * states. Most colors switch to black, white or the system highlight when Windows high contrast is
 * on, and use fixed RGB values otherwise. All fields are set once, when the class is first used,
 * so turning high contrast on or off later leaves them unchanged.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	internal static class Windows8ButtonColors
	{
		/// <summary>
		/// Gets the contrast.
		/// </summary>
		static bool HighContrast
		{
			get
			{
				// Reads the current setting on each call, but the fields below call it only once,
				// during static initialization.
				return SystemInformation.HighContrast;
			}
		}

		/// <summary>
		/// # ededed
		/// </summary>
		internal static readonly Color ButtonFace = HighContrast ? Color.Black : Color.FromArgb(237, 237, 237);

		/// <summary>
		/// # e5f1fc
		/// </summary>
		internal static readonly Color ButtonFaceHot = HighContrast ? SystemColors.Highlight : Color.FromArgb(229, 241, 252);

		/// <summary>
		/// # cfe6fc
		/// </summary>
		internal static readonly Color ButtonFacePressed = HighContrast ? Color.Black : Color.FromArgb(207, 230, 252);

		/// <summary>
		/// # acacac
		/// </summary>
		internal static readonly Color ButtonBorder = HighContrast ? Color.White : Color.FromArgb(172, 172, 172);

		/// <summary>
		/// # 7eb4ea
		/// </summary>
		internal static readonly Color ButtonBorderHot = HighContrast ? Color.White : Color.FromArgb(126, 180, 234);

		/// <summary>
		/// # 569de5
		/// </summary>
		internal static readonly Color ButtonBorderPressed = HighContrast ? Color.White : Color.FromArgb(86, 157, 229);

		/// <summary>
		/// # 000
		/// </summary>
		internal static readonly Color ButtonForeColor = HighContrast ? Color.White : Color.Black;

		/// <summary>
		/// Stays black even in high contrast, unlike the normal foreground color.
		/// </summary>
		internal static readonly Color ButtonForeColorHot = Color.Black;

		/// <summary>
		/// Static initializers run in textual order, so ButtonForeColor is already set here and its
		/// high contrast choice carries over.
		/// </summary>
		internal static readonly Color ButtonForeColorPressed = ButtonForeColor;

		/// <summary>
		/// #808080 
		/// </summary>
		internal static readonly Color ButtonForeColorInactive = Color.FromArgb(128, 128, 128);
	}
}
