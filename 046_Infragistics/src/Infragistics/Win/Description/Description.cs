using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// The base of the description classes: a plain record of a component's settings, named by its
	/// Type. Each setter marks its property dirty, so only the properties that were set are taken over.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class Description
	{
		private HashSet<string> _dirtyProperties = new HashSet<string>();

		/// <summary>
		/// The type name the description is registered under with a TypeDescriptionContext.
		/// </summary>
		public virtual string Type
		{
			get { return null; }
		}

		/// <summary>
		/// Records that the named property was set.
		/// </summary>
		protected void MarkDirty(string propertyName)
		{
			this._dirtyProperties.Add(propertyName);
		}

		/// <summary>
		/// Returns whether the named property was set.
		/// </summary>
		public bool IsDirty(string propertyName)
		{
			return this._dirtyProperties.Contains(propertyName);
		}
	}
}
