using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes Series; the properties that its callers set are declared by the classes derived from it.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public abstract class SeriesDescription : Description
	{
		public override string Type
		{
			get { return "Series"; }
		}
	}

	public class SeriesDescriptionMetadata
	{
		internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
		{
		}
	}
}
