using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes SizeScale; the properties that its callers set are declared by the classes derived from it.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class SizeScaleDescription : Description
	{
		public override string Type
		{
			get { return "SizeScale"; }
		}
	}
}
