using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes CustomMapImagery: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class CustomMapImagery : GeographicMapImageryDescription
	{
		public override string Type
		{
			get { return "CustomMapImagery"; }
		}

		private string _getTileImageUriRef;
		[ClientName("getTileImageUriRef")]
		public string GetTileImageUriRef
		{
			get { return this._getTileImageUriRef; }
			set
			{
				this._getTileImageUriRef = value;
				this.MarkDirty("GetTileImageUriRef");
			}
		}
	}
}
