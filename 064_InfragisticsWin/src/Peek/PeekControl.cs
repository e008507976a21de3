using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Peek.UIElements;

namespace Infragistics.Win.Peek
{
	/// <summary>Where a peek shows against the area it must not cover.</summary>
	public enum PeekLocation { Default, BelowExclusion, AboveExclusion, RightOfExclusion, LeftOfExclusion }

	/// <summary>A button in a peek's caption.</summary>
	public class PeekCaptionButton
	{
		/// <summary>The button's text.</summary>
		public string Text { get; set; }
	}

	/// <summary>The buttons on one side of a peek's caption.</summary>
	public class PeekCaptionButtonsCollection : Infragistics.Win.UltraWinEditors.EditorButtonsCollection
	{
	}

	/// <summary>What a peek shows and where: the owner of a PeekControl.</summary>
	public interface IPeekOwner
	{
		int AutoHideDelay { get; }
		UIElementButtonStyle ButtonStyle { get; }
		string Caption { get; }
		PeekCaptionButtonsCollection CaptionButtonsLeft { get; }
		PeekCaptionButtonsCollection CaptionButtonsRight { get; }
		Padding CaptionMargin { get; }
		Control Content { get; }
		Padding ContentMargin { get; }
		/// <summary>The screen area the peek must not cover (the element it peeks from).</summary>
		Rectangle ExclusionRect { get; }
		Control Owner { get; }
		PeekLocation PreferredLocation { get; }
		void OnPeekClosed();
		event EventHandler UpdatePeek;
		void ResolvePeekAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole);
		void ResolvePeekCaptionAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole);
	}

	/// <summary>
	/// The window of a peek: a caption over the owner's content control, placed beside the owner's
	/// exclusion area. ShowPeek sizes and places it, and drops it down for the owner's control.
	/// </summary>
	public partial class PeekControl : UltraControlBase
	{
		private readonly UIRoleCache peekRole;
		private readonly UIRoleCache captionRole;
		private IPeekOwner peekOwner;
		private PeekUIElement element;
		private Rectangle captionRect;
		private Rectangle contentRect;
		private Timer autoHideTimer;

		public PeekControl(ComponentRole componentRole, string peekRoleName, string captionRoleName)
		{
			this.peekRole = new UIRoleCache(componentRole, peekRoleName);
			this.captionRole = new UIRoleCache(componentRole, captionRoleName);
		}

		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if (this.element == null)
					this.element = new PeekUIElement(this);
				return this.element;
			}
		}

		/// <summary>The owner shown; null before ShowPeek.</summary>
		public IPeekOwner PeekOwner
		{
			get { return this.peekOwner; }
		}

		/// <summary>The styling role of the peek.</summary>
		public UIRole PeekUIRole
		{
			get { return this.peekRole.Role; }
		}

		/// <summary>The styling role of the caption.</summary>
		public UIRole CaptionUIRole
		{
			get { return this.captionRole.Role; }
		}

		/// <summary>The caption's area in client coordinates; empty when the owner has no caption.</summary>
		public Rectangle CaptionRect
		{
			get { return this.captionRect; }
		}

		/// <summary>The content's area in client coordinates; empty without content.</summary>
		public Rectangle ContentRect
		{
			get { return this.contentRect; }
		}

		/// <summary>The outline drawn around the peek.</summary>
		public GraphicsPath RenderPath
		{
			get
			{
				Rectangle r = this.ClientRectangle;
				if (r.Width < 2 || r.Height < 2)
					return null;
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(new Rectangle(0, 0, r.Width - 1, r.Height - 1));
				return path;
			}
		}

		/// <summary>
		/// Takes <paramref name="owner"/>'s content and caption, sizes the peek to them and places it
		/// (in screen coordinates) by the owner's preferred location: below its exclusion area by
		/// default, above it when there is no room below. It drops down for the owner's control, when
		/// the owner has one, until the drop-down closes.
		/// </summary>
		public void ShowPeek(IPeekOwner owner)
		{
			if (owner == null)
				throw new ArgumentNullException("owner");
			if (this.peekOwner != null && this.peekOwner != owner)
				this.peekOwner.UpdatePeek -= this.OnUpdatePeek;
			if (this.peekOwner != owner)
				owner.UpdatePeek += this.OnUpdatePeek;
			this.peekOwner = owner;

			Size size = this.Measure();
			Rectangle exclusion = owner.ExclusionRect;
			Rectangle screen = Screen.FromRectangle(exclusion).WorkingArea;
			Point location;
			switch (owner.PreferredLocation)
			{
				case PeekLocation.AboveExclusion:
					location = new Point(exclusion.X, exclusion.Top - size.Height);
					break;
				case PeekLocation.RightOfExclusion:
					location = new Point(exclusion.Right, exclusion.Y);
					break;
				case PeekLocation.LeftOfExclusion:
					location = new Point(exclusion.Left - size.Width, exclusion.Y);
					break;
				default:
					location = exclusion.Bottom + size.Height <= screen.Bottom || exclusion.Top - size.Height < screen.Top
						? new Point(exclusion.X, exclusion.Bottom)
						: new Point(exclusion.X, exclusion.Top - size.Height);
					break;
			}
			this.Bounds = new Rectangle(location, size);
			this.LayOut();
			if (owner.Owner != null)
			{
				// the drop-down stands at the location; the peek fills it from its corner
				this.Location = Point.Empty;
				DropDownManager.DropDown(owner.Owner, this, null, this.OnCloseUp, exclusion, size, location, false);
				if (owner.AutoHideDelay > 0)
				{
					if (this.autoHideTimer == null)
					{
						this.autoHideTimer = new Timer();
						this.autoHideTimer.Tick += this.OnAutoHideTick;
					}
					this.autoHideTimer.Interval = owner.AutoHideDelay;
					this.autoHideTimer.Start();
				}
			}
		}

		/// <summary>
		/// The owner's auto hide delay passed: the peek closes, unless the mouse is over it, when it
		/// stays for another delay.
		/// </summary>
		private void OnAutoHideTick(object sender, EventArgs e)
		{
			if (!this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
				DropDownManager.CloseDropDown(this.peekOwner.Owner);
		}

		/// <summary>Tells the owner the peek closed.</summary>
		private void OnCloseUp(object sender, EventArgs e)
		{
			if (this.autoHideTimer != null)
				this.autoHideTimer.Stop();
			this.peekOwner.OnPeekClosed();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.autoHideTimer != null)
				this.autoHideTimer.Dispose();
			base.Dispose(disposing);
		}

		private void OnUpdatePeek(object sender, EventArgs e)
		{
			this.Size = this.Measure();
			this.LayOut();
		}

		private int CaptionHeight
		{
			get
			{
				return this.peekOwner == null || string.IsNullOrEmpty(this.peekOwner.Caption) ? 0 : this.Font.Height + 4;
			}
		}

		private Size Measure()
		{
			Control content = this.peekOwner.Content;
			Padding captionMargin = this.peekOwner.CaptionMargin, contentMargin = this.peekOwner.ContentMargin;
			Size contentSize = content == null ? Size.Empty : content.Size;
			int captionHeight = this.CaptionHeight;
			int width = Math.Max(contentSize.Width + contentMargin.Horizontal, captionHeight == 0 ? 0 : 40 + captionMargin.Horizontal);
			int height = contentSize.Height + contentMargin.Vertical + (captionHeight == 0 ? 0 : captionHeight + captionMargin.Vertical);
			return new Size(width + 2, height + 2);
		}

		// The caption takes the top (inside its margin), the content the rest (inside its margin).
		private void LayOut()
		{
			Rectangle inside = new Rectangle(1, 1, Math.Max(0, this.Width - 2), Math.Max(0, this.Height - 2));
			int captionHeight = this.CaptionHeight;
			Padding captionMargin = this.peekOwner.CaptionMargin, contentMargin = this.peekOwner.ContentMargin;
			this.captionRect = captionHeight == 0 ? Rectangle.Empty : new Rectangle(
				inside.X + captionMargin.Left, inside.Y + captionMargin.Top, Math.Max(0, inside.Width - captionMargin.Horizontal), captionHeight);
			int top = captionHeight == 0 ? inside.Y : this.captionRect.Bottom + captionMargin.Bottom;
			this.contentRect = this.peekOwner.Content == null ? Rectangle.Empty : new Rectangle(
				inside.X + contentMargin.Left, top + contentMargin.Top,
				Math.Max(0, inside.Width - contentMargin.Horizontal), Math.Max(0, inside.Bottom - top - contentMargin.Vertical));
			ControlUIElementBase main = this.ControlUIElement;
			main.Rect = this.ClientRectangle;
			main.DirtyChildElements(true);
			main.VerifyChildElements();
		}

		/// <summary>The owner's look for the peek, then a window face with a dark border.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole)
		{
			if (this.peekOwner != null)
				this.peekOwner.ResolvePeekAppearance(ref appearance, ref requestedProps, uiRole);
			AppearanceData defaults = new AppearanceData();
			defaults.BackColor = SystemColors.Window;
			defaults.BorderColor = SystemColors.ControlDark;
			AppearanceData.Merge(ref appearance, ref defaults, ref requestedProps);
		}

		/// <summary>The owner's look for the caption, then a control face with bold text.</summary>
		public void ResolveCaptionAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.peekOwner != null)
				this.peekOwner.ResolvePeekCaptionAppearance(ref appearance, ref requestedProps, this.CaptionUIRole);
			AppearanceData defaults = new AppearanceData();
			defaults.BackColor = SystemColors.Control;
			defaults.ForeColor = SystemColors.ControlText;
			defaults.TextVAlign = VAlign.Middle;
			defaults.FontData.Bold = DefaultableBoolean.True;
			AppearanceData.Merge(ref appearance, ref defaults, ref requestedProps);
		}
	}
}

namespace Infragistics.Win.Peek.UIElements
{
	/// <summary>The caption of a peek: the owner's caption text on the caption's look.</summary>
	public class PeekCaptionUIElement : UIElement
	{
		public PeekCaptionUIElement(PeekUIElement parent)
			: base(parent)
		{
		}

		private PeekControl Peek
		{
			get { return this.Control as PeekControl; }
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			PeekControl peek = this.Peek;
			if (peek != null)
				peek.ResolveCaptionAppearance(ref appearance, ref requestedProps);
		}

		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			PeekControl peek = this.Peek;
			if (peek != null && peek.PeekOwner != null)
				drawParams.DrawString(peek.PeekOwner.Caption, this.RectInsideBorders, false);
		}
	}
}
