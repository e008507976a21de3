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
	public enum UltraControlPropIds { Appearance, AppearanceResolved, BorderStyle, BorderStyleResolved, Font, StyleLibraryName, StyleSetName, UseAppStyling, CreationFilter, CursorFilter, DrawFilter, TextRenderingMode, ComponentRole }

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

		/// <summary>
		/// The accessible object at the screen point (<paramref name="x"/>, <paramref name="y"/>): that of the deepest
		/// accessible element there, from this element down; null when the point is not on it.
		/// </summary>
		public AccessibleObject HitTest(int x, int y)
		{
			Control control = this.Control;
			if (control == null)
				return null;
			UIElement element = this.ElementFromPoint(control.PointToClient(new Point(x, y)));
			while (element != null && element != this && !element.IsAccessibleElement)
				element = element.Parent;
			return element == null ? null : element.AccessibilityInstance;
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

namespace Infragistics.Win
{
	public abstract partial class AdjustableUIElement
	{
		/// <summary>True when the adjustment under way started at the bottom border (else the top).</summary>
		protected bool initialUpDownAdjustmentPointInBottomBorder;

		/// <summary>True when the adjustment under way started at the right border (else the left).</summary>
		protected bool initialLeftRightAdjustmentPointInRightBorder;
	}

	public abstract partial class UIElement
	{
		/// <summary>The element's rectangle, as the field derived elements set it.</summary>
		protected Rectangle rectValue
		{
			get { return this.rect; }
			set { this.rect = value; }
		}

		/// <summary>The rectangle the element draws in: its rectangle.</summary>
		public Rectangle DrawingRect
		{
			get { return this.rect; }
		}

		/// <summary>The rectangle the element draws in, less its borders.</summary>
		public Rectangle DrawingRectInsideBorders
		{
			get { return this.RectInsideBorders; }
		}

		/// <summary>True while the mouse is over the element.</summary>
		public bool IsMouseOverElement
		{
			get
			{
				ControlUIElementBase main = this.ControlElement;
				return main != null && main.LastElementEntered != null && (main.LastElementEntered == this || main.LastElementEntered.IsDescendantOf(this));
			}
		}

		internal bool IsDescendantOf(UIElement ancestor)
		{
			for (UIElement parent = this.Parent; parent != null; parent = parent.Parent)
				if (parent == ancestor)
					return true;
			return false;
		}

		/// <summary>True when the control's zoom factor draws the element smaller than it is.</summary>
		public bool RectangleIsScaledDown
		{
			get
			{
				ControlUIElementBase main = this.ControlElement;
				return main != null && main.ZoomFactor < 1f;
			}
		}

		/// <summary>True when a touch provider turned touch metrics on for the element's control.</summary>
		protected bool AreTouchMetricsEnabled
		{
			get
			{
				Control control = this.Control;
				UltraControlBase ultraControl = control as UltraControlBase;
				return ultraControl != null && ultraControl.TouchMetricsEnabled;
			}
		}

		/// <summary>The accessible object next to this element's in <paramref name="navdir"/> among the elements of the given types.</summary>
		public AccessibleObject Navigate(AccessibleNavigation navdir, Type[] types)
		{
			UIElement parent = this.Parent;
			if (parent == null)
				return null;
			System.Collections.Generic.List<UIElement> siblings = new System.Collections.Generic.List<UIElement>();
			foreach (UIElement child in parent.ChildElements)
				foreach (Type type in types)
					if (type.IsInstanceOfType(child))
					{
						siblings.Add(child);
						break;
					}
			int index = siblings.IndexOf(this);
			int target;
			switch (navdir)
			{
				case AccessibleNavigation.Next:
				case AccessibleNavigation.Right:
				case AccessibleNavigation.Down:
					target = index + 1;
					break;
				case AccessibleNavigation.Previous:
				case AccessibleNavigation.Left:
				case AccessibleNavigation.Up:
					target = index - 1;
					break;
				case AccessibleNavigation.FirstChild:
					target = 0;
					break;
				case AccessibleNavigation.LastChild:
					target = siblings.Count - 1;
					break;
				default:
					return null;
			}
			return index >= 0 && target >= 0 && target < siblings.Count ? siblings[target].AccessibilityInstance : null;
		}
	}

	public abstract partial class ControlUIElementBase
	{
		/// <summary>Gives the mouse capture to <paramref name="element"/>: it gets the mouse messages until it lets go.</summary>
		public void CaptureMouseForElement(UIElement element)
		{
			this.captureElement = element;
			Control control = this.Control;
			if (control != null && element != null)
				control.Capture = true;
		}
	}

	/// <summary>The accessible object of a part of a control that is no window of its own.</summary>
	public class AccessibleObjectWrapper : AccessibleObject
	{
		/// <summary>The control whose thread the object's calls are made on; null for the caller's.</summary>
		protected virtual Control GetMarshallingControl()
		{
			return null;
		}

		/// <summary>The object accessibility clients are handed: this one.</summary>
		public AccessibleObject AccessibleObject
		{
			get { return this; }
		}
	}

	public abstract partial class ButtonUIElementBase
	{
		/// <summary>True while the button is pressed with the mouse still over it.</summary>
		public bool IsMouseDownAndOver
		{
			get { return this.IsPressed && this.IsMouseOverElement; }
		}

		/// <summary>Forgets a press, as when the capture is lost.</summary>
		protected void ResetCaptureFlags()
		{
			this.OnCaptureAborted();
		}
	}

	public partial class ImageUIElement
	{
		private System.Drawing.Imaging.ColorMap[] colorMaps;

		/// <summary>Colors of the image drawn as others (an indicator takes the text color); null for none.</summary>
		public System.Drawing.Imaging.ColorMap[] ColorMaps
		{
			get { return this.colorMaps; }
			set { this.colorMaps = value; this.Invalidate(); }
		}

		/// <summary>Sets the image drawn.</summary>
		protected void InitImageElement(Image image)
		{
			this.Image = image;
		}
	}

	public partial class TextUIElement
	{
		private bool vertical;
		private bool rotated;
		private TextOrientationInfo textOrientation;
		private bool trackCharactersRendered;
		private Size padding;

		/// <summary>Whether the text runs top to bottom.</summary>
		public bool Vertical { get { return this.vertical; } set { this.vertical = value; this.Invalidate(); } }

		/// <summary>Whether the text's characters are turned with it.</summary>
		public bool Rotated { get { return this.rotated; } set { this.rotated = value; this.Invalidate(); } }

		/// <summary>The angle and flow of the text; null for the appearance's.</summary>
		public TextOrientationInfo TextOrientation { get { return this.textOrientation; } set { this.textOrientation = value; this.Invalidate(); } }

		/// <summary>Whether the element measures how much of its text the last draw showed.</summary>
		public bool TrackCharactersRendered { get { return this.trackCharactersRendered; } set { this.trackCharactersRendered = value; } }

		/// <summary>The space between the borders and the text on each side.</summary>
		public Size Padding { get { return this.padding; } set { this.padding = value; this.Invalidate(); } }

		/// <summary>True when the whole text fits in the element.</summary>
		public bool IsTextFullyVisible
		{
			get
			{
				string text = this.Text;
				if (string.IsNullOrEmpty(text))
					return true;
				Control control = this.Control;
				Font font = control == null ? Control.DefaultFont : control.Font;
				Rectangle rect = this.RectInsideBorders;
				rect.Inflate(-this.padding.Width, -this.padding.Height);
				using (Graphics g = DrawUtility.GetCachedGraphics(control))
				{
					SizeF size = this.WrapText ? g.MeasureString(text, font, Math.Max(1, rect.Width)) : g.MeasureString(text, font);
					return size.Width <= rect.Width + 1 && size.Height <= rect.Height + 1;
				}
			}
		}
	}

	public abstract partial class UltraControlBase
	{
		/// <summary>True when a touch provider on the control's form turned touch metrics on.</summary>
		public bool TouchMetricsEnabled { get; set; }

		/// <summary>True when the control draws with the system's visual styles.</summary>
		public bool UseOsThemesResolved
		{
			get { return XPThemes.IsThemeActive; }
		}
	}

	public partial struct AppearanceData
	{
		/// <summary>The image of the appearance: the image itself, or the one its index names in <paramref name="imageList"/>.</summary>
		public Image GetImage(object imageList)
		{
			Image image = this.Image as Image;
			if (image != null)
				return image;
			System.Windows.Forms.ImageList list = imageList as System.Windows.Forms.ImageList;
			if (list != null && this.Image is int && (int)this.Image >= 0 && (int)this.Image < list.Images.Count)
				return list.Images[(int)this.Image];
			return null;
		}
	}
}

namespace Infragistics.Win
{
	public partial class AppearanceHolder
	{
		/// <summary>A holder of the same named appearance, or of a copy of its own appearance.</summary>
		public AppearanceHolder Clone()
		{
			AppearanceHolder clone = new AppearanceHolder();
			clone.collection = this.collection;
			clone.key = this.key;
			if (this.appearance != null)
				clone.appearance = this.key != null ? this.appearance : (AppearanceBase)this.appearance.Clone();
			return clone;
		}
	}

	public partial class ScrollButtonUIElement
	{
		private bool drawFilledScrollArrow = true;

		/// <summary>Whether the arrow is drawn filled (a hollow arrow shows a button that cannot scroll).</summary>
		public bool DrawFilledScrollArrow
		{
			get { return this.drawFilledScrollArrow; }
			set { this.drawFilledScrollArrow = value; this.Invalidate(); }
		}

		/// <summary>True when a click on the button scrolls: it is enabled and its arrow is filled.</summary>
		public bool CanClickButton
		{
			get { return this.Enabled && this.drawFilledScrollArrow; }
		}
	}

	public abstract partial class ControlUIElementBase
	{
		/// <summary>The cursor of the element under the mouse, or null for the control's.</summary>
		public Cursor CurrentCursor
		{
			get
			{
				Control control = this.Control;
				if (control == null)
					return null;
				UIElement element = this.ElementFromPoint(control.PointToClient(Control.MousePosition));
				return element == null ? null : element.Cursor;
			}
		}
	}
}

namespace Infragistics.Win.AppStyling
{
	public partial class ComponentRole
	{
		/// <summary>The style library the component's control uses.</summary>
		public string StyleLibraryName
		{
			get { UltraControlBase control = this.Component as UltraControlBase; return control == null ? string.Empty : control.StyleLibraryName; }
		}

		/// <summary>The style set the component's control uses.</summary>
		public string StyleSetName
		{
			get { UltraControlBase control = this.Component as UltraControlBase; return control == null ? string.Empty : control.StyleSetName; }
		}

		/// <summary>Whether the component takes its look from a style library.</summary>
		public bool Enabled
		{
			get { UltraControlBase control = this.Component as UltraControlBase; return control != null && control.UseAppStyling; }
		}
	}
}

namespace Infragistics.Win
{
	public abstract partial class UIElement
	{
		/// <summary>True when nothing of the element is clipped by its parents.</summary>
		public bool IsFullyVisible
		{
			get { return this.ClipRect == this.Rect; }
		}
	}
}

namespace Infragistics.Win
{
	public static partial class DropDownManager
	{
		private static readonly System.Collections.Generic.Dictionary<Control, ToolStripDropDown> dropDowns = new System.Collections.Generic.Dictionary<Control, ToolStripDropDown>();

		/// <summary>
		/// Drops <paramref name="dropDownControl"/> down for <paramref name="owner"/> at the screen <paramref name="location"/>
		/// with the given size (to the left of it when <paramref name="alignRight"/>); a click outside it or
		/// <see cref="CloseDropDown"/> closes it, and then <paramref name="closeUpHandler"/> is called.
		/// <paramref name="dropDownHandler"/> is called once it is shown; <paramref name="excludeRect"/> is the screen
		/// area of the element it drops from.
		/// </summary>
		public static void DropDown(Control owner, Control dropDownControl, EventHandler dropDownHandler, EventHandler closeUpHandler,
			Rectangle excludeRect, Size size, Point location, bool alignRight)
		{
			CloseDropDown(owner);
			ToolStripDropDown dropDown = new ToolStripDropDown();
			dropDown.AutoSize = false;
			dropDown.Padding = Padding.Empty;
			dropDownControl.Size = size;
			ToolStripControlHost host = new ToolStripControlHost(dropDownControl);
			host.AutoSize = false;
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			host.Size = size;
			dropDown.Items.Add(host);
			dropDown.Size = size;
			dropDown.Closed += delegate
			{
				dropDowns.Remove(owner);
				if (closeUpHandler != null)
					closeUpHandler(owner, EventArgs.Empty);
			};
			dropDowns[owner] = dropDown;
			dropDown.Show(alignRight ? new Point(location.X - size.Width, location.Y) : location);
			if (dropDownHandler != null)
				dropDownHandler(owner, EventArgs.Empty);
		}

		/// <summary>Closes what is dropped down for <paramref name="owner"/>.</summary>
		public static void CloseDropDown(Control owner)
		{
			ToolStripDropDown dropDown;
			if (owner != null && dropDowns.TryGetValue(owner, out dropDown))
				dropDown.Close();
		}

		/// <summary>True while something is dropped down for <paramref name="owner"/>.</summary>
		public static bool IsDroppedDown(Control owner)
		{
			return owner != null && dropDowns.ContainsKey(owner);
		}
	}
}

namespace Infragistics.Win
{
	/// <summary>The error looks that a validator gives the controls it validates.</summary>
	public static class ValidatorManager
	{
		/// <summary>
		/// Merges the error look of the value <paramref name="element"/> shows when a validator found it wrong; no
		/// validator validates the controls of this program, so none is merged.
		/// </summary>
		public static void MergeErrorAppearance(UIElement element, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
		}
	}

	/// <summary>Plays the frames of animated images (GIFs) that elements show.</summary>
	public static class AnimatedImageManager
	{
		/// <summary>Starts the frames of <paramref name="image"/> when it is animated; each new frame repaints <paramref name="element"/>.</summary>
		public static void AnimateImage(Image image, UIElement element)
		{
			if (image == null || element == null || !ImageAnimator.CanAnimate(image))
				return;
			ImageAnimator.Animate(image, delegate
			{
				Control control = element.Control;
				if (element.Disposed || control == null || control.IsDisposed)
					ImageAnimator.StopAnimate(image, null);
				else if (control.IsHandleCreated)
					control.BeginInvoke((MethodInvoker)element.Invalidate);
			});
		}
	}

	public abstract partial class UIElement
	{
		/// <summary>True when <paramref name="element"/>'s primary context is of <paramref name="type"/>.</summary>
		protected static bool IsContextOfType(UIElement element, Type type)
		{
			return element != null && element.PrimaryContext != null && type.IsInstanceOfType(element.PrimaryContext);
		}
	}

	public abstract partial class UltraControlBase
	{
		/// <summary>How the control blends the alpha levels of its appearances.</summary>
		[DefaultValue(AlphaBlendMode.Optimized)]
		public AlphaBlendMode AlphaBlendMode { get; set; } = AlphaBlendMode.Optimized;
	}
}

namespace Infragistics.Win.AppStyling
{
	public partial class ComponentRole
	{
		/// <summary>The resolution order of <paramref name="role"/>: the control's settings alone without one.</summary>
		public static ResolutionOrderInfo GetResolutionOrderInfo(ComponentRole role)
		{
			return role == null ? ResolutionOrderInfo.ControlOnly : role.GetResolutionOrderInfo();
		}

		/// <summary>The element role numbered <paramref name="roleId"/>; a role without numbered roles has none.</summary>
		public virtual UIRole GetRole(int roleId)
		{
			return null;
		}
	}
}
