// Stand-in for Infragistics.Win.AppStyling.Definitions.AppStyleProperty, the description of a custom property
// that a control offers to application styling; no part of this repository declares its namespace. It keeps
// what the list view's custom property infos (011) give it.
using System;

namespace Infragistics.Win.AppStyling.Definitions
{
	public class AppStyleProperty
	{
		public AppStyleProperty( string name, Type type, object defaultValue, object defaultValueProperty, string description )
		{
			this.Name = name;
			this.Type = type;
			this.DefaultValue = defaultValue;
			this.DefaultValueProperty = defaultValueProperty;
			this.Description = description;
		}

		public string Name { get; private set; }
		public Type Type { get; private set; }
		public object DefaultValue { get; private set; }
		public object DefaultValueProperty { get; private set; }
		public string Description { get; private set; }
	}
}
