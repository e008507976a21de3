using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes WebRangeSliderValue: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class WebRangeSliderValueDescription : Description
	{
		public override string Type
		{
			get { return "WebRangeSliderValue"; }
		}

		private double _lower;
		[ClientName("lower")]
		public double Lower
		{
			get { return this._lower; }
			set
			{
				this._lower = value;
				this.MarkDirty("Lower");
			}
		}

		private double _upper;
		[ClientName("upper")]
		public double Upper
		{
			get { return this._upper; }
			set
			{
				this._upper = value;
				this.MarkDirty("Upper");
			}
		}
	}
}
