using System;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// The settings a control manager hands on to the controls it manages (enabled and visible state,
	/// element filters, styling, text rendering): each change is reported, and the derived manager
	/// copies it onto its controls.
	/// </summary>
	public abstract partial class UltraComponentControlManagerBase : IUltraControl
	{
		private bool enabled = true;
		private bool visible = true;
		private IUIElementCreationFilter creationFilter;
		private IUIElementCursorFilter cursorFilter;
		private IUIElementDrawFilter drawFilter;
		private string styleLibraryName = string.Empty;
		private string styleSetName = string.Empty;
		private TextRenderingMode textRenderingMode = TextRenderingMode.Default;
		private bool useAppStyling = true;

		/// <summary>Whether the managed controls are enabled.</summary>
		[DefaultValue(true)]
		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if (value == this.enabled)
					return;
				this.enabled = value;
				this.ChangeControlsEnabledState();
			}
		}

		/// <summary>Whether the managed controls are shown.</summary>
		[DefaultValue(true)]
		public virtual bool Visible
		{
			get { return this.visible; }
			set
			{
				if (value == this.visible)
					return;
				this.visible = value;
				this.ChangeControlsVisibleState();
			}
		}

		/// <summary>Changes the child elements the managed controls' elements create.</summary>
		[Browsable(false)]
		public IUIElementCreationFilter CreationFilter
		{
			get { return this.creationFilter; }
			set { this.SetProperty(ref this.creationFilter, value, UltraControlPropIds.CreationFilter); }
		}

		/// <summary>Chooses the cursor over the managed controls' elements.</summary>
		[Browsable(false)]
		public IUIElementCursorFilter CursorFilter
		{
			get { return this.cursorFilter; }
			set { this.SetProperty(ref this.cursorFilter, value, UltraControlPropIds.CursorFilter); }
		}

		/// <summary>Takes over steps of drawing the managed controls' elements.</summary>
		[Browsable(false)]
		public IUIElementDrawFilter DrawFilter
		{
			get { return this.drawFilter; }
			set { this.SetProperty(ref this.drawFilter, value, UltraControlPropIds.DrawFilter); }
		}

		/// <summary>The style library the managed controls use.</summary>
		[DefaultValue("")]
		public string StyleLibraryName
		{
			get { return this.styleLibraryName; }
			set { this.SetProperty(ref this.styleLibraryName, value ?? string.Empty, UltraControlPropIds.StyleLibraryName); }
		}

		/// <summary>The style set the managed controls look up in the style library.</summary>
		[DefaultValue("")]
		public string StyleSetName
		{
			get { return this.styleSetName; }
			set { this.SetProperty(ref this.styleSetName, value ?? string.Empty, UltraControlPropIds.StyleSetName); }
		}

		/// <summary>How the managed controls draw their text.</summary>
		[DefaultValue(TextRenderingMode.Default)]
		public TextRenderingMode TextRenderingMode
		{
			get { return this.textRenderingMode; }
			set
			{
				if (value == this.textRenderingMode)
					return;
				this.textRenderingMode = value;
				this.NotifyPropChange(UltraControlPropIds.TextRenderingMode);
			}
		}

		/// <summary>Whether the managed controls take their look from a style library.</summary>
		[DefaultValue(true)]
		public bool UseAppStyling
		{
			get { return this.useAppStyling; }
			set
			{
				if (value == this.useAppStyling)
					return;
				this.useAppStyling = value;
				this.NotifyPropChange(UltraControlPropIds.UseAppStyling);
			}
		}

		private void SetProperty<T>(ref T field, T value, UltraControlPropIds propId) where T : class
		{
			if (object.Equals(field, value))
				return;
			field = value;
			this.NotifyPropChange(propId);
			this.DirtyChildElements();
		}

		/// <summary>Hands <see cref="Enabled"/> on to the managed controls.</summary>
		protected virtual void ChangeControlsEnabledState()
		{
		}

		/// <summary>Hands <see cref="Visible"/> on to the managed controls.</summary>
		protected virtual void ChangeControlsVisibleState()
		{
		}

		/// <summary>Makes the managed controls build their elements again.</summary>
		protected virtual void DirtyChildElements()
		{
		}

		/// <summary>Makes the managed controls paint again.</summary>
		protected virtual void InvalidateControls()
		{
		}

		void IUltraControl.FireMouseEnterElement(UIElementEventArgs e)
		{
			this.OnMouseEnterElement(e);
		}

		void IUltraControl.FireMouseLeaveElement(UIElementEventArgs e)
		{
			this.OnMouseLeaveElement(e);
		}
	}

	public static partial class Utilities
	{
		/// <summary>
		/// The licence of <paramref name="instance"/> of the licensed <paramref name="type"/>; the licence
		/// provider throws a LicenseException when it grants none.
		/// </summary>
		public static UltraLicense ValidateLicense(Type type, object instance)
		{
			return LicenseManager.Validate(type, instance) as UltraLicense;
		}
	}

	/// <summary>The type beside whose namespace the controls' toolbox bitmaps are looked up.</summary>
	internal sealed class ControlBase
	{
	}
}

namespace Infragistics.Win.AppStyling
{
	public partial class ComponentRole
	{
		private readonly string componentRoleName;

		/// <param name="component">The control or component the role is for.</param>
		/// <param name="componentRoleName">The name of the component's role in a style library.</param>
		public ComponentRole(object component, string componentRoleName)
			: this(component)
		{
			this.componentRoleName = componentRoleName;
		}

		/// <summary>The name the component's role has in a style library.</summary>
		public string ComponentRoleName
		{
			get { return this.componentRoleName; }
		}

		/// <summary>The object that style changes are marshalled to: the component itself when it can invoke.</summary>
		protected virtual ISynchronizeInvoke SynchronizingObject
		{
			get { return this.Component as ISynchronizeInvoke; }
		}

		/// <summary>The names of the component's element roles, in the order of their ids.</summary>
		protected virtual string[] GetRoleNames()
		{
			return new string[0];
		}

		/// <summary>The style the role gives changed.</summary>
		protected virtual void OnStyleChanged()
		{
		}
	}
}
