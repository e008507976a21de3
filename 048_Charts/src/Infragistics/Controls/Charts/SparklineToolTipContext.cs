/*
 * Exposes four double values, High, Low, First and Last, as EventArgs, and pairs itself with an
 * external Win.DataVisualization wrapper built around this instance when none is assigned.
 */
namespace Infragistics.Controls.Charts {
	using System;
	using Infragistics.Shared;


	using Infragistics.Portable.Runtime;

	using Infragistics.Controls;

	

	[WFWidgetAttribute()]
	internal class SparklineToolTipContext :  EventArgs, IWidgetInternalObject
	{
		internal Infragistics.Win.DataVisualization.SparklineToolTipContext ExternalObject;

		// IWidgetInternalObject's properties 
		internal virtual Win.DataVisualization.SparklineToolTipContext CreateExternalObject()
		{
			return new Win.DataVisualization.SparklineToolTipContext(this);
		}

		object IWidgetInternalObject.ExternalObject
		{
			// With ExternalObject null, every read returns a fresh wrapper because the created one
			// is never assigned.
			get { return this.ExternalObject ?? this.CreateExternalObject(); }
		}
		// ---

		#region High

		[WFSuppressWidgetMemberAttribute()]
		public double High
		{
		    // These auto-properties start at 0, so an unset value cannot be told apart from a real
		    // zero.
		    get;
		    set;
		}
		#endregion High

		#region Low

		[WFSuppressWidgetMemberAttribute()]
		public double Low
		{
		    get;
		    set;
		}
		#endregion Low

		#region First

		[WFSuppressWidgetMemberAttribute()]
		public double First
		{
		    get;
		    set;
		}
		#endregion First

		#region Last

		[WFSuppressWidgetMemberAttribute()]
		public double Last
		{
		    get;
		    set;
		}
		#endregion Last
	}
}
