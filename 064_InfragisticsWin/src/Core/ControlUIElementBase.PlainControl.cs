using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	// The mouse of a control that is no UltraControlBase and shows a main element of the framework
	// (IUltraControlElement, such as the calendar combo's drop down): its element takes the control's
	// mouse messages as an UltraControlBase hands them on.
	public abstract partial class ControlUIElementBase
	{
		private void TakeMouseOf(Control control)
		{
			if (!(control is IUltraControlElement) || control is UltraControlBase)
				return;

			control.MouseMove += (sender, e) => this.ProcessMouseMove(e);
			control.MouseDown += (sender, e) => this.ProcessMouseDown(e);
			control.MouseUp += (sender, e) => this.ProcessMouseUp(e);
			control.MouseLeave += (sender, e) => this.ProcessMouseLeave();
			control.MouseHover += (sender, e) => this.ProcessMouseHover();
		}
	}
}
