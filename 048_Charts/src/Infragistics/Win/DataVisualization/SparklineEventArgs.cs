using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.DataVisualization
{
	/// <summary>
	/// The label of a sparkline value that is about to be drawn: read the value, set the label.
	/// </summary>
	public class SparklineFormatLabelEventArgs : EventArgs, IWidgetExternalObject
	{
		private readonly Infragistics.Controls.Charts.SparklineFormatLabelEventArgs _inner;

		internal SparklineFormatLabelEventArgs(Infragistics.Controls.Charts.SparklineFormatLabelEventArgs inner)
		{
			this._inner = inner;
		}

		public object Value
		{
			get { return this._inner.Value; }
		}

		public string Label
		{
			get { return this._inner.Label; }
			set { this._inner.Label = value; }
		}

		object IWidgetExternalObject.InternalObject
		{
			get { return this._inner; }
		}
	}

	/// <summary>
	/// What a sparkline's tooltip shows: the high, low, first and last values.
	/// </summary>
	public class SparklineToolTipContext : EventArgs, IWidgetExternalObject
	{
		private readonly Infragistics.Controls.Charts.SparklineToolTipContext _inner;

		internal SparklineToolTipContext(Infragistics.Controls.Charts.SparklineToolTipContext inner)
		{
			this._inner = inner;
		}

		public double High
		{
			get { return this._inner.High; }
		}

		public double Low
		{
			get { return this._inner.Low; }
		}

		public double First
		{
			get { return this._inner.First; }
		}

		public double Last
		{
			get { return this._inner.Last; }
		}

		object IWidgetExternalObject.InternalObject
		{
			get { return this._inner; }
		}
	}
}
