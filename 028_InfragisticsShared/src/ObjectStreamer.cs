using System;
using System.Collections;

namespace Infragistics.Shared
{
	/// <summary>
	/// Collects the property values a component writes when its settings are saved: each value under
	/// its property name, in the order written.
	/// </summary>
	public class ObjectStreamer
	{
		#region Member Variables

		private IDictionary dictionary = new System.Collections.Specialized.ListDictionary();

		#endregion // Member Variables

		#region Properties

		/// <summary>
		/// The values written, by property name.
		/// </summary>
		public IDictionary Dictionary
		{
			get { return this.dictionary; }
		}

		#endregion // Properties
	}
}
