using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes GeographicXYTriangulatingSeries; the properties that its callers set are declared by the classes derived from it.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public abstract class GeographicXYTriangulatingSeriesDescription : GeographicMapSeriesHostDescription
	{
		public override string Type
		{
			get { return "GeographicXYTriangulatingSeries"; }
		}
	}

	public class GeographicXYTriangulatingSeriesDescriptionMetadata
	{
		internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
		{
			GeographicMapSeriesHostDescriptionMetadata.FillMetadata(context, metadata);
		}
	}
}
