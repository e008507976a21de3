using System;
using System.ComponentModel;

namespace Infragistics.Web.UI
{
	/// <summary>
	/// A description whose text is looked up in the string table by key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		private bool _localized;

		public LocalizedDescriptionAttribute(string key) : base(key)
		{
		}

		public override string Description
		{
			get
			{
				if (!_localized)
				{
					_localized = true;
					string text = SR.GetString(base.DescriptionValue);
					if (!string.IsNullOrEmpty(text))
						this.DescriptionValue = text;
				}
				return base.Description;
			}
		}
	}

	/// <summary>
	/// A category whose name is looked up in the string table by key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedCategoryAttribute : CategoryAttribute
	{
		public LocalizedCategoryAttribute(string key) : base(key)
		{
		}

		protected override string GetLocalizedString(string value)
		{
			string text = SR.GetString(value);
			return string.IsNullOrEmpty(text) ? value : text;
		}
	}

	/// <summary>
	/// A default value that is looked up in the string table by key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDefaultValueAttribute : DefaultValueAttribute
	{
		public LocalizedDefaultValueAttribute(string key) : base(SR.GetString(key) ?? key)
		{
		}
	}

}

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A display name that is looked up in the string table by key.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
	{
		public LocalizedDisplayNameAttribute(string key) : base(SR.GetString(key) ?? key)
		{
		}
	}

	/// <summary>
	/// Names the arguments (name, type pairs) that a client-side event handler receives.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ClientSideEventArgumentsAttribute : Attribute
	{
		private string[] _arguments;

		public ClientSideEventArgumentsAttribute(params string[] arguments)
		{
			_arguments = arguments;
		}

		public string[] Arguments { get { return _arguments; } }
	}

	/// <summary>
	/// Whether the designer switches to design view when the property is edited.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SwitchToDesignViewAttribute : Attribute
	{
		private bool _switch;

		public SwitchToDesignViewAttribute(bool switchToDesignView)
		{
			_switch = switchToDesignView;
		}

		public bool SwitchToDesignView { get { return _switch; } }
	}

	/// <summary>
	/// Names the type of the object that owns the property.
	/// </summary>
	[AttributeUsage(AttributeTargets.All)]
	public sealed class ParentObjectTypeAttribute : Attribute
	{
		private Type _type;

		public ParentObjectTypeAttribute(Type type)
		{
			_type = type;
		}

		public Type ParentType { get { return _type; } }
	}
}
