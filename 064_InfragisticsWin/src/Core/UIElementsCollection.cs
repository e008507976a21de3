using System;
using System.Collections;

namespace Infragistics.Win
{
	/// <summary>The child elements of an element, in drawing order.</summary>
	public class UIElementsCollection : ArrayList
	{
		/// <summary>The element at <paramref name="index"/>.</summary>
		public new UIElement this[int index]
		{
			get { return (UIElement)base[index]; }
			set { base[index] = value; }
		}

		/// <summary>The elements as an array, safe to walk while the collection changes.</summary>
		public new UIElement[] ToArray()
		{
			return (UIElement[])base.ToArray(typeof(UIElement));
		}
	}
}
