using System;
using System.Globalization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region FormattedTimeSpan

	/// <summary>
	/// A span of time with the unit it is shown in, as a task's duration.
	/// </summary>
	public struct FormattedTimeSpan
	{
		private readonly TimeSpan timeSpan;
		private readonly TimeSpanFormat format;

		/// <summary>
		/// Creates a span shown in the unit.
		/// </summary>
		public FormattedTimeSpan( TimeSpan timeSpan, TimeSpanFormat format )
		{
			this.timeSpan = timeSpan;
			this.format = format;
		}

		/// <summary>
		/// Returns the span of time.
		/// </summary>
		public TimeSpan TimeSpan
		{
			get { return this.timeSpan; }
		}

		/// <summary>
		/// Returns the unit the span is shown in.
		/// </summary>
		public TimeSpanFormat Format
		{
			get { return this.format; }
		}
	}

	#endregion // FormattedTimeSpan
}
