using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win
{
	// The interfaces and enums of the editor and value list framework that the schedule views (058) implement and pass.

	/// <summary>How an editor's element draws its borders and buttons.</summary>
	public enum EmbeddableElementDisplayStyle
	{
		Default, Standard, Office2000, OfficeXP, Office2003, VisualStudio2005, Office2007, WindowsVista, Office2010, Office2013, WebServer,
	}

	/// <summary>Whether an editor shows the button that opens the ink input panel.</summary>
	public enum ShowInkButton { Default, Always, Never, WhenInkAvailable }

	/// <summary>When an editor shows its buttons.</summary>
	public enum ShowEditorButtons { Default, Always, EditModeOnly, Never }

	/// <summary>Which way an editor converts a value: between its owner's value, its own and the displayed text.</summary>
	public enum ConversionDirection { OwnerToEditor, EditorToOwner, EditorToDisplay, DisplayToEditor }

	/// <summary>The owner of a text box that takes keys while nothing is being edited (the control passes them on).</summary>
	public interface ISilentTextBoxOwner
	{
		bool ShouldProcessDialogKey(Keys keyData);

		void OnKeyDown(KeyEventArgs e);

		void OnKeyPress(KeyPressEventArgs e);

		void OnKeyUp(KeyEventArgs e);
	}

	/// <summary>A control that a validator may check.</summary>
	public interface IValidatorClient
	{
		bool IsValidatorSupported { get; }
	}

	/// <summary>A listener to the text box an editor edits in.</summary>
	public interface IEmbeddableTextBoxListener
	{
		void OnKeyDown(KeyEventArgs e);

		void OnLeave();

		void OnTextChanged();
	}

	/// <summary>An element whose borders and buttons light up while the mouse is over it.</summary>
	public interface ISupportsActiveBorders
	{
		Color BackColor { get; }

		EmbeddableElementDisplayStyle DisplayStyle { get; }

		bool IsMouseOver { get; }

		void ResolveButtonAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, UIRole role, RoleState roleState);
	}

	/// <summary>A control that hosts a control element of its own.</summary>
	public interface IUltraControlElement
	{
		ControlUIElementBase MainUIElement { get; }
	}

	/// <summary>The owner of a dropped down value list: where it drops, how it looks, and what it hears of the list.</summary>
	public interface IValueListOwner
	{
		Control Control { get; }

		Control EditControl { get; }

		IUltraControl UltraControl { get; }

		EmbeddableElementDisplayStyle DisplayStyle { get; }

		ScrollBarLook ScrollBarLook { get; }

		ScrollBarViewStyle ScrollBarViewStyle { get; }

		Size SizeOfImages { get; }

		ImageList ImageList { get; }

		ValueListsCollection ValueLists { get; }

		bool IsDropDownList { get; }

		void OnCloseUp();

		void OnListGotFocus();

		void OnSelectedItemChanged();

		void OnSelectionChangeCommitted();

		void ResolveValueListAppearance(ref AppearanceData appData, AppearancePropFlags requestedProps);
	}

	/// <summary>The value lists of a control.</summary>
	public class ValueListsCollection : System.Collections.ObjectModel.Collection<ValueList>
	{
	}
}
