using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Shared
{
	/// <summary>
	/// The editor of a component's About property in the designer.
	/// </summary>
	public class AboutDialogEditor : UITypeEditor
	{
	}

	/// <summary>
	/// The editor of a flags enum property in the designer.
	/// </summary>
	public class FlagsEnumUITypeEditor : UITypeEditor
	{
	}

	/// <summary>
	/// The converter of a property that holds a primitive type.
	/// </summary>
	public class PrimitiveTypeConverter : TypeConverter
	{
	}

	/// <summary>
	/// Names a property page that the designer shows for a component.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	public class UltraPropertyPageAttribute : Attribute
	{
		private string tabCaption;
		private string ultraPropControlTypeName;

		/// <summary>
		/// Names the page <paramref name="tabCaption"/>, shown by the control <paramref name="ultraPropControlType"/>.
		/// </summary>
		public UltraPropertyPageAttribute( string tabCaption, Type ultraPropControlType )
			: this( tabCaption, ultraPropControlType.AssemblyQualifiedName )
		{
		}

		/// <summary>
		/// Names the page <paramref name="tabCaption"/>, shown by the control named <paramref name="ultraPropControlType"/>.
		/// </summary>
		public UltraPropertyPageAttribute( string tabCaption, string ultraPropControlType )
		{
			this.tabCaption = tabCaption;
			this.ultraPropControlTypeName = ultraPropControlType;
		}

		/// <summary>
		/// The caption of the page's tab.
		/// </summary>
		public virtual string TabCaption
		{
			get { return this.tabCaption; }
		}

		/// <summary>
		/// The name of the control that shows the page.
		/// </summary>
		public string UltraPropControlTypeName
		{
			get { return this.ultraPropControlTypeName; }
		}
	}
}
