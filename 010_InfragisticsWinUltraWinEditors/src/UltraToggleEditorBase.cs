using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>Ids of the properties of the editor controls.</summary>
	public enum PropertyID { Appearance, HotTrackingAppearance, CheckedAppearance, IndeterminateAppearance, ThreeState, CheckState, GlyphInfo, GlyphStyle }

	/// <summary>Ids of the radio button's own properties.</summary>
	public enum RadioButtonPropertyIds { GroupManager }

	/// <summary>Ids of the radio button group manager's properties.</summary>
	public enum RadioButtonGroupManagerPropertyIds { AllowAllUp, Appearance, HotTrackingAppearance, CheckedAppearance }

	/// <summary>Ids of the radio button group manager's events.</summary>
	public enum UltraRadioButtonGroupManagerEventIds { SelectionChanged }

	/// <summary>Groups of the radio button group manager's events.</summary>
	public enum UltraRadioButtonGroupManagerEventGroups { AllEvents }

	/// <summary>The selection of a radio button group manager moved from one button to another.</summary>
	public class RadioButtonGroupManagerSelectionChangedEventArgs : EventArgs
	{
		private readonly UltraRadioButton previousSelectedRadioButton;
		private readonly UltraRadioButton selectedRadioButton;

		/// <summary>Creates the arguments; either button may be null.</summary>
		public RadioButtonGroupManagerSelectionChangedEventArgs(UltraRadioButton previousSelectedRadioButton, UltraRadioButton selectedRadioButton)
		{
			this.previousSelectedRadioButton = previousSelectedRadioButton;
			this.selectedRadioButton = selectedRadioButton;
		}

		/// <summary>The button checked before, or null.</summary>
		public UltraRadioButton PreviousSelectedRadioButton { get { return this.previousSelectedRadioButton; } }

		/// <summary>The button checked now, or null when all are up.</summary>
		public UltraRadioButton SelectedRadioButton { get { return this.selectedRadioButton; } }
	}

	/// <summary>The check state a change proposes; a handler may put another in its place.</summary>
	public class ValidateCheckStateEventArgs : EventArgs
	{
		private CheckState newCheckState;

		/// <summary>Creates the arguments for <paramref name="newCheckState"/>.</summary>
		public ValidateCheckStateEventArgs(CheckState newCheckState)
		{
			this.newCheckState = newCheckState;
		}

		/// <summary>The state the change ends in.</summary>
		public CheckState NewCheckState
		{
			get { return this.newCheckState; }
			set { this.newCheckState = value; }
		}
	}

	/// <summary>
	/// The base of the check editor and the radio button: holds the check state, cycles it when the
	/// control is clicked or the space bar pressed, raises CheckedChanged, draws the glyph and the text,
	/// and resolves the looks of the states. A derived class that is a licensed component is validated
	/// when created.
	/// </summary>
	[DefaultEvent("CheckedChanged")]
	public abstract class UltraToggleEditorBase : UltraControlBase, IProvidesEmbeddableEditor, System.ComponentModel.ISupportInitialize
	{
		/// <summary>The designer's initialization brackets; nothing waits for them.</summary>
		void System.ComponentModel.ISupportInitialize.BeginInit() { }

		void System.ComponentModel.ISupportInitialize.EndInit() { }

		internal UltraToggleControlUIElementBase mainElement;
		private readonly UltraLicense license;
		private readonly ToggleEditorBase toggleEditor;
		private readonly UltraToggleEditorOwnerInfoBase editorOwner;
		private CheckState checkState = CheckState.Unchecked;
		private AppearanceBase appearance;
		private AppearanceBase hotTrackingAppearance;
		private GlyphInfoBase glyphInfo;
		private GlyphStyle glyphStyle = GlyphStyle.Default;
		private bool useMnemonics = true;

		/// <summary>Creates the control with its editor and the editor's owner.</summary>
		protected UltraToggleEditorBase()
		{
			if (this is IUltraLicensedComponent)
				this.license = LicenseManager.Validate(this.GetType(), this) as UltraLicense;
			this.toggleEditor = this.CreateEditor();
			this.editorOwner = this.CreateEditorOwner();
			this.SetStyle(ControlStyles.Selectable | ControlStyles.StandardClick, true);
		}

		internal abstract ToggleEditorBase CreateEditor();

		internal abstract UltraToggleEditorOwnerInfoBase CreateEditorOwner();

		/// <summary>The licence the control was created with.</summary>
		[Browsable(false)]
		public UltraLicense License
		{
			get { return this.license; }
		}

		/// <summary>The editor that holds the looks of the states.</summary>
		internal ToggleEditorBase ToggleEditor
		{
			get { return this.toggleEditor; }
		}

		/// <summary>The editor the control draws with.</summary>
		[Browsable(false)]
		public EmbeddableEditorBase Editor
		{
			get { return this.toggleEditor; }
		}

		/// <summary>The owner that answers the editor's questions.</summary>
		internal UltraToggleEditorOwnerInfoBase EditorOwner
		{
			get { return this.editorOwner; }
		}

		#region State

		/// <summary>The check state.</summary>
		[Bindable(true), DefaultValue(CheckState.Unchecked)]
		public CheckState CheckState
		{
			get { return this.checkState; }
			set
			{
				if (this.checkState == value)
					return;
				this.checkState = value;
				this.Invalidate();
				this.NotifyPropChange(PropertyID.CheckState);
				this.OnCheckedChanged(EventArgs.Empty);
				this.SynchronizeRadioButtons(false);
			}
		}

		/// <summary>True when checked.</summary>
		[Bindable(true), DefaultValue(false)]
		public bool Checked
		{
			get { return this.checkState == CheckState.Checked; }
			set { this.CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
		}

		/// <summary>The check state as a value: true, false, or DBNull when indeterminate.</summary>
		[Browsable(false)]
		public object CheckedValue
		{
			get { return this.checkState == CheckState.Indeterminate ? (object)DBNull.Value : this.Checked; }
			set { this.CheckState = value is bool ? ((bool)value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate; }
		}

		/// <summary>Raised after the check state changes.</summary>
		public event EventHandler CheckedChanged;

		/// <summary>Raises <see cref="CheckedChanged"/>.</summary>
		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null)
				this.CheckedChanged(this, e);
		}

		/// <summary>Moves to the next state of a click: checked when not, else unchecked, as the editor allows.</summary>
		internal virtual void DoCheck()
		{
			ValidateCheckStateEventArgs e = new ValidateCheckStateEventArgs(this.Checked ? CheckState.Unchecked : CheckState.Checked);
			this.CheckEditor_ValidateCheckState(this, e);
			this.CheckState = e.NewCheckState;
		}

		/// <summary>Lets the editor put another state in place of the proposed one.</summary>
		internal void CheckEditor_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
		{
			e.NewCheckState = this.toggleEditor.ValidateCheckState(this.checkState, e.NewCheckState, this.editorOwner.AllowAllUp);
		}

		/// <summary>Copies the control's settings to the editor it draws with.</summary>
		internal virtual void SynchronizeEditorProperties()
		{
			this.Invalidate();
		}

		/// <summary>The state before the current one in the click cycle.</summary>
		internal virtual CheckState UIAGetPreviousCheckState()
		{
			return this.Checked ? CheckState.Unchecked : CheckState.Checked;
		}

		/// <summary>Keeps the other buttons of a group in step after a change; only radio buttons have any.</summary>
		internal virtual void SynchronizeRadioButtons(bool tabbedInto)
		{
		}

		/// <summary>A click moves the state on.</summary>
		protected override void OnClick(EventArgs e)
		{
			if (this.CanFocus)
				this.Focus();
			this.DoCheck();
			base.OnClick(e);
		}

		/// <summary>The space bar moves the state on.</summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
				this.DoCheck();
			base.OnKeyUp(e);
		}

		/// <summary>The mnemonic moves the state on.</summary>
		protected override bool ProcessMnemonic(char charCode)
		{
			if (this.useMnemonics && this.CanSelect && Control.IsMnemonic(charCode, this.Text))
			{
				this.DoCheck();
				return true;
			}
			return base.ProcessMnemonic(charCode);
		}

		/// <summary>The text is drawn again.</summary>
		protected override void OnTextChanged(EventArgs e)
		{
			this.Invalidate();
			base.OnTextChanged(e);
		}

		#endregion State

		#region Looks

		/// <summary>The control's look.</summary>
		public AppearanceBase Appearance
		{
			get
			{
				if (this.appearance == null)
					this.Appearance = new Infragistics.Win.Appearance();
				return this.appearance;
			}
			set
			{
				if (this.appearance != null)
					this.appearance.SubObjectPropChanged -= this.OnAppearanceChanged;
				this.appearance = value;
				if (this.appearance != null)
					this.appearance.SubObjectPropChanged += this.OnAppearanceChanged;
				this.Invalidate();
			}
		}

		private void OnAppearanceChanged(PropChangeInfo propChange)
		{
			this.Invalidate();
		}

		/// <summary>True when a look has been created.</summary>
		[Browsable(false)]
		public bool HasAppearance
		{
			get { return this.appearance != null; }
		}

		/// <summary>The look over the others while the mouse is over the control.</summary>
		public AppearanceBase HotTrackingAppearance
		{
			get
			{
				if (this.hotTrackingAppearance == null)
					this.hotTrackingAppearance = new Infragistics.Win.Appearance();
				return this.hotTrackingAppearance;
			}
			set { this.hotTrackingAppearance = value; }
		}

		/// <summary>True when a hot tracking look has been created.</summary>
		[Browsable(false)]
		public bool HasHotTrackingAppearance
		{
			get { return this.hotTrackingAppearance != null; }
		}

		/// <summary>The back color drawn behind the control, without touching the appearance.</summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Color BackColorInternal
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		/// <summary>Whether an ampersand in the text marks a mnemonic.</summary>
		[DefaultValue(true)]
		public bool UseMnemonics
		{
			get { return this.useMnemonics; }
			set { this.useMnemonics = value; this.Invalidate(); }
		}

		/// <summary>The glyph drawn for the states; null takes the glyph style's.</summary>
		[DefaultValue(null)]
		public virtual GlyphInfoBase GlyphInfo
		{
			get { return this.glyphInfo; }
			set
			{
				this.glyphInfo = value;
				this.NotifyPropChange(PropertyID.GlyphInfo);
				this.Invalidate();
			}
		}

		/// <summary>The built-in glyph set.</summary>
		[DefaultValue(GlyphStyle.Default)]
		public GlyphStyle GlyphStyle
		{
			get { return this.glyphStyle; }
			set { this.glyphStyle = value; this.Invalidate(); }
		}

		/// <summary>The glyph style used: Standard when none is set.</summary>
		internal GlyphStyle GlyphStyleResolved
		{
			get { return this.glyphStyle == GlyphStyle.Default ? GlyphStyle.Standard : this.glyphStyle; }
		}

		/// <summary>The glyph drawn.</summary>
		internal abstract GlyphInfoBase GlyphInfoResolved { get; }

		/// <summary>Resolves the look of the current state.</summary>
		public void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.ResolveAppearance(ref appearance, ref requestedProps, this.checkState);
		}

		/// <summary>Resolves the look of <paramref name="checkState"/>: the state's look, then the control's.</summary>
		public virtual void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, CheckState checkState)
		{
			if (checkState == CheckState.Checked && this.toggleEditor.HasCheckedAppearance)
				this.toggleEditor.CheckedAppearance.MergeData(ref appearance, ref requestedProps);
			if (checkState == CheckState.Indeterminate && this.toggleEditor.HasIndeterminateAppearance)
				this.toggleEditor.IndeterminateAppearance.MergeData(ref appearance, ref requestedProps);
			if (this.HasAppearance)
				this.appearance.MergeData(ref appearance, ref requestedProps);
		}

		/// <summary>Sizes an auto-sized control to its glyph and text.</summary>
		internal void UpdateSize()
		{
			if (!this.AutoSize)
				return;
			Size text = TextRenderer.MeasureText(this.Text, this.Font);
			this.Size = new Size(text.Width + 20, Math.Max(text.Height, 13) + 4);
		}

		/// <summary>Designer code starts setting properties.</summary>
		public void BeginInit()
		{
		}

		/// <summary>Designer code has set the properties: an auto-sized control takes its size.</summary>
		public void EndInit()
		{
			this.UpdateSize();
		}

		/// <summary>Reports a property change.</summary>
		internal void NotifyPropChange(Enum propId)
		{
			this.NotifyPropChange(propId, null);
		}

		/// <summary>Reports a property change that <paramref name="trigger"/> caused.</summary>
		internal void NotifyPropChange(object propId, PropChangeInfo trigger)
		{
			this.Invalidate();
		}

		#endregion Looks

		#region Accessibility

		/// <summary>The accessible object of a toggle editor: its state and default action follow the check state.</summary>
		protected class UltraToggleEditorAccessibleObject : Control.ControlAccessibleObject
		{
			/// <summary>Creates the object for <paramref name="owner"/>.</summary>
			public UltraToggleEditorAccessibleObject(UltraToggleEditorBase owner)
				: base(owner)
			{
			}

			/// <summary>Checked or not.</summary>
			public override AccessibleStates State
			{
				get
				{
					AccessibleStates state = base.State;
					UltraToggleEditorBase editor = (UltraToggleEditorBase)this.Owner;
					if (editor.CheckState == CheckState.Checked)
						state |= AccessibleStates.Checked;
					else if (editor.CheckState == CheckState.Indeterminate)
						state |= AccessibleStates.Mixed;
					return state;
				}
			}

			/// <summary>Clicks the control.</summary>
			public override void DoDefaultAction()
			{
				((UltraToggleEditorBase)this.Owner).DoCheck();
			}
		}

		/// <summary>The automation counterpart of a toggle editor.</summary>
		internal class UltraToggleEditorUIAutomationStub
		{
			private readonly UltraToggleEditorBase ultraToggleEditorBase;

			internal UltraToggleEditorUIAutomationStub(UltraToggleEditorBase ultraToggleEditorBase, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase editorOwner)
			{
				this.ultraToggleEditorBase = ultraToggleEditorBase;
			}

			internal UltraToggleEditorBase UltraToggleEditorBase
			{
				get { return this.ultraToggleEditorBase; }
			}
		}

		#endregion Accessibility
	}

	/// <summary>The main element of a toggle editor: the glyph at the left, the text beside it.</summary>
	public abstract class UltraToggleControlUIElementBase : ControlUIElementBase
	{
		private readonly UltraToggleEditorBase toggleControl;

		/// <summary>Creates the element of <paramref name="toggleControl"/>.</summary>
		protected UltraToggleControlUIElementBase(UltraToggleEditorBase toggleControl)
			: base(toggleControl, toggleControl)
		{
			this.toggleControl = toggleControl;
		}

		/// <summary>The control's resolved look of its current state.</summary>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			bool hot = this.IsMouseOver && this.toggleControl.HasHotTrackingAppearance;
			this.toggleControl.EditorOwner.ResolveAppearance(this, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, hot, null);
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>Draws the glyph and the text.</summary>
		protected override void DrawForeground(ref UIElementDrawParams drawParams)
		{
			Rectangle rect = this.RectInsideBorders;
			GlyphInfoBase glyph = this.toggleControl.GlyphInfoResolved ?? UIElementDrawParams.StandardCheckBoxGlyphInfo;
			Size size = glyph.GlyphSize;
			Rectangle glyphRect = new Rectangle(rect.X + 1, rect.Y + (rect.Height - size.Height) / 2, size.Width, size.Height);
			glyph.DrawGlyph(drawParams.Graphics, glyphRect, this.toggleControl.CheckState, this.toggleControl.Enabled, this.toggleControl.GlyphStyleResolved == GlyphStyle.Office2007);
			Rectangle textRect = new Rectangle(glyphRect.Right + 4, rect.Y, Math.Max(0, rect.Right - glyphRect.Right - 4), rect.Height);
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | (this.toggleControl.UseMnemonics ? 0 : TextFormatFlags.NoPrefix);
			TextRenderer.DrawText(drawParams.Graphics, this.toggleControl.Text, drawParams.Font, textRect, drawParams.TextColor, flags);
		}
	}

	/// <summary>The owner of a toggle editor's editor: resolves the looks through the control.</summary>
	public abstract class UltraToggleEditorOwnerInfoBase : EmbeddableEditorOwnerBase
	{
		private readonly UltraToggleEditorBase toggleEditorBaseControl;

		/// <summary>Creates the owner for <paramref name="control"/>.</summary>
		protected UltraToggleEditorOwnerInfoBase(UltraToggleEditorBase control)
		{
			this.toggleEditorBaseControl = control;
		}

		/// <summary>The control.</summary>
		protected UltraToggleEditorBase ToggleEditorBaseControl
		{
			get { return this.toggleEditorBaseControl; }
		}

		/// <summary>Whether a checked button may be unchecked by a click; only radio buttons say so.</summary>
		internal virtual bool AllowAllUp
		{
			get { return true; }
		}
	}

	/// <summary>The main element of a radio button.</summary>
	public class UltraRadioButtonControlUIElement : UltraToggleControlUIElementBase
	{
		/// <summary>Creates the element of <paramref name="radioButton"/>.</summary>
		public UltraRadioButtonControlUIElement(UltraRadioButton radioButton)
			: base(radioButton)
		{
		}
	}

	/// <summary>The owner of a radio button's editor: a checked button stays checked unless its group allows all up.</summary>
	public class UltraRadioButtonEditorOwnerInfo : UltraToggleEditorOwnerInfoBase
	{
		/// <summary>Creates the owner for <paramref name="radioButton"/>.</summary>
		public UltraRadioButtonEditorOwnerInfo(UltraRadioButton radioButton)
			: base(radioButton)
		{
		}

		/// <summary>Resolves the look of the button's state.</summary>
		public override bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
		{
			if (hotTracking && this.ToggleEditorBaseControl.HasHotTrackingAppearance)
				this.ToggleEditorBaseControl.HotTrackingAppearance.MergeData(ref appearance, ref requestedProps);
			this.ToggleEditorBaseControl.ResolveAppearance(ref appearance, ref requestedProps);
			return true;
		}

		internal override bool AllowAllUp
		{
			get { return ((UltraRadioButton)this.ToggleEditorBaseControl).AllowAllUpResolved; }
		}
	}
}
