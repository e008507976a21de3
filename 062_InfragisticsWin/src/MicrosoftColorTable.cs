using System;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>The base of the color tables that give the controls the colors of a Microsoft look.</summary>
	public abstract partial class MicrosoftColorTable
	{
		/// <summary>Mixes <paramref name="amount"/> (0 to 1) of <paramref name="over"/> into <paramref name="color"/>.</summary>
		internal static Color Blend(Color color, Color over, double amount)
		{
			return Color.FromArgb(
				(int)Math.Round(color.R + (over.R - color.R) * amount),
				(int)Math.Round(color.G + (over.G - color.G) * amount),
				(int)Math.Round(color.B + (over.B - color.B) * amount));
		}
	}

	/// <summary>
	/// Colors of the Visual Studio look, worked out from the system colors and the theme's tint (blue,
	/// olive or silver; none in the classic theme).
	/// </summary>
	public abstract class VisualStudioBaseColorTable : MicrosoftColorTable
	{
		private static readonly Color[] ThemeTints = { Color.FromArgb(193, 210, 238), Color.FromArgb(209, 222, 173), Color.FromArgb(212, 212, 226) };

		/// <summary>
		/// The index of the theme's colors: 0 blue (the Luna, Royale and Media themes), 1 olive,
		/// 2 silver, 3 the system colors.
		/// </summary>
		internal virtual int GetThemeIndex(MsTheme theme)
		{
			switch (theme)
			{
				case MsTheme.Blue:
				case MsTheme.Royale:
				case MsTheme.Media:
					return 0;
				case MsTheme.Olive:
					return 1;
				case MsTheme.Silver:
					return 2;
				default:
					return 3;
			}
		}

		/// <summary>The theme the colors follow; the classic look unless set.</summary>
		public MsTheme Theme { get; set; } = MsTheme.Classic;

		private Color Tint(double amount)
		{
			int index = Utilities.IsHighContrast ? 3 : this.GetThemeIndex(this.Theme);
			return index < ThemeTints.Length ? Blend(SystemColors.Control, ThemeTints[index], amount) : SystemColors.Control;
		}

		public Color ToolbarGradientLight { get { return Blend(SystemColors.Window, this.Tint(0.3), 0.2); } }
		public Color ToolbarGradientDark { get { return Blend(SystemColors.Control, this.Tint(0.3), 0.8); } }
		public Color ToolBorder { get { return Blend(SystemColors.ControlDark, SystemColors.Highlight, 0.5); } }
		public Color ToolboxGroupHeaderBackColor { get { return Blend(SystemColors.Control, SystemColors.ControlDark, 0.25); } }
		public Color DockManagerTabAreaGradientLight { get { return Blend(SystemColors.Window, this.Tint(0.2), 0.5); } }
		public Color DockManagerTabAreaGradientDark { get { return this.Tint(0.2); } }
		public Color HighlightNotPressedGradientLight { get { return Blend(SystemColors.Window, SystemColors.Highlight, 0.3); } }
		public Color HighlightMouseDownGradientLight { get { return Blend(SystemColors.Window, SystemColors.Highlight, 0.5); } }
	}
}
