using System;
using Infragistics.Documents.Excel.Filtering;
using Infragistics.Documents.OfficeOpenXml.Excel;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// A column of a worksheet table, with the filter applied to it.
	/// </summary>
	public class WorksheetTableColumn
	{
		internal WorksheetTableColumn( string name )
		{
			this.Name = name;
		}

		public string Name { get; private set; }

		public Filter Filter { get; internal set; }
	}
}

namespace Infragistics.Documents.Excel.Filtering
{
	/// <summary>
	/// A filter on a table column.
	/// </summary>
	public abstract class Filter
	{
		internal Filter( WorksheetTableColumn owner )
		{
			this.Owner = owner;
		}

		public WorksheetTableColumn Owner { get; private set; }

		internal abstract bool HasSameData( Filter filter );
	}

	/// <summary>
	/// A filter that shows the rows whose dates fall from its start up to (not including) its end;
	/// the range comes from the derived filter and is worked out again when asked.
	/// </summary>
	public abstract class DateRangeFilter : Filter
	{
		internal DateRangeFilter( WorksheetTableColumn owner )
			: base( owner )
		{
			this.ReinitializeRange();
		}

		internal DateRangeFilter( WorksheetTableColumn owner, DateTime start, DateTime end )
			: base( owner )
		{
			this.Start = start;
			this.End = end;
		}

		public DateTime Start { get; private set; }

		public DateTime End { get; private set; }

		public bool MeetsCriteria( DateTime value )
		{
			return this.Start <= value && value < this.End;
		}

		public void ReinitializeRange()
		{
			DateTime start, end;
			this.ReinitializeRangeHelper( out start, out end );
			this.Start = start;
			this.End = end;
		}

		internal override bool HasSameData( Filter filter )
		{
			DateRangeFilter other = filter as DateRangeFilter;
			return other != null && other.Start == this.Start && other.End == this.End;
		}

		internal abstract void ReinitializeRangeHelper( out DateTime start, out DateTime end );

		/// <summary>
		/// The dynamic filter type written for this filter in a 2007 workbook.
		/// </summary>
		internal abstract ST_DynamicFilterType Type2007 { get; }
	}
}
