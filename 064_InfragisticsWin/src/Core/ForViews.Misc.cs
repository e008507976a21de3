using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
	/// <summary>Where a style library's values stand against a control's own settings.</summary>
	public enum ResolutionOrder { Default, ControlOnly, StyleOnly, StyleThenControl, ControlThenStyle, SplitStyleFirst, SplitControlFirst }
}

namespace Infragistics.Win
{
	// Helpers, ids and themed items that the schedule views (058) call.

	/// <summary>The settings of a font data whose changes are reported.</summary>
	public enum FontDataPropIds { Name, SizeInPoints, Bold, Italic, Underline, Strikeout }

	/// <summary>The settings of a control whose changes are reported.</summary>
	public enum UltraControlPropIds { Appearance, AppearanceResolved, BorderStyle, BorderStyleResolved, Font, StyleLibraryName, StyleSetName, UseAppStyling }

	public abstract partial class UIElement
	{
		/// <summary>The element's rectangle clipped by its parents' (what is seen of it).</summary>
		public Rectangle ClipRect
		{
			get
			{
				Rectangle clip = this.Rect;
				for (UIElement parent = this.Parent; parent != null; parent = parent.Parent)
					clip.Intersect(parent.Rect);
				return clip;
			}
		}

		/// <summary>The deepest element at (<paramref name="x"/>, <paramref name="y"/>), in client coordinates.</summary>
		public UIElement HitTest(int x, int y)
		{
			return this.ElementFromPoint(new Point(x, y));
		}

		/// <summary>Inverts the colors of <paramref name="rect"/> on the screen (the bar that shows where a border is dragged to); a second call restores them.</summary>
		protected void InvertRect(Rectangle rect)
		{
			Control control = this.Control;
			if (control != null && !rect.IsEmpty)
				ControlPaint.FillReversibleRectangle(control.RectangleToScreen(rect), Color.Black);
		}
	}

	public static partial class Utilities
	{
		public static Pen CreatePen(Color color)
		{
			return new Pen(color);
		}

		public static Pen CreatePen(Color color, float width)
		{
			return new Pen(color, width);
		}

		public static SolidBrush CreateSolidBrush(Color color)
		{
			return new SolidBrush(color);
		}

		/// <summary><paramref name="rect"/> less the borders that <paramref name="element"/> draws.</summary>
		public static Rectangle AdjustRectangleForBorders(UIElement element, Rectangle rect)
		{
			UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths(element.BorderStyle, element.BorderSides);
			return new Rectangle(rect.X + widths.Left, rect.Y + widths.Top,
				Math.Max(0, rect.Width - widths.Left - widths.Right), Math.Max(0, rect.Height - widths.Top - widths.Bottom));
		}

		/// <summary>True when <paramref name="control"/> is on the active form.</summary>
		public static bool IsControlOnActiveForm(Control control)
		{
			Form form = control == null ? null : control.FindForm();
			return form != null && (form == Form.ActiveForm || (form.MdiParent != null && form.MdiParent.ActiveMdiChild == form));
		}

		/// <summary>The type a nullable type holds, or the type itself.</summary>
		public static Type GetUnderlyingType(Type type)
		{
			return type == null ? null : Nullable.GetUnderlyingType(type) ?? type;
		}

		public static Screen GetPrimaryScreen()
		{
			return Screen.PrimaryScreen;
		}

		/// <summary>The component named <paramref name="name"/> among the components of <paramref name="container"/>'s form, or null.</summary>
		public static Component FindContainedComponentByName(Control container, string name)
		{
			if (container == null || string.IsNullOrEmpty(name))
				return null;
			foreach (System.Reflection.FieldInfo field in container.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
			{
				if (field.Name == name && typeof(Component).IsAssignableFrom(field.FieldType))
					return field.GetValue(container) as Component;
			}
			return null;
		}

		/// <summary>
		/// The interval of the timer that scrolls while dragging: <paramref name="maxInterval"/> at the edge, falling to
		/// <paramref name="minInterval"/> as the mouse gets <paramref name="maxDelta"/> past it.
		/// </summary>
		public static int DragScrollTimerIntervalFromDelta(int delta, int maxDelta, int minInterval, int maxInterval)
		{
			delta = Math.Min(Math.Abs(delta), Math.Max(1, maxDelta));
			return maxInterval - (maxInterval - minInterval) * delta / Math.Max(1, maxDelta);
		}
	}

	internal static partial class NativeWindowMethods
	{
		/// <summary>Sounds the system's beep.</summary>
		internal static void Beep()
		{
			System.Media.SystemSounds.Beep.Play();
		}
	}

	public static partial class XPThemes
	{
		private static ThemedEdit edit;
		private static ThemedButton button;
		private static ThemedScrollBar scrollBar;

		/// <summary>True when controls are drawn with the system's visual styles.</summary>
		public static bool IsThemeActive
		{
			get { return IsAppThemed && AppControlsThemeThemed; }
		}

		public static ThemedEdit Edit { get { return edit ?? (edit = new ThemedEdit()); } }
		public static ThemedButton Button { get { return button ?? (button = new ThemedButton()); } }
		public static ThemedScrollBar ScrollBar { get { return scrollBar ?? (scrollBar = new ThemedScrollBar()); } }
	}

	/// <summary>The themed edit box.</summary>
	public class ThemedEdit
	{
		public enum EditState { Normal, HotTracked, Focused, ReadOnly, Disabled }

		/// <summary>Draws the edit area: a window colored box (a control colored one when read only or disabled) with a single border.</summary>
		public bool DrawEditArea(EditState state, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect)
		{
			Brush back = state == EditState.Normal || state == EditState.HotTracked || state == EditState.Focused ? SystemBrushes.Window : SystemBrushes.Control;
			drawParams.Graphics.FillRectangle(back, rect);
			drawParams.Graphics.DrawRectangle(SystemPens.ControlDark, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
			return true;
		}
	}

	/// <summary>The themed push button's colors.</summary>
	public class ThemedButton
	{
		public Color ScrollButtonForeColor { get { return SystemColors.ControlText; } }
		public Color ScrollButtonForeColorDisabled { get { return SystemColors.GrayText; } }
	}

	/// <summary>The themed scroll bar's parts.</summary>
	public class ThemedScrollBar
	{
		/// <summary>Draws a scroll thumb as a raised button.</summary>
		public bool DrawScrollThumb(Orientation orientation, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect, UIElementButtonState buttonState, bool hot)
		{
			ControlPaint.DrawButton(drawParams.Graphics, rect, (buttonState & UIElementButtonState.MouseDown) != 0 ? ButtonState.Pushed : ButtonState.Normal);
			return true;
		}
	}
}
