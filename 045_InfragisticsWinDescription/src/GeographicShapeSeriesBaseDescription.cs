using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes GeographicShapeSeriesBase; the properties that its callers set are declared by the classes derived from it.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public abstract class GeographicShapeSeriesBaseDescription : GeographicMapSeriesHostDescription
	{
		public override string Type
		{
			get { return "GeographicShapeSeriesBase"; }
		}
	}

	public class GeographicShapeSeriesBaseDescriptionMetadata
	{
		internal static void FillMetadata(TypeDescriptionContext context, Dictionary<string, string> metadata)
		{
			GeographicMapSeriesHostDescriptionMetadata.FillMetadata(context, metadata);
		}
	}
}
