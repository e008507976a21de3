namespace Infragistics.Win
{
	/// <summary>Which library draws text: GDI (the text renderer) or GDI+.</summary>
	public enum TextRenderingMode { Default, GDI, GDIPlus }
}

namespace Infragistics.Win
{
	/// <summary>Where a caption is shown: on the item, in its tool tip, or not at all.</summary>
	public enum TextPlacement { Default, Inline, Tooltip, None }
}

namespace Infragistics.Win
{
	/// <summary>Options of drawing a string with GDI.</summary>
	[System.Flags]
	public enum GdiDrawStringFlags
	{
		None = 0, NoPrefix = 1, WordBreak = 2, EndEllipsis = 4, TextRendererGDI = 8, GdiPlus = 16,
		/// <summary>The text is measured for a printer.</summary>
		IsPrint = 32,
		/// <summary>Draws without anti-aliasing.</summary>
		ExcludeAntiAlias = 64,
		/// <summary>Only whole lines are measured.</summary>
		LineLimit = 128,
		/// <summary>Draws with ClearType smoothing (GDI).</summary>
		ClearType = 256,
		/// <summary>Draws with anti-aliasing (GDI+).</summary>
		AntiAlias = 512,
	}
}

namespace Infragistics.Win
{
	/// <summary>The phases in which an element's appearance is resolved, from the most specific state to the defaults.</summary>
	public enum AppearanceResolutionPhase { Initial, Pressed, HotTrack, HotTracking, Selected, Active, EditMode, Tool, ToolOwner, Control, General, Final }
}

namespace Infragistics.Win
{
	/// <summary>The icon a tool tip shows beside its title.</summary>
	public enum ToolTipImage { Default, None, Error, Info, Warning, Custom }
}
