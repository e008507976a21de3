#pragma warning disable 1607
using System;
using System.Reflection;
using System.Resources;

namespace Infragistics
{
	#region StringResourceLocationAttribute

	/// <summary>
	/// StringResourceLocationAttribute specifies the resource file location used by SR class.
	/// </summary>
	/// <remarks>
	/// This attribute will be used by SR class in reading
	/// string resources. Each product should define this attribute.
	/// If this attribute is not defined, exception will be generated when SR class is used.
	/// </remarks>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class StringResourceLocationAttribute : Attribute
	{
		/// <summary>
		/// Read by SR once, on first lookup. May hold several resource base names separated by ';';
		/// each becomes its own ResourceManager, searched in the order written.
		/// </summary>
		private string _Location;
		/// <summary>
		/// The convention is if the _Location will be one resource file and cannot be null.
		/// </summary>
		/// <remarks>
		/// Namespace is a required element if the _Location parameter is a Resource base name; 
		/// (you don't need to specify the namespace if the resource is installed into a satellite 
		/// assembly since the assembly provides the scope.)
		/// </remarks>
		public virtual string Location
		{
			get{return _Location;}
			private set{_Location = value;}
		}

		public StringResourceLocationAttribute(string location)
		{
			this.Location = location;
		}
	}
	#endregion //StringResourceLocationAttribute
} //namespace Infragistics
