using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes WebPaneDragAction; the properties that its callers set are declared by the classes derived from it.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public abstract class WebPaneDragActionDescription : Description
	{
		public override string Type
		{
			get { return "WebPaneDragAction"; }
		}
	}

	public class WebPaneDragActionDescriptionMetadata
	{
		internal static void FillMetadata(Dictionary<string, string> metadata)
		{
		}
	}
}
