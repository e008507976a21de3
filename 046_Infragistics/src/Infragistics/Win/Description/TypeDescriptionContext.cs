using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// The registry the description metadata classes fill: for each type name, the map of its
	/// property names to their types, and the constructor of its description.
	/// </summary>
	[DontObfuscate]
	public class TypeDescriptionContext
	{
		private Dictionary<string, Dictionary<string, string>> _metadata = new Dictionary<string, Dictionary<string, string>>();
		private Dictionary<string, Func<Description>> _constructors = new Dictionary<string, Func<Description>>();
		private HashSet<Dictionary<string, string>> _seen = new HashSet<Dictionary<string, string>>();

		/// <summary>
		/// Registers the property types of the type.
		/// </summary>
		public void Register(string type, Dictionary<string, string> metadata)
		{
			this._metadata[type] = metadata;
		}

		/// <summary>
		/// Registers the constructor of the type's description.
		/// </summary>
		public void RegisterDescriptionConstructor(string type, Func<Description> constructor)
		{
			this._constructors[type] = constructor;
		}

		/// <summary>
		/// Returns whether this context has already visited the metadata map.
		/// </summary>
		public bool HasMetadata(Dictionary<string, string> metadata)
		{
			return this._seen.Contains(metadata);
		}

		/// <summary>
		/// Records that this context visited the metadata map.
		/// </summary>
		public void MarkSeen(Dictionary<string, string> metadata)
		{
			this._seen.Add(metadata);
		}

		/// <summary>
		/// Returns the property types registered for the type, or null.
		/// </summary>
		public Dictionary<string, string> GetMetadata(string type)
		{
			Dictionary<string, string> metadata;
			this._metadata.TryGetValue(type, out metadata);
			return metadata;
		}

		/// <summary>
		/// Creates a description of the type through its registered constructor, or returns null.
		/// </summary>
		public Description CreateDescription(string type)
		{
			Func<Description> constructor;
			return this._constructors.TryGetValue(type, out constructor) ? constructor() : null;
		}
	}
}
