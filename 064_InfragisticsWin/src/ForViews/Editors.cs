using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// The embeddable editor framework as the schedule views (058) use it: an editor hands an owner (a view) an
	// element that draws the owner's value for an owner context (an activity), and edits that value in place.

	/// <summary>The arguments of the editor's BeforeExitEditMode: a handler may cancel an exit that is not forced.</summary>
	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
		private readonly bool forceExit;
		private readonly bool applyChanges;

		public BeforeExitEditModeEventArgs(bool forceExit, bool applyChanges)
		{
			this.forceExit = forceExit;
			this.applyChanges = applyChanges;
		}

		/// <summary>True when the exit happens whatever a handler says.</summary>
		public bool ForceExit { get { return this.forceExit; } }

		/// <summary>True when the edited value is to be kept.</summary>
		public bool ApplyChanges { get { return this.applyChanges; } }
	}

	public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);

	/// <summary>Converts an editor's values on their way between the owner, the editor and the display.</summary>
	public interface IEditorDataFilter
	{
		object Convert(ConversionDirection direction, object value, Type destinationType, out bool isValidConversion);
	}

	public abstract partial class EmbeddableEditorBase
	{
		private readonly EmbeddableEditorOwnerBase defaultOwner;
		private EmbeddableUIElementBase elementBeingEdited;

		protected EmbeddableEditorBase()
		{
		}

		/// <summary>Creates an editor that answers its own questions through <paramref name="defaultOwner"/> when it has no other owner.</summary>
		protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner)
		{
			this.defaultOwner = defaultOwner;
		}

		/// <summary>The owner the editor was created with.</summary>
		public EmbeddableEditorOwnerBase DefaultOwner
		{
			get { return this.defaultOwner; }
		}

		/// <summary>Takes the settings of <paramref name="source"/> (as a clone does).</summary>
		protected internal virtual void InitializeFrom(EmbeddableEditorBase source)
		{
			this.DataFilter = source.DataFilter;
		}

		/// <summary>Gives the edit control the focus; false when the editor has none.</summary>
		public virtual bool Focus()
		{
			return false;
		}

		/// <summary>Raises ValueChanged.</summary>
		protected void RaiseValueChangedEvent()
		{
			this.OnValueChanged();
		}

		/// <summary><paramref name="value"/> converted to the owner's data type.</summary>
		protected object ValueToDataValue(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			bool isValid;
			return this.GetAutoConvertedDestinationValue(ConversionDirection.EditorToOwner, value, owner.GetDataType(ownerContext), out isValid, owner, ownerContext);
		}
		private object editValue;
		private bool isValid = true;

		public event CancelEventHandler BeforeEnterEditMode;
		public event EventHandler AfterEnterEditMode;
		public event BeforeExitEditModeEventHandler BeforeExitEditMode;
		public event EventHandler AfterExitEditMode;
		public event EventHandler ValueChanged;
		public event KeyEventHandler KeyDown;
		public event MouseEventHandler MouseDown;
		public event KeyPressEventHandler KeyPress;
		public event KeyEventHandler KeyUp;

		/// <summary>A key went down on the owner while the editor edits without the focus.</summary>
		internal void RaiseOwnerKeyDown(KeyEventArgs e)
		{
			this.OnOwnerKeyDown(e);
		}

		/// <summary>A key was typed on the owner while the editor edits without the focus.</summary>
		internal void RaiseOwnerKeyPress(KeyPressEventArgs e)
		{
			if (this.KeyPress != null)
				this.KeyPress(this, e);
		}

		/// <summary>A key went up on the owner while the editor edits without the focus.</summary>
		internal void RaiseOwnerKeyUp(KeyEventArgs e)
		{
			if (this.KeyUp != null)
				this.KeyUp(this, e);
		}

		/// <summary>Raises MouseDown for a press on <paramref name="element"/>; true when a handler took it.</summary>
		internal bool RaiseMouseDown(EmbeddableUIElementBase element, MouseEventArgs e)
		{
			if (this.MouseDown != null)
				this.MouseDown(element, e);
			return false;
		}

		/// <summary>The type of the element the editor draws with.</summary>
		public virtual Type GetEmbeddableElementType()
		{
			return typeof(EmbeddableUIElementBase);
		}

		/// <summary>Creates the element for <paramref name="ownerContext"/>; an editor that draws in its owner's elements has none.</summary>
		protected virtual EmbeddableUIElementBase CreateEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			throw new NotSupportedException();
		}

		/// <summary>The element that draws (and in edit mode edits) the owner's value for <paramref name="ownerContext"/>.</summary>
		public EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext, EmbeddableUIElementBase previousElement)
		{
			return this.GetEmbeddableElement(parentElement, owner, ownerContext, false, false, true, false, previousElement);
		}

		/// <summary>The element that draws (and in edit mode edits) the owner's value for <paramref name="ownerContext"/>.</summary>
		public virtual EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip, EmbeddableUIElementBase previousElement)
		{
			if (previousElement != null && previousElement.GetType() == this.GetEmbeddableElementType() && previousElement.Editor == this)
			{
				previousElement.SetParent(parentElement);
				previousElement.Initialize(owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
				return previousElement;
			}
			EmbeddableUIElementBase element = this.CreateEmbeddableElement(parentElement, owner, ownerContext);
			element.Initialize(owner, this, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
			return element;
		}

		/// <summary>The size the owner's value takes, with the borders when <paramref name="includeBorders"/>.</summary>
		public Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool includeEditElements, bool includeBorders)
		{
			return this.GetSize(owner, ownerContext, valueOnly, includeEditElements, includeBorders, 0);
		}

		/// <summary>The size the owner's value takes wrapped in <paramref name="maxWidth"/> (0 for no wrapping).</summary>
		public virtual Size GetSize(EmbeddableEditorOwnerBase owner, object ownerContext, bool valueOnly, bool includeEditElements, bool includeBorders, int maxWidth)
		{
			string text = this.GetDisplayText(owner, ownerContext);
			Control control = owner.GetControl(ownerContext);
			AppearanceData appearance = new AppearanceData();
			AppearancePropFlags flags = AppearancePropFlags.FontData;
			owner.ResolveAppearance(ownerContext, ref appearance, ref flags, EmbeddableEditorArea.Default, false, null);
			Font baseFont = control != null ? control.Font : Control.DefaultFont;
			Font font = appearance.CreateFont(baseFont);
			try
			{
				Size size;
				using (Graphics g = DrawUtility.GetCachedGraphics(control))
					size = Size.Ceiling(DrawUtility.MeasureString(g, text.Length == 0 ? " " : text, font ?? baseFont, maxWidth, null, DrawUtility.GetGdiDrawStringFlags(control)));
				if (includeBorders)
				{
					UIElementBorderStyle borderStyle;
					if (owner.GetBorderStyle(ownerContext, out borderStyle))
					{
						UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths(borderStyle);
						size.Width += widths.Left + widths.Right;
						size.Height += widths.Top + widths.Bottom;
					}
				}
				return size;
			}
			finally
			{
				if (font != null)
					font.Dispose();
			}
		}

		/// <summary>The text of <paramref name="value"/> as the owner formats it.</summary>
		public virtual string DataValueToText(object value, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			if (value == null || value is DBNull)
			{
				string nullText;
				return owner != null && owner.GetNullText(ownerContext, out nullText) ? nullText : string.Empty;
			}
			string format = null;
			IFormatProvider provider = null;
			if (owner != null)
				owner.GetFormatInfo(ownerContext, out format, out provider);
			IFormattable formattable = value as IFormattable;
			if (formattable != null && !string.IsNullOrEmpty(format))
				return formattable.ToString(format, provider);
			return Convert.ToString(value, provider ?? CultureInfo.CurrentCulture);
		}

		/// <summary>The text the element shows for the owner's value.</summary>
		internal string GetDisplayText(EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			if (this.IsInEditMode && this.elementBeingEdited != null && this.elementBeingEdited.OwnerContext == ownerContext)
				return this.CurrentEditText;
			return this.DataValueToText(owner.GetValue(ownerContext), owner, ownerContext);
		}

		/// <summary>True while an element is being edited.</summary>
		public bool IsInEditMode
		{
			get { return this.elementBeingEdited != null; }
		}

		/// <summary>The element being edited, or null.</summary>
		public EmbeddableUIElementBase ElementBeingEdited
		{
			get { return this.elementBeingEdited; }
		}

		/// <summary>The value being edited, converted from the edited text.</summary>
		public virtual object Value
		{
			get { return this.IsInEditMode ? this.GetEditorValue() : this.editValue; }
			set
			{
				if (object.Equals(this.editValue, value))
					return;
				this.editValue = value;
				this.OnValueChanged();
			}
		}

		/// <summary>False when the edited text does not convert to the owner's data type.</summary>
		public bool IsValid
		{
			get
			{
				if (this.IsInEditMode)
					this.GetEditValue();
				return this.isValid;
			}
		}

		/// <summary>The text being edited (the displayed text when not editing).</summary>
		protected virtual string CurrentEditText
		{
			get { return Convert.ToString(this.editValue); }
		}

		/// <summary>True when the editor edits in a control that can take the focus.</summary>
		public virtual bool CanFocus
		{
			get { return false; }
		}

		/// <summary>True when the edited text can be selected.</summary>
		public virtual bool SupportsSelectableText
		{
			get { return false; }
		}

		/// <summary>Selects all of the edited text.</summary>
		public virtual void SelectAll()
		{
		}

		private object GetEditValue()
		{
			string text = this.CurrentEditText;
			this.isValid = true;
			EmbeddableEditorOwnerBase owner = this.elementBeingEdited.Owner;
			Type type = owner.GetDataType(this.elementBeingEdited.OwnerContext);
			if (type == null || type == typeof(string) || type == typeof(object))
				return text;
			try
			{
				return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
			{
				this.isValid = false;
				return null;
			}
		}

		/// <summary>Starts editing <paramref name="element"/>'s value; false when a handler cancelled or the owner does not allow it.</summary>
		public bool EnterEditMode(EmbeddableUIElementBase element)
		{
			if (element == null)
				throw new ArgumentNullException("element");
			if (this.IsInEditMode && !this.ExitEditMode(false, true))
				return false;
			EmbeddableEditorOwnerBase owner = element.Owner;
			if (owner.IsReadOnly(element.OwnerContext) || !owner.IsEnabled(element.OwnerContext)
				|| !owner.OnEditorBeforeEnterEditMode(this, element.OwnerContext))
				return false;
			this.elementBeingEdited = element;
			this.IsEnteringEditMode = true;
			bool cancel = false;
			this.OnBeforeEnterEditMode(ref cancel);
			if (cancel)
			{
				this.elementBeingEdited = null;
				this.IsEnteringEditMode = false;
				return false;
			}
			this.editValue = owner.GetValue(element.OwnerContext);
			this.OnEnterEditMode(element);
			this.IsEnteringEditMode = false;
			element.Invalidate();
			this.OnAfterEnterEditMode();
			return true;
		}

		/// <summary>
		/// Ends editing; false when a handler cancelled an exit that is not forced. The handlers of
		/// BeforeExitEditMode take the edited value when <paramref name="applyChanges"/>.
		/// </summary>
		public bool ExitEditMode(bool forceExit, bool applyChanges)
		{
			if (!this.IsInEditMode)
				return true;
			bool cancel = false;
			this.OnBeforeExitEditMode(ref cancel, forceExit, applyChanges);
			if (cancel && !forceExit)
				return false;
			if (applyChanges && !cancel)
				this.editValue = this.GetEditValue();
			this.CloseUp();
			EmbeddableUIElementBase element = this.elementBeingEdited;
			this.OnExitEditMode(element);
			this.elementBeingEdited = null;
			if (element != null && !element.Disposed)
				element.Invalidate();
			this.OnAfterExitEditMode();
			return true;
		}

		/// <summary>Edit mode is about to begin on <see cref="ElementBeingEdited"/>: raises BeforeEnterEditMode.</summary>
		protected virtual void OnBeforeEnterEditMode(ref bool cancel)
		{
			CancelEventArgs e = new CancelEventArgs(cancel);
			if (this.BeforeEnterEditMode != null)
				this.BeforeEnterEditMode(this, e);
			cancel = e.Cancel;
		}

		/// <summary>Edit mode began: raises AfterEnterEditMode.</summary>
		protected virtual void OnAfterEnterEditMode()
		{
			if (this.AfterEnterEditMode != null)
				this.AfterEnterEditMode(this, EventArgs.Empty);
		}

		/// <summary>Edit mode is about to end: raises BeforeExitEditMode, whose handlers may cancel.</summary>
		protected virtual void OnBeforeExitEditMode(ref bool cancel, bool forceExit, bool applyChanges)
		{
			BeforeExitEditModeEventArgs e = new BeforeExitEditModeEventArgs(forceExit, applyChanges);
			e.Cancel = cancel;
			if (this.BeforeExitEditMode != null)
				this.BeforeExitEditMode(this, e);
			cancel = e.Cancel;
		}

		/// <summary>Edit mode ended: raises AfterExitEditMode.</summary>
		protected virtual void OnAfterExitEditMode()
		{
			if (this.AfterExitEditMode != null)
				this.AfterExitEditMode(this, EventArgs.Empty);
		}

		#region Drop down

		private bool isDroppedDown;

		/// <summary>True for an editor that drops something down (a list, a calendar).</summary>
		public virtual bool SupportsDropDown
		{
			get { return false; }
		}

		/// <summary>True while the drop down is shown.</summary>
		public bool IsDroppedDown
		{
			get { return this.isDroppedDown; }
		}

		/// <summary>Raised before the drop down shows; a handler may cancel it.</summary>
		public event CancelEventHandler BeforeDropDown;

		/// <summary>Raised after the drop down shows.</summary>
		public event EventHandler AfterDropDown;

		/// <summary>Raised after the drop down closes.</summary>
		public event EventHandler AfterCloseUp;

		/// <summary>Drops the drop down of the element being edited; true when it dropped.</summary>
		public bool DropDown()
		{
			if (!this.SupportsDropDown || this.isDroppedDown)
				return false;
			CancelEventArgs e = new CancelEventArgs();
			if (this.BeforeDropDown != null)
				this.BeforeDropDown(this, e);
			if (e.Cancel)
				return false;
			this.isDroppedDown = this.DoDropDown();
			if (this.isDroppedDown && this.AfterDropDown != null)
				this.AfterDropDown(this, EventArgs.Empty);
			return this.isDroppedDown;
		}

		/// <summary>Closes the drop down.</summary>
		public void CloseUp()
		{
			if (!this.isDroppedDown)
				return;
			this.DoCloseUp();
			if (!this.isDroppedDown)
				return;
			this.isDroppedDown = false;
			if (this.AfterCloseUp != null)
				this.AfterCloseUp(this, EventArgs.Empty);
		}

		/// <summary>Shows the drop down; true when it is shown.</summary>
		protected virtual bool DoDropDown()
		{
			return false;
		}

		/// <summary>Hides the drop down.</summary>
		protected virtual void DoCloseUp()
		{
		}

		#endregion Drop down

		#region Values

		/// <summary>True when the editor edits values of <paramref name="type"/>.</summary>
		public virtual bool CanEditType(Type type)
		{
			return type == typeof(string);
		}

		/// <summary>True when the editor shows values of <paramref name="type"/>.</summary>
		public virtual bool CanRenderType(Type type)
		{
			return true;
		}

		/// <summary>The type of value the editor edits.</summary>
		public virtual Type ExpectedType
		{
			get { return typeof(string); }
			set { }
		}

		/// <summary>Sets the value being edited.</summary>
		public virtual void SetEditorValueInternal(object newVal)
		{
			this.editValue = newVal;
			this.OnValueChanged();
		}

		/// <summary>The value being edited, from the edit control.</summary>
		protected virtual object GetEditorValue()
		{
			return this.GetEditValue();
		}

		/// <summary>False when <paramref name="destinationVal"/> may not go the way <paramref name="direction"/> says; <paramref name="message"/> says why.</summary>
		protected virtual bool IsDestinationValueValid(ConversionDirection direction, object destinationVal, EmbeddableEditorOwnerBase owner, object ownerContext, out string message)
		{
			message = string.Empty;
			return true;
		}

		/// <summary><paramref name="sourceVal"/> converted to <paramref name="destinationType"/>; <paramref name="isValidConversion"/> false when it does not convert.</summary>
		protected virtual object GetAutoConvertedDestinationValue(ConversionDirection direction, object sourceVal, Type destinationType, out bool isValidConversion, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			isValidConversion = true;
			if (sourceVal == null || destinationType == null || destinationType.IsInstanceOfType(sourceVal))
				return sourceVal;
			try
			{
				return Convert.ChangeType(sourceVal, Nullable.GetUnderlyingType(destinationType) ?? destinationType, CultureInfo.CurrentCulture);
			}
			catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
			{
				isValidConversion = false;
				return null;
			}
		}

		/// <summary><paramref name="value"/> converted the way <paramref name="direction"/> says; null when it is not valid.</summary>
		public object GetDataFilteredDestinationValue(object value, ConversionDirection direction, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			bool isValidConversion;
			return this.GetDataFilteredDestinationValue(value, direction, out isValidConversion, owner, ownerContext);
		}

		/// <summary>The text being edited converted the way <paramref name="direction"/> says.</summary>
		public object GetDataFilteredDestinationValue(ConversionDirection direction, out bool isValidConversion, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return this.GetDataFilteredDestinationValue(this.CurrentEditText, direction, out isValidConversion, owner, ownerContext);
		}

		/// <summary><paramref name="value"/> converted the way <paramref name="direction"/> says and checked; null when it is not valid.</summary>
		public object GetDataFilteredDestinationValue(object value, ConversionDirection direction, out bool isValidConversion, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			Type destinationType = direction == ConversionDirection.EditorToOwner ? owner.GetDataType(ownerContext)
				: direction == ConversionDirection.OwnerToEditor || direction == ConversionDirection.DisplayToEditor ? this.ExpectedType : typeof(string);
			object converted = this.DataFilter != null
				? this.DataFilter.Convert(direction, value, destinationType, out isValidConversion)
				: this.GetAutoConvertedDestinationValue(direction, value, destinationType, out isValidConversion, owner, ownerContext);
			string message;
			if (isValidConversion && !this.IsDestinationValueValid(direction, converted, owner, ownerContext, out message))
				isValidConversion = false;
			return isValidConversion ? converted : null;
		}

		#endregion Values

		/// <summary>Converts values between the owner, the editor and the display in place of the editor's own conversion; null for none.</summary>
		public IEditorDataFilter DataFilter { get; set; }

		/// <summary>Where the selection of the edited text starts.</summary>
		public virtual int SelectionStart
		{
			get { return 0; }
			set { }
		}

		/// <summary>The length of the selection of the edited text.</summary>
		public virtual int SelectionLength
		{
			get { return 0; }
			set { }
		}

		/// <summary>True when the editor takes <paramref name="keyData"/> itself while editing.</summary>
		public virtual bool IsInputKey(Keys keyData)
		{
			return false;
		}

		/// <summary>A key went down on the owner while editing.</summary>
		protected virtual void OnOwnerKeyDown(KeyEventArgs e)
		{
			this.OnKeyDown(e);
		}

		/// <summary>A copy of the editor for another owner.</summary>
		public virtual EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner)
		{
			return (EmbeddableEditorBase)this.MemberwiseClone();
		}

		/// <summary>The accessible object of the editor's element for <paramref name="ownerContext"/>.</summary>
		public virtual AccessibleObject CreateAccessibilityInstance(AccessibleObject parent, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			return new EmbeddableEditorAccessibleObject(parent, this, owner, ownerContext).AccessibleObject;
		}

		/// <summary>Edit mode began on <paramref name="element"/>: a derived editor shows its edit control.</summary>
		protected virtual void OnEnterEditMode(EmbeddableUIElementBase element)
		{
		}

		/// <summary>Edit mode ends on <paramref name="element"/>: a derived editor hides its edit control.</summary>
		protected virtual void OnExitEditMode(EmbeddableUIElementBase element)
		{
		}

		protected void OnValueChanged()
		{
			if (this.ValueChanged != null)
				this.ValueChanged(this, EventArgs.Empty);
		}

		/// <summary>A key went down in the edit control; true when a handler took it.</summary>
		protected bool OnKeyDown(KeyEventArgs e)
		{
			if (this.KeyDown != null)
				this.KeyDown(this, e);
			return e.Handled;
		}

		/// <summary>Shows the editors of a container in the properties of a control that takes one.</summary>
		public class EmbeddableEditorControlConverter : TypeConverter
		{
		}

		/// <summary>Shows the editor components of a container in the properties of a control that takes one.</summary>
		public class EmbeddableEditorComponentConverter : TypeConverter
		{
		}
	}

	public abstract partial class EmbeddableEditorOwnerBase
	{
		/// <summary>Resolves the appearance of the editor; false stops the editor resolving further.</summary>
		public bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool hotTracking)
		{
			return this.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, hotTracking, null);
		}

		/// <summary>Resolves the appearance of an area of the editor; false stops the editor resolving further.</summary>
		public bool ResolveAppearance(object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking)
		{
			return this.ResolveAppearance(ownerContext, ref appearance, ref requestedProps, area, hotTracking, null);
		}

		/// <summary>The value the editor shows for <paramref name="ownerContext"/>.</summary>
		public virtual object GetValue(object ownerContext) { return null; }

		/// <summary>The type of the value.</summary>
		public virtual Type GetDataType(object ownerContext) { return typeof(string); }

		/// <summary>The control the editor's elements are on.</summary>
		public virtual Control GetControl(object ownerContext) { return null; }

		/// <summary>The format and format provider of the value's text.</summary>
		public virtual void GetFormatInfo(object ownerContext, out string format, out IFormatProvider provider)
		{
			format = null;
			provider = null;
		}

		/// <summary>The text shown for a null value; false when the owner has none.</summary>
		public virtual bool GetNullText(object ownerContext, out string nullText)
		{
			nullText = string.Empty;
			return false;
		}

		public virtual bool IsEnabled(object ownerContext) { return true; }
		public virtual bool IsReadOnly(object ownerContext) { return false; }
		public virtual bool IsNullable(object ownerContext) { return true; }
		public virtual bool ShouldDrawFocus(object ownerContext) { return false; }
		public virtual bool EnterEditModeOnClick(object ownerContext) { return false; }
		public virtual object GetMinValue(object ownerContext) { return null; }
		public virtual object GetMaxValue(object ownerContext) { return null; }
		public virtual object GetExternalContext(object ownerContext) { return null; }
		public virtual EmbeddableUIElementBase GetEditorElement(object ownerContext) { return null; }
		public virtual EmbeddableEditorBase GetEditor(object ownerContext) { return null; }
		public virtual Size GetDropDownListOffset(object ownerContext) { return Size.Empty; }
		public virtual EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext) { return EmbeddableElementDisplayStyle.Default; }
		public virtual ShowInkButton GetShowInkButton(object ownerContext) { return ShowInkButton.Default; }
		public virtual DefaultableBoolean DrawAsActive(object ownerContext) { return DefaultableBoolean.Default; }
		public virtual bool DesignMode { get { return false; } }

		/// <summary>The editor is about to edit the value of <paramref name="ownerContext"/> (before its BeforeEnterEditMode); false keeps it from editing.</summary>
		public virtual bool OnEditorBeforeEnterEditMode(EmbeddableEditorBase editor, object ownerContext) { return true; }

		/// <summary>The element that shows the value of <paramref name="ownerContext"/> was double clicked; true when the owner took it (its parents then do not get it).</summary>
		public virtual bool OnEditorDoubleClick(object ownerContext) { return false; }

		/// <summary>The border the element draws; false when the owner leaves it to the editor.</summary>
		public virtual bool GetBorderStyle(object ownerContext, out UIElementBorderStyle borderStyle)
		{
			borderStyle = UIElementBorderStyle.None;
			return false;
		}

		/// <summary>The style of the editor's buttons; false when the owner leaves it to the editor.</summary>
		public virtual bool GetButtonStyle(object ownerContext, out UIElementButtonStyle buttonStyle)
		{
			buttonStyle = UIElementButtonStyle.Default;
			return false;
		}

		/// <summary>True when the owner maps <paramref name="keyData"/> to an action of its own while editing.</summary>
		public virtual bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element) { return false; }

		/// <summary>True when the value's text wraps.</summary>
		public virtual bool IsMultiLine(object ownerContext) { return false; }

		/// <summary>True when only the items of the editor's list may be chosen.</summary>
		public virtual bool MustSelectFromList(object ownerContext) { return false; }

		/// <summary>The styling role of the control the editor is on.</summary>
		public virtual AppStyling.ComponentRole GetComponentRole(object ownerContext)
		{
			UltraControlBase control = this.GetControl(ownerContext) as UltraControlBase;
			return control == null ? null : control.ComponentRole;
		}
	}

	/// <summary>The element of an embeddable editor: it draws the owner's value for its owner context.</summary>
	public abstract partial class EmbeddableUIElementBase : UIElement
	{
		private EmbeddableEditorBase editor;
		private EmbeddableEditorOwnerBase owner;
		private object ownerContext;
		private bool includeEditElements;
		private bool drawOuterBorders;

		protected EmbeddableUIElementBase(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext)
			: base(parentElement)
		{
			this.editor = editor;
			this.owner = owner;
			this.ownerContext = ownerContext;
		}

		protected EmbeddableUIElementBase(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
			: base(parentElement)
		{
			this.Initialize(owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip);
		}

		public EmbeddableEditorBase Editor { get { return this.editor; } }
		public EmbeddableEditorOwnerBase Owner { get { return this.owner; } }
		public object OwnerContext { get { return this.ownerContext; } }
		public bool IncludeEditElements { get { return this.includeEditElements; } }

		/// <summary>True while the editor edits this element.</summary>
		public virtual bool IsInEditMode
		{
			get { return this.editor != null && this.editor.ElementBeingEdited == this; }
		}

		private bool isToolTip;
		private bool reserveSpaceForEditElements;

		/// <summary>True while the mouse is over the element.</summary>
		public bool IsHotTracking
		{
			get { return this.IsMouseOverElement; }
		}

		/// <summary>True for an element that shows the value in a tool tip.</summary>
		public bool IsToolTip
		{
			get { return this.isToolTip; }
		}

		/// <summary>Whether the element draws its outer borders.</summary>
		public bool DrawOuterBorders
		{
			get { return this.drawOuterBorders; }
		}

		/// <summary>Whether the element keeps room for its buttons when it does not show them.</summary>
		public bool ReserveSpaceForEditElements
		{
			get { return this.reserveSpaceForEditElements; }
		}

		/// <summary>A double click on the element goes to its owner; the parents get it when the owner leaves it.</summary>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			if (this.owner == null || !this.owner.OnEditorDoubleClick(this.ownerContext))
				base.OnDoubleClick(adjustableArea);
		}

		/// <summary>Raises the editor's MouseDown for a press on the element; true when a handler took the press.</summary>
		protected internal bool RaiseMouseDownEvent(EmbeddableUIElementBase element, MouseEventArgs e, bool leftButton)
		{
			return this.editor != null && this.editor.RaiseMouseDown(element, e);
		}

		/// <summary>Sets into the appearance the defaults of the display style the owner gives.</summary>
		protected void MergeDisplayStyleAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.owner == null)
				return;
			EmbeddableElementDisplayStyle style = this.owner.GetDisplayStyle(this.ownerContext);
			if ((style == EmbeddableElementDisplayStyle.Office2007 || style == EmbeddableElementDisplayStyle.Office2010) && (requestedProps & AppearancePropFlags.BorderColor) != 0 && appearance.BorderColor.IsEmpty)
			{
				appearance.BorderColor = SystemColors.ControlDark;
				requestedProps &= ~AppearancePropFlags.BorderColor;
			}
		}

		/// <summary>False when the value does not fit in the element.</summary>
		public virtual bool IsDataFullyVisible
		{
			get { return true; }
		}

		/// <summary>Takes the element for another owner context, as the editor hands it out again.</summary>
		public void Initialize(EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext,
			bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
		{
			this.editor = editor;
			this.owner = owner;
			this.ownerContext = ownerContext;
			this.includeEditElements = includeEditElements;
			this.reserveSpaceForEditElements = reserveSpaceForEditElements;
			this.drawOuterBorders = drawOuterBorders;
			this.isToolTip = isToolTip;
			this.DirtyChildElements(false);
		}

		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				UIElementBorderStyle style;
				return this.drawOuterBorders && this.owner != null && this.owner.GetBorderStyle(this.ownerContext, out style) ? style : UIElementBorderStyle.None;
			}
		}

		public override bool Enabled
		{
			get { return base.Enabled && (this.owner == null || this.owner.IsEnabled(this.ownerContext)); }
		}

		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.owner == null || this.owner.ResolveAppearance(this.ownerContext, ref appearance, ref requestedProps, EmbeddableEditorArea.Default, false, null))
				base.InitAppearance(ref appearance, ref requestedProps);
		}
	}

	/// <summary>The accessible object of an editor's element for one owner context.</summary>
	public class EmbeddableEditorAccessibleObject : AccessibleObjectWrapper
	{
		private readonly AccessibleObject parent;
		private readonly EmbeddableEditorBase editor;
		private readonly EmbeddableEditorOwnerBase owner;
		private readonly object ownerContext;

		public EmbeddableEditorAccessibleObject(AccessibleObject parent, EmbeddableEditorBase editor, EmbeddableEditorOwnerBase owner, object ownerContext)
		{
			this.parent = parent;
			this.editor = editor;
			this.owner = owner;
			this.ownerContext = ownerContext;
		}

		public EmbeddableEditorBase Editor { get { return this.editor; } }
		public EmbeddableEditorOwnerBase Owner { get { return this.owner; } }
		public object OwnerContext { get { return this.ownerContext; } }

		/// <summary>The element the editor draws the owner context's value with.</summary>
		public UIElement UIElement
		{
			get { return this.owner.GetEditorElement(this.ownerContext); }
		}

		public override AccessibleObject Parent
		{
			get { return this.parent; }
		}

		public override string Value
		{
			get { return this.editor.DataValueToText(this.owner.GetValue(this.ownerContext), this.owner, this.ownerContext); }
		}

		public override Rectangle Bounds
		{
			get
			{
				UIElement element = this.owner.GetEditorElement(this.ownerContext);
				Control control = element == null ? null : element.Control;
				return control == null ? Rectangle.Empty : control.RectangleToScreen(element.Rect);
			}
		}

		/// <summary>The element a child accessible object stands for.</summary>
		protected virtual UIElement GetChildUIElement(AccessibleObjectWrapper child)
		{
			return null;
		}

		/// <summary>The accessible object of the editor's drop down button.</summary>
		public class DropDownButtonAccessibleObject : AccessibleObjectWrapper
		{
			private readonly EmbeddableEditorAccessibleObject editorAccessibleObject;

			public DropDownButtonAccessibleObject(EmbeddableEditorAccessibleObject editorAccessibleObject)
			{
				this.editorAccessibleObject = editorAccessibleObject;
			}

			public override AccessibleObject Parent
			{
				get { return this.editorAccessibleObject; }
			}

			public override AccessibleRole Role
			{
				get { return AccessibleRole.PushButton; }
			}

			public override void DoDefaultAction()
			{
				EmbeddableEditorBase editor = this.editorAccessibleObject.Editor;
				if (editor.IsDroppedDown)
					editor.CloseUp();
				else
					editor.DropDown();
			}
		}
	}
}
