using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>
	/// Holds the strings that an application puts in place of a library's own resource strings.
	/// Each part's ResourceCustomizerLocator keeps one, and its SR asks it before the resources.
	/// </summary>
	public class ResourceCustomizer
	{
		private Hashtable customizedStrings = new Hashtable();

		/// <summary>
		/// Puts <paramref name="customizedText"/> in place of the resource string <paramref name="name"/>; null removes it.
		/// </summary>
		public void SetCustomizedString( string name, string customizedText )
		{
			lock ( this.customizedStrings )
			{
				if ( customizedText == null )
					this.customizedStrings.Remove( name );
				else
					this.customizedStrings[name] = customizedText;
			}
		}

		/// <summary>
		/// Returns the string set for the resource string <paramref name="name"/>, or null.
		/// </summary>
		public string GetCustomizedString( string name )
		{
			lock ( this.customizedStrings )
				return this.customizedStrings[name] as string;
		}
	}
}
