using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes CategoryAxisBase; the properties that its callers set are declared by the classes derived from it.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public abstract class CategoryAxisBaseDescription : Description
	{
		public override string Type
		{
			get { return "CategoryAxisBase"; }
		}
	}

	public class CategoryAxisBaseDescriptionMetadata
	{
		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
		}
	}
}
