using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinToolbars;

namespace Infragistics.Win.UltraWinForm
{
	/// <summary>
	/// Draws a form's frame itself: with a display style other than Standard the form loses its own
	/// border, and the manager's dock areas draw the caption with its buttons, the borders, and the
	/// resize areas at the edges; the caption buttons take their looks by phase from the form style settings.
	/// </summary>
	[DefaultProperty("Form")]
	public partial class UltraFormManager
	{
		private Form form;
		private FormStyleSettings formStyleSettings;
		private readonly List<UltraFormDockArea> dockAreas = new List<UltraFormDockArea>();
		private bool initializing;

		public UltraFormManager()
		{
		}

		public UltraFormManager(IContainer container) : this()
		{
			if (container != null)
				container.Add(this);
		}

		/// <summary>The form whose frame the manager draws.</summary>
		public Form Form
		{
			get { return this.form; }
			set
			{
				if (this.form == value)
					return;
				if (this.form != null)
					this.form.TextChanged -= this.OnFormChanged;
				this.form = value;
				if (this.form != null)
					this.form.TextChanged += this.OnFormChanged;
				this.ApplyDisplayStyle();
			}
		}

		/// <summary>The display style and the looks of the frame.</summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FormStyleSettings FormStyleSettings
		{
			get
			{
				if (this.formStyleSettings == null)
				{
					this.formStyleSettings = new FormStyleSettings();
					this.formStyleSettings.SubObjectPropChanged += this.OnFormStyleSettingsChanged;
				}
				return this.formStyleSettings;
			}
		}

		internal bool HasFormStyleSettings
		{
			get { return this.formStyleSettings != null; }
		}

		/// <summary>Whether the manager draws the frame: for every display style but Standard.</summary>
		internal bool IsDrawingFrame
		{
			get { return this.form != null && (!this.HasFormStyleSettings || this.formStyleSettings.FormDisplayStyle != FormDisplayStyle.Standard); }
		}

		/// <summary>The form manager is not a licensed component: it has no licence.</summary>
		UltraLicense IUltraLicensedComponent.License
		{
			get { return null; }
		}

		void ISupportInitialize.BeginInit()
		{
			this.initializing = true;
		}

		void ISupportInitialize.EndInit()
		{
			this.initializing = false;
			this.ApplyDisplayStyle();
		}

		void IHandleUserPreferenceChanged.OnUserPreferenceChanged(Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			this.InvalidateDockAreas();
		}

		private void OnFormStyleSettingsChanged(PropChangeInfo propChange)
		{
			this.ApplyDisplayStyle();
			this.NotifyPropChange(UltraFormManagerPropertyIds.FormStyleSettings, propChange);
		}

		private void OnFormChanged(object sender, EventArgs e)
		{
			this.InvalidateDockAreas();
		}

		/// <summary>Takes the form's own border away while the manager draws the frame.</summary>
		private void ApplyDisplayStyle()
		{
			if (this.initializing || this.form == null || this.DesignMode)
				return;
			if (this.IsDrawingFrame)
				this.form.FormBorderStyle = FormBorderStyle.None;
			foreach (UltraFormDockArea dockArea in this.dockAreas)
				dockArea.UpdateExtent();
		}

		internal void Register(UltraFormDockArea dockArea)
		{
			if (!this.dockAreas.Contains(dockArea))
				this.dockAreas.Add(dockArea);
		}

		internal void Unregister(UltraFormDockArea dockArea)
		{
			this.dockAreas.Remove(dockArea);
		}

		private void InvalidateDockAreas()
		{
			foreach (UltraFormDockArea dockArea in this.dockAreas)
				dockArea.Invalidate();
		}

		/// <summary>The phase, roles and state a caption button's look is resolved for.</summary>
		internal struct ResolveAppearancePhaseInfo
		{
			private AppearanceResolutionPhase phase;
			private readonly UIRole uiRole;
			private readonly UIRole ownerUIRole;
			private readonly SystemButtonId menuId;
			private readonly bool drawAsActive;
			private readonly bool drawAsPressed;
			private readonly bool isMaximizedMdiChild;

			internal ResolveAppearancePhaseInfo(UIRole uiRole, UIRole ownerUIRole, SystemButtonId menuId, bool drawAsActive, bool drawAsPressed, bool isMaximizedMdiChild)
			{
				this.phase = AppearanceResolutionPhase.Initial;
				this.uiRole = uiRole;
				this.ownerUIRole = ownerUIRole;
				this.menuId = menuId;
				this.drawAsActive = drawAsActive;
				this.drawAsPressed = drawAsPressed;
				this.isMaximizedMdiChild = isMaximizedMdiChild;
			}

			internal AppearanceResolutionPhase Phase { get { return this.phase; } set { this.phase = value; } }
			internal UIRole UIRole { get { return this.uiRole; } }
			internal UIRole OwnerUIRole { get { return this.ownerUIRole; } }
			internal SystemButtonId MenuId { get { return this.menuId; } }
			internal bool DrawAsActive { get { return this.drawAsActive; } }
			internal bool DrawAsPressed { get { return this.drawAsPressed; } }
			internal bool IsMaximizedMdiChild { get { return this.isMaximizedMdiChild; } }
		}

		/// <summary>
		/// Resolves the look of a caption button through the phases: pressed and hot tracked first
		/// (when the button is), then its own, the owner's, and the defaults last.
		/// </summary>
		internal void ResolveCaptionButtonAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, SystemButtonId button, bool drawAsActive, bool drawAsPressed, bool isMaximizedMdiChild)
		{
			ResolveAppearancePhaseInfo phaseInfo = new ResolveAppearancePhaseInfo(null, null, button, drawAsActive, drawAsPressed, isMaximizedMdiChild);
			AppearanceResolutionPhase[] phases = { AppearanceResolutionPhase.Initial, AppearanceResolutionPhase.Pressed, AppearanceResolutionPhase.HotTrack,
				AppearanceResolutionPhase.Tool, AppearanceResolutionPhase.ToolOwner, AppearanceResolutionPhase.Final };
			foreach (AppearanceResolutionPhase phase in phases)
			{
				if (requestedProps == AppearancePropFlags.None)
					return;
				if ((phase == AppearanceResolutionPhase.Pressed && !drawAsPressed) || (phase == AppearanceResolutionPhase.HotTrack && !drawAsActive))
					continue;
				phaseInfo.Phase = phase;
				this.ResolveCaptionButtonAppearancePhase(ref phaseInfo, ref appearance, ref requestedProps);
			}
		}

		/// <summary>
		/// The built-in looks, given in the last phase: the caption's text color, and a close button that
		/// is hot tracked or pressed turns red with white text (other buttons take the caption's back color).
		/// </summary>
		private void ResolveCaptionButtonAppearancePhaseDefaults(ref ResolveAppearancePhaseInfo phaseInfo, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (phaseInfo.Phase == AppearanceResolutionPhase.Final)
				CaptionButtonsAppearances.ResolveDefaults(phaseInfo.MenuId, phaseInfo.DrawAsActive, phaseInfo.DrawAsPressed, SystemColors.ActiveCaptionText, ref appearance, ref requestedProps);
		}

		/// <summary>Resolves the caption's look: the active or inactive caption appearance over the defaults.</summary>
		internal void ResolveCaptionAreaAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool active)
		{
			if (this.HasFormStyleSettings)
			{
				if (active && this.formStyleSettings.HasCaptionAreaActiveAppearance)
					this.formStyleSettings.CaptionAreaActiveAppearance.MergeData(ref appearance, ref requestedProps);
				if (this.formStyleSettings.HasCaptionAreaAppearance)
					this.formStyleSettings.CaptionAreaAppearance.MergeData(ref appearance, ref requestedProps);
			}
			AppearanceData defaults = new AppearanceData();
			defaults.BackColor = active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
			defaults.ForeColor = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
			AppearanceData.Merge(ref appearance, ref defaults, ref requestedProps);
		}

		/// <summary>Resolves the border's look.</summary>
		internal void ResolveBorderAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.HasFormStyleSettings && this.formStyleSettings.HasFormBorderAppearance)
				this.formStyleSettings.FormBorderAppearance.MergeData(ref appearance, ref requestedProps);
			AppearanceData defaults = new AppearanceData();
			defaults.BackColor = SystemColors.ActiveBorder;
			AppearanceData.Merge(ref appearance, ref defaults, ref requestedProps);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				this.Form = null;
			base.Dispose(disposing);
		}
	}
}
