using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.Win
{
	/// <summary>
	/// A class of themed items (a tab, a page arrow). On Windows the theme's own bitmaps come from
	/// uxtheme; this program draws each part and state with System.Drawing in the theme's colors, so
	/// that it draws the same on every host.
	/// </summary>
	public abstract class ThemeItemBase
	{
		// Part ids: TAB 1-4 items, 9 pane, 10 body; PAGE 1-4 arrows up, down, left, right.
		private readonly string className;

		/// <summary>Creates the item class named <paramref name="className"/> (as uxtheme names it).</summary>
		protected ThemeItemBase(string className)
		{
			this.className = className;
		}

		/// <summary>The theme class name.</summary>
		public string ClassName
		{
			get { return this.className; }
		}

		/// <summary>The face color of a state: 2 hot, 3 pressed or selected, 4 disabled, 5 focused.</summary>
		internal static Color GetStateFace(int stateId)
		{
			switch (stateId)
			{
				case 2: return Color.FromArgb(229, 241, 251);
				case 3: return Color.White;
				case 4: return Color.FromArgb(244, 244, 244);
				case 5: return Color.FromArgb(204, 228, 247);
				default: return Color.FromArgb(240, 240, 240);
			}
		}

		internal static readonly Color ThemeBorder = Color.FromArgb(172, 172, 172);
		internal static readonly Color ThemeGlyph = Color.FromArgb(96, 96, 96);
		internal static readonly Color ThemeGlyphDisabled = Color.FromArgb(191, 191, 191);

		/// <summary>Draws part <paramref name="partId"/> in state <paramref name="stateId"/>, clipped, honouring mirroring.</summary>
		protected bool DrawThemeBackground(ref UIElementDrawParams drawParams, int partId, int stateId, Rectangle rect, Rectangle clipRect)
		{
			drawParams.AdjustForDrawing(ref rect);
			Graphics g = drawParams.Graphics;
			if (!drawParams.IsMirroringThemes)
				return this.DrawThemeBackground(g, partId, stateId, rect, clipRect);

			// mirrored: draw flipped about the rectangle's vertical center line
			GraphicsState state = g.Save();
			try
			{
				g.TranslateTransform(rect.Left + rect.Right, 0);
				g.ScaleTransform(-1, 1);
				Rectangle mirroredClip = new Rectangle(rect.Left + rect.Right - clipRect.Right, clipRect.Y, clipRect.Width, clipRect.Height);
				return this.DrawThemeBackground(g, partId, stateId, rect, mirroredClip);
			}
			finally
			{
				g.Restore(state);
			}
		}

		/// <summary>Draws part <paramref name="partId"/> in state <paramref name="stateId"/> on <paramref name="graphics"/>.</summary>
		protected bool DrawThemeBackground(Graphics graphics, int partId, int stateId, Rectangle rect, Rectangle clipRect)
		{
			if (graphics == null || rect.Width <= 0 || rect.Height <= 0)
				return false;
			GraphicsState state = graphics.Save();
			try
			{
				graphics.IntersectClip(clipRect);
				return this.DrawPart(graphics, partId, stateId, rect);
			}
			finally
			{
				graphics.Restore(state);
			}
		}

		/// <summary>Draws one part of the class; false for a part it lacks.</summary>
		private bool DrawPart(Graphics graphics, int partId, int stateId, Rectangle rect)
		{
			switch (this.className)
			{
				case "TAB":
					return DrawTabPart(graphics, partId, stateId, rect);
				case "PAGE":
					return DrawPageArrow(graphics, partId, stateId, rect);
			}
			return false;
		}

		// A tab item is a face with a border open at the bottom, where it joins its pane; the pane
		// and body are bordered faces.
		private static bool DrawTabPart(Graphics g, int partId, int stateId, Rectangle rect)
		{
			Rectangle r = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			switch (partId)
			{
				case 1: case 2: case 3: case 4:
					using (SolidBrush face = new SolidBrush(GetStateFace(stateId)))
						g.FillRectangle(face, rect);
					using (Pen border = new Pen(ThemeBorder))
					{
						g.DrawLine(border, r.Left, r.Bottom, r.Left, r.Top);
						g.DrawLine(border, r.Left, r.Top, r.Right, r.Top);
						g.DrawLine(border, r.Right, r.Top, r.Right, r.Bottom);
					}
					return true;
				case 9: case 10:
					using (SolidBrush face = new SolidBrush(Color.White))
						g.FillRectangle(face, rect);
					if (partId == 9)
					{
						using (Pen border = new Pen(ThemeBorder))
							g.DrawRectangle(border, r);
					}
					return true;
			}
			return false;
		}

		// A page arrow is a triangle on the state's face pointing up, down, left or right (parts 1-4).
		private static bool DrawPageArrow(Graphics g, int partId, int stateId, Rectangle rect)
		{
			if (partId < 1 || partId > 4)
				return false;
			using (SolidBrush face = new SolidBrush(GetStateFace(stateId)))
				g.FillRectangle(face, rect);
			int cx = rect.X + rect.Width / 2, cy = rect.Y + rect.Height / 2;
			int h = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
			Point[] arrow;
			switch (partId)
			{
				case 1: arrow = new Point[] { new Point(cx - h, cy + h / 2), new Point(cx + h, cy + h / 2), new Point(cx, cy - h / 2) }; break;
				case 2: arrow = new Point[] { new Point(cx - h, cy - h / 2), new Point(cx + h, cy - h / 2), new Point(cx, cy + h / 2) }; break;
				case 3: arrow = new Point[] { new Point(cx + h / 2, cy - h), new Point(cx + h / 2, cy + h), new Point(cx - h / 2, cy) }; break;
				default: arrow = new Point[] { new Point(cx - h / 2, cy - h), new Point(cx - h / 2, cy + h), new Point(cx + h / 2, cy) }; break;
			}
			using (SolidBrush glyph = new SolidBrush(stateId == 4 ? ThemeGlyphDisabled : ThemeGlyph))
				g.FillPolygon(glyph, arrow);
			return true;
		}
	}

	/// <summary>The themed item classes.</summary>
	public static partial class XPThemes
	{
		private static ThemedTab tab;
		private static ThemedPage page;

		/// <summary>Themed tab items, bodies and panes.</summary>
		public static ThemedTab Tab
		{
			get
			{
				if (tab == null)
					tab = new ThemedTab();
				return tab;
			}
		}

		/// <summary>Themed page (navigation) arrows.</summary>
		public static ThemedPage Page
		{
			get
			{
				if (page == null)
					page = new ThemedPage();
				return page;
			}
		}

		/// <summary>True: the themed items always draw (with System.Drawing here).</summary>
		public static bool ThemesSupported
		{
			get { return true; }
		}
	}
}
