using System;
using System.ComponentModel;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>A component that reacts to changes of the user's system preferences (colors, fonts, metrics).</summary>
	public interface IHandleUserPreferenceChanged
	{
		/// <summary>The user's preferences changed.</summary>
		void OnUserPreferenceChanged(Microsoft.Win32.UserPreferenceChangedEventArgs e);
	}

	/// <summary>
	/// A component that manages controls of its own (dock areas, popups): it has a styling role and
	/// raises the element enter and leave events of the controls it manages.
	/// </summary>
	public abstract partial class UltraComponentControlManagerBase : UltraComponentBase
	{
		private ComponentRole componentRole;

		/// <summary>The component's styling role, created on first use.</summary>
		[Browsable(false)]
		public ComponentRole ComponentRole
		{
			get
			{
				if (this.componentRole == null)
					this.componentRole = this.CreateComponentRole();
				return this.componentRole;
			}
		}

		/// <summary>Creates the component's styling role.</summary>
		protected virtual ComponentRole CreateComponentRole()
		{
			return new ComponentRole(this);
		}

		/// <summary>The mouse entered an element of a managed control.</summary>
		public event UIElementEventHandler MouseEnterElement;

		/// <summary>The mouse left an element of a managed control.</summary>
		public event UIElementEventHandler MouseLeaveElement;

		/// <summary>Raises MouseEnterElement.</summary>
		protected internal virtual void OnMouseEnterElement(UIElementEventArgs e)
		{
			if (this.MouseEnterElement != null)
				this.MouseEnterElement(this, e);
		}

		/// <summary>Raises MouseLeaveElement.</summary>
		protected internal virtual void OnMouseLeaveElement(UIElementEventArgs e)
		{
			if (this.MouseLeaveElement != null)
				this.MouseLeaveElement(this, e);
		}
	}
}
