using System;
using System.Drawing;
using System.Drawing.Design;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace System.Drawing
{
	/// <summary>
	/// Identifies in which resources directory the assembly's bitmaps are in.
	/// </summary>
	[AttributeUsage( AttributeTargets.Assembly )]
	internal class BitmapSuffixInSameAssemblyAttribute : Attribute
	{
	}
}
