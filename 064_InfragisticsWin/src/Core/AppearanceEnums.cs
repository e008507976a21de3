using System;

namespace Infragistics.Win
{
	/// <summary>
	/// The appearance properties, as bits: which ones an element asks for, or which ones are set.
	/// The bits are those that the views' raw masks ask for (0x3E00008 the font, 0x30 the text alignment, 0x1C0 the image).
	/// </summary>
	[Flags]
	public enum AppearancePropFlags : long
	{
		None = 0,
		Empty = 0,
		NotSet = 0,
		BackColor = 1L << 0,
		ForeColor = 1L << 1,
		BackColor2 = 1L << 2,
		FontName = 1L << 3,
		TextHAlign = 1L << 4,
		TextVAlign = 1L << 5,
		ImageHAlign = 1L << 6,
		ImageVAlign = 1L << 7,
		Image = 1L << 8,
		BackGradientStyle = 1L << 9,
		BackGradientAlignment = 1L << 10,
		BackHatchStyle = 1L << 11,
		BackColorDisabled = 1L << 12,
		BackColorDisabled2 = 1L << 13,
		BorderColor = 1L << 14,
		BorderColor2 = 1L << 15,
		BorderColor3DBase = 1L << 16,
		ForeColorDisabled = 1L << 17,
		BorderAlpha = 1L << 18,
		AlphaLevel = 1L << 19,
		BackColorAlpha = 1L << 20,
		FontSize = 1L << 21,
		FontBold = 1L << 22,
		FontItalic = 1L << 23,
		FontUnderline = 1L << 24,
		FontStrikeout = 1L << 25,
		ForegroundAlpha = 1L << 26,
		ImageAlpha = 1L << 27,
		ImageBackgroundAlpha = 1L << 28,
		ThemedElementAlpha = 1L << 29,
		ImageBackground = 1L << 30,
		ImageBackgroundStyle = 1L << 31,
		ImageBackgroundOrigin = 1L << 32,
		ImageBackgroundStretchMargins = 1L << 33,
		ImageBackgroundDisabled = 1L << 34,
		TextTrimming = 1L << 35,
		Cursor = 1L << 36,
		FontSizeDelta = 1L << 37,
		AlwaysUseAppearance = 1L << 38,
		DataChanged = 1L << 39,
		BackAlpha = BackColorAlpha,
		FontSizeInPoints = FontSize,
		FontSizeNotZero = FontSize,
		TextHAlignAsString = TextHAlign,
		TextVAlignAsString = TextVAlign,
		FontData = FontName | FontSize | FontBold | FontItalic | FontUnderline | FontStrikeout,
		AllRender = (1L << 36) - 1,
		AllRenderFlags = AllRender,
		AllRenderingRelated = AllRender,
		AllRenderingCached = AllRender,
		AllRenderingWithBorders = AllRender,
		AllRenderAndCursor = AllRender | Cursor,
		All = AllRenderAndCursor,
	}

	/// <summary>Horizontal alignment of text and images.</summary>
	public enum HAlign { Default, Left, Center, Right }

	/// <summary>Vertical alignment of text and images.</summary>
	public enum VAlign { Default, Top, Middle, Bottom }

	/// <summary>How a background blends from BackColor to BackColor2.</summary>
	public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop37, GlassTop50, GlassBottom37, GlassBottom50 }

	/// <summary>What a gradient is measured against.</summary>
	public enum GradientAlignment { Default, Element, Client, Form, Container }

	/// <summary>Whether a part is drawn opaque, transparent, or with the AlphaLevel.</summary>
	public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }

	/// <summary>How text that does not fit is cut.</summary>
	public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

	/// <summary>How the background image is laid out.</summary>
	public enum ImageBackgroundStyle { Default, Centered, Stretched, Tiled }

	/// <summary>What the background image's position is taken from.</summary>
	public enum ImageBackgroundOrigin { Default, Element, Client, Form, Container, Relative }

	/// <summary>The border an element draws.</summary>
	public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Dotted, Dashed, Etched, Rounded1, Rounded1Etched, Rounded3, Rounded4, Rounded4Thick, TwoColor, WindowsVista, FilledDark }

	/// <summary>The state of a button: mouse over, pressed, checked, inactive.</summary>
	[Flags]
	public enum UIElementButtonState
	{
		Normal = 0,
		StateButtonUp = 0,
		MouseOver = 1,
		HotTracked = MouseOver,
		MouseDown = 2,
		MouseDownAndOver = MouseOver | MouseDown,
		StateButtonDown = 4,
		ButtonPressed = StateButtonDown,
		Pressed = StateButtonDown,
		Indeterminate = 8,
		Inactive = 16,
		Focused = 32,
	}

	/// <summary>How a button is drawn.</summary>
	public enum UIElementButtonStyle { Default, Button, Button3D, ButtonSoft, Borderless, Flat, FlatBorderless, PopupBorderless, Popup, PopupSoft, Office2000ToolbarButton, OfficeXPToolbarButton, Office2003ToolbarButton, Office2003Button, Office2007Button, VisualStudio2005Button, WindowsXPCommandButton, WindowsVistaButton, Office2007RibbonButton, ScenicRibbonButton, Windows8Button }

	/// <summary>What a drop down does when it would span two monitors.</summary>
	public enum SplitMonitorAction { None, HideDropDown, LeaveDropDown, ForceDropDownToPrimaryMonitor }

	/// <summary>Where a resizable drop down shows its grab handle.</summary>
	public enum GrabHandleLocation { None, Top, Bottom }

	/// <summary>The operating system's visual theme.</summary>
	public enum MsTheme { Unknown, Classic, Blue, Olive, Silver, Royale, Aero, Media, Custom }
}
