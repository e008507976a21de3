using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public static partial class Utilities
	{
		/// <summary>True when asserts may be shown (a debug build).</summary>
		public static bool CanAssert
		{
			get
			{
#if DEBUG
				return true;
#else
				return false;
#endif
			}
		}

		/// <summary>True when <paramref name="form"/> (or the MDI parent it is a child of) is the active form.</summary>
		public static bool IsFormActive(Form form)
		{
			if (form == null)
				return false;
			Form active = Form.ActiveForm;
			return active == form || (form.IsMdiChild && active == form.MdiParent && form.MdiParent.ActiveMdiChild == form);
		}

		/// <summary>Makes <paramref name="owner"/> the owner of <paramref name="form"/> (null for none).</summary>
		public static void SetOwner(Form form, Form owner)
		{
			if (form != null && form.Owner != owner)
				form.Owner = owner;
		}

		/// <summary>Activates <paramref name="form"/>.</summary>
		public static void ActivateForm(Form form)
		{
			if (form != null && !form.IsDisposed)
				form.Activate();
		}
	}

	/// <summary>Helpers for windows that drop down over a form.</summary>
	public static partial class DropDownManager
	{
		/// <summary>True when the form that holds <paramref name="control"/> stays on top.</summary>
		public static bool IsTopMost(Control control)
		{
			Form form = control == null ? null : control.FindForm();
			return form != null && form.TopMost;
		}
	}
}

namespace Infragistics.Win
{
	public static partial class Utilities
	{
		/// <summary>Places <paramref name="form"/> at the top right of the primary screen's working area.</summary>
		public static void PositionFormAtTopRightScreenEdge(System.Windows.Forms.Form form)
		{
			System.Drawing.Rectangle area = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
			form.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			form.Location = new System.Drawing.Point(area.Right - form.Width, area.Top);
		}
	}
}
