using System;
using System.ComponentModel;

namespace Infragistics.Portable.Runtime
{
	/// <summary>
	/// Marks a class that the Xamarin widgets wrap, like the JS, JAVA, OBJC and WF forms.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class XamWidgetAttribute : WidgetAttribute
	{
		public XamWidgetAttribute()
		{
		}

		public XamWidgetAttribute(string name)
			: base(name)
		{
		}
	}
}
