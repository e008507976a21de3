using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	/// <summary>The built-in set of glyphs a check box or radio button draws.</summary>
	public enum GlyphStyle { Default, Standard, Office2007 }

	/// <summary>The part of an embeddable editor an appearance is resolved for.</summary>
	public enum EmbeddableEditorArea { Default, Text, Button, Custom, DisabledText, SpinButton, DropDownList }

	/// <summary>Draws the glyph of a toggle editor (the box or circle) for a check state.</summary>
	[Serializable]
	public abstract class GlyphInfoBase
	{
		private Size glyphSize = new Size(13, 13);

		/// <summary>The size the glyph is drawn at.</summary>
		public Size GlyphSize
		{
			get { return this.glyphSize; }
			set { this.glyphSize = value; }
		}

		/// <summary>Draws the glyph for <paramref name="checkState"/> into <paramref name="rect"/>.</summary>
		public abstract void DrawGlyph(Graphics graphics, Rectangle rect, CheckState checkState, bool enabled, bool flat);
	}

	/// <summary>The glyph of a check box: a box, ticked when checked, grey ticked when indeterminate.</summary>
	[Serializable]
	public class CheckBoxGlyphInfo : GlyphInfoBase
	{
		/// <inheritdoc/>
		public override void DrawGlyph(Graphics graphics, Rectangle rect, CheckState checkState, bool enabled, bool flat)
		{
			ButtonState state = flat ? ButtonState.Flat : ButtonState.Normal;
			if (checkState != CheckState.Unchecked)
				state |= ButtonState.Checked;
			if (!enabled)
				state |= ButtonState.Inactive;
			if (checkState == CheckState.Indeterminate)
				ControlPaint.DrawMixedCheckBox(graphics, rect, state);
			else
				ControlPaint.DrawCheckBox(graphics, rect, state);
		}
	}

	/// <summary>The glyph of a radio button: a circle, dotted when checked.</summary>
	[Serializable]
	public class RadioButtonGlyphInfo : GlyphInfoBase
	{
		/// <inheritdoc/>
		public override void DrawGlyph(Graphics graphics, Rectangle rect, CheckState checkState, bool enabled, bool flat)
		{
			ButtonState state = flat ? ButtonState.Flat : ButtonState.Normal;
			if (checkState == CheckState.Checked)
				state |= ButtonState.Checked;
			if (!enabled)
				state |= ButtonState.Inactive;
			ControlPaint.DrawRadioButton(graphics, rect, state);
		}
	}

	/// <summary>
	/// A check box glyph drawn from an image: a strip of square cells, one for each check state
	/// (unchecked, checked, indeterminate); a state past the strip's end takes its last cell.
	/// </summary>
	[Serializable]
	public class CheckBoxImageGlyphInfo : CheckBoxGlyphInfo
	{
		private readonly Image image;
		private readonly string description;

		public CheckBoxImageGlyphInfo(Image image, string description)
		{
			this.image = image;
			this.description = description;
			if (image != null)
				this.GlyphSize = new Size(image.Height, image.Height);
		}

		public Image Image { get { return this.image; } }
		public string Description { get { return this.description; } }

		/// <inheritdoc/>
		public override void DrawGlyph(Graphics graphics, Rectangle rect, CheckState checkState, bool enabled, bool flat)
		{
			if (this.image == null)
			{
				base.DrawGlyph(graphics, rect, checkState, enabled, flat);
				return;
			}
			int side = this.image.Height;
			int cells = Math.Max(1, this.image.Width / Math.Max(1, side));
			int index = Math.Min((int)checkState, cells - 1);
			graphics.DrawImage(this.image, rect, new Rectangle(index * side, 0, side, side), GraphicsUnit.Pixel);
		}
	}

	public partial struct UIElementDrawParams
	{
		private static readonly CheckBoxGlyphInfo standardCheckBoxGlyphInfo = new CheckBoxGlyphInfo();
		private static readonly CheckBoxGlyphInfo office2007CheckBoxGlyphInfo = new CheckBoxGlyphInfo();
		private static readonly RadioButtonGlyphInfo standardRadioButtonGlyphInfo = new RadioButtonGlyphInfo();
		private static readonly RadioButtonGlyphInfo office2007RadioButtonGlyphInfo = new RadioButtonGlyphInfo();

		/// <summary>The standard check box glyph.</summary>
		public static CheckBoxGlyphInfo StandardCheckBoxGlyphInfo { get { return standardCheckBoxGlyphInfo; } }

		/// <summary>The Office 2007 check box glyph.</summary>
		public static CheckBoxGlyphInfo Office2007CheckBoxGlyphInfo { get { return office2007CheckBoxGlyphInfo; } }

		/// <summary>The standard radio button glyph.</summary>
		public static RadioButtonGlyphInfo StandardRadioButtonGlyphInfo { get { return standardRadioButtonGlyphInfo; } }

		/// <summary>The Office 2007 radio button glyph.</summary>
		public static RadioButtonGlyphInfo Office2007RadioButtonGlyphInfo { get { return office2007RadioButtonGlyphInfo; } }
	}

	/// <summary>An editor that an owner (a control, a grid cell) hosts and draws its value with; its settings report their changes.</summary>
	public abstract partial class EmbeddableEditorBase : Infragistics.Shared.SubObjectBase
	{
	}

	/// <summary>The owner of an embeddable editor: answers the editor's questions about the value and its look.</summary>
	public abstract partial class EmbeddableEditorOwnerBase
	{
		/// <summary>Resolves the appearance of an area of the editor; false stops the editor resolving further.</summary>
		public virtual bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea)
		{
			return true;
		}
	}

	/// <summary>A control or component that exposes the embeddable editor it draws with.</summary>
	public interface IProvidesEmbeddableEditor
	{
		/// <summary>The editor.</summary>
		EmbeddableEditorBase Editor { get; }
	}

	/// <summary>
	/// The editor of a two or three state value (check box, radio button): it holds the looks of the
	/// states and decides which state a click leads to.
	/// </summary>
	public abstract class ToggleEditorBase : EmbeddableEditorBase
	{
		private AppearanceBase checkedAppearance;
		private AppearanceBase indeterminateAppearance;

		/// <summary>The look over the others while checked.</summary>
		public AppearanceBase CheckedAppearance
		{
			get
			{
				if (this.checkedAppearance == null)
					this.checkedAppearance = new Appearance();
				return this.checkedAppearance;
			}
			set { this.checkedAppearance = value; }
		}

		/// <summary>True when a checked look has been created.</summary>
		public bool HasCheckedAppearance
		{
			get { return this.checkedAppearance != null; }
		}

		/// <summary>The look over the others while indeterminate.</summary>
		public AppearanceBase IndeterminateAppearance
		{
			get
			{
				if (this.indeterminateAppearance == null)
					this.indeterminateAppearance = new Appearance();
				return this.indeterminateAppearance;
			}
			set { this.indeterminateAppearance = value; }
		}

		/// <summary>True when an indeterminate look has been created.</summary>
		public bool HasIndeterminateAppearance
		{
			get { return this.indeterminateAppearance != null; }
		}

		/// <summary>Drops the indeterminate look.</summary>
		public void ResetIndeterminateAppearance()
		{
			this.indeterminateAppearance = null;
		}

		/// <summary>True when the indeterminate look sets anything.</summary>
		public bool ShouldSerializeIndeterminateAppearance()
		{
			return this.indeterminateAppearance != null && this.indeterminateAppearance.ShouldSerialize();
		}

		/// <summary>
		/// The state a change from <paramref name="current"/> to <paramref name="proposed"/> ends in;
		/// the base allows every change.
		/// </summary>
		public virtual CheckState ValidateCheckState(CheckState current, CheckState proposed, bool allowAllUp)
		{
			return proposed;
		}
	}

	/// <summary>The check box editor; with <see cref="ThreeState"/> the indeterminate state is in the cycle.</summary>
	public class CheckEditor : ToggleEditorBase
	{
		private bool threeState;

		/// <summary>Whether a click cycles through the indeterminate state too.</summary>
		public bool ThreeState
		{
			get { return this.threeState; }
			set { this.threeState = value; }
		}
	}

	/// <summary>The radio button editor: a checked button stays checked when clicked unless all may be up.</summary>
	public class RadioButtonEditor : ToggleEditorBase
	{
		/// <inheritdoc/>
		public override CheckState ValidateCheckState(CheckState current, CheckState proposed, bool allowAllUp)
		{
			if (current == CheckState.Checked && proposed != CheckState.Checked && !allowAllUp)
				return CheckState.Checked;
			return proposed;
		}
	}

	/// <summary>
	/// Holds a component's appearances in numbered slots, each created on first use; a change of one
	/// is reported under the id of its slot.
	/// </summary>
	[Serializable]
	public partial class AppearancesManager : SubObjectBase
	{
		// held as objects: under Mono a binary stream gives no Enum[] back whose enums lie outside mscorlib
		private readonly object[] propIds;
		private readonly AppearanceBase[] appearances;

		/// <summary>Creates slots for <paramref name="propIds"/>, the id reported for each.</summary>
		public AppearancesManager(Enum[] propIds)
		{
			this.propIds = Array.ConvertAll<Enum, object>(propIds, id => id);
			this.appearances = new AppearanceBase[propIds.Length];
		}

		/// <summary>The appearance in <paramref name="index"/>, created on first use.</summary>
		public AppearanceBase GetAppearance(int index)
		{
			if (this.appearances[index] == null)
				this.SetAppearance(index, new Appearance());
			return this.appearances[index];
		}

		/// <summary>Puts <paramref name="appearance"/> in slot <paramref name="index"/>.</summary>
		public void SetAppearance(int index, AppearanceBase appearance)
		{
			if (this.appearances[index] == appearance)
				return;
			if (this.appearances[index] != null)
				this.appearances[index].SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			this.appearances[index] = appearance;
			if (appearance != null)
				appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange((Enum)this.propIds[index]);
		}

		/// <summary>True when slot <paramref name="index"/> holds an appearance.</summary>
		public bool HasAppearance(int index)
		{
			return this.appearances[index] != null;
		}

		/// <summary>True when the appearance in <paramref name="index"/> sets anything.</summary>
		public bool ShouldSerializeAppearance(int index)
		{
			return this.appearances[index] != null && this.appearances[index].ShouldSerialize();
		}

		/// <summary>Empties slot <paramref name="index"/>.</summary>
		public void ResetAppearance(int index)
		{
			this.SetAppearance(index, null);
		}

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			foreach (AppearanceBase appearance in this.appearances)
				if (appearance != null)
					appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
		}

		/// <summary>Reports a change of an appearance under its slot's id.</summary>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			int index = Array.IndexOf(this.appearances, propChange.Source);
			if (index >= 0)
				this.NotifyPropChange((Enum)this.propIds[index], propChange);
		}
	}

	public abstract partial class UltraComponentBase
	{
		/// <summary>Reports a change of <paramref name="propId"/> that <paramref name="trigger"/> caused.</summary>
		protected void NotifyPropChange(Enum propId, PropChangeInfo trigger)
		{
			this.OnPropertyChanged(new PropertyChangedEventArgs(new PropChangeInfo(this, propId, trigger)));
		}
	}

	internal static partial class NativeWindowMethods
	{
		[DllImport("user32", EntryPoint = "GetKeyState")]
		private static extern short GetKeyState(int virtualKey);

		/// <summary>The state of a key; negative while it is held down. A host without user32 reports it up.</summary>
		internal static short GetKeyStateApi(int virtualKey)
		{
			try
			{
				return GetKeyState(virtualKey);
			}
			catch (DllNotFoundException)
			{
				return 0;
			}
			catch (EntryPointNotFoundException)
			{
				return 0;
			}
		}
	}
}
