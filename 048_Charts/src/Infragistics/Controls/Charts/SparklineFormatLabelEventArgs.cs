/*
 * Carries a sparkline label's value together with its label text, and pairs itself with an
 * external Win.DataVisualization wrapper that is built around this instance when none is assigned.
 */
namespace Infragistics.Controls.Charts {
	using Infragistics.Portable.Runtime;

	using Infragistics.Controls;

	using Infragistics.Win;

	[XamWidgetAttribute()]
	[WFWidgetAttribute()]
	internal class SparklineFormatLabelEventArgs : IWidgetInternalObject
	{
		internal Infragistics.Win.DataVisualization.SparklineFormatLabelEventArgs ExternalObject;

		// IWidgetInternalObject's properties 
		internal virtual Win.DataVisualization.SparklineFormatLabelEventArgs CreateExternalObject()
		{
			return new Win.DataVisualization.SparklineFormatLabelEventArgs(this);
		}

		object IWidgetInternalObject.ExternalObject
		{
			// The created wrapper is not stored back, so while ExternalObject stays null each read
			// constructs a new wrapper.
			get { return this.ExternalObject ?? this.CreateExternalObject(); }
		}
		// ---

		#region Value

		public object Value { get; internal set; }
		#endregion Value

		#region Label

		/// <summary>
		/// Unlike Value, whose setter is internal, Label can be written from anywhere the type is
		/// visible.
		/// </summary>
		public string Label { get; set; }

		#endregion Label
	}
}
