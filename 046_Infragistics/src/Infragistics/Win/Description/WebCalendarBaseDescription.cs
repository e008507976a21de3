/*
 * Holds the WebCalendarBase property values for the description system and records which have been
 * set; WebCalendarDescription builds on it. Each setter keeps the value in its field, then passes
 * the property's PascalCase name to MarkDirty, whatever the value.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes WebCalendarBase: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class WebCalendarBaseDescription : Description
	{
		public override string Type
		{
			get { return "WebCalendarBase"; }
		}

		/// <summary>
		/// Selection, WeekStart and Locale are plain strings that are not checked here; each stays
		/// null until set.
		/// </summary>
		private string _selection;
		[ClientName("selection")]
		public string Selection
		{
			get { return this._selection; }
			set
			{
				this._selection = value;
				this.MarkDirty("Selection");
			}
		}

		private bool _showWeekNumbers;
		[ClientName("showWeekNumbers")]
		public bool ShowWeekNumbers
		{
			get { return this._showWeekNumbers; }
			set
			{
				this._showWeekNumbers = value;
				this.MarkDirty("ShowWeekNumbers");
			}
		}

		private string _weekStart;
		[ClientName("weekStart")]
		public string WeekStart
		{
			get { return this._weekStart; }
			set
			{
				this._weekStart = value;
				this.MarkDirty("WeekStart");
			}
		}

		private string _locale;
		[ClientName("locale")]
		public string Locale
		{
			get { return this._locale; }
			set
			{
				this._locale = value;
				this.MarkDirty("Locale");
			}
		}

		/// <summary>
		/// The array is kept as given, so changing its elements later marks nothing dirty; only
		/// assigning a new array does, and the same holds for SpecialDates.
		/// </summary>
		private DateRangeDescriptorDescription[] _disabledDates;
		[ClientName("disabledDates")]
		public DateRangeDescriptorDescription[] DisabledDates
		{
			get { return this._disabledDates; }
			set
			{
				this._disabledDates = value;
				this.MarkDirty("DisabledDates");
			}
		}

		private DateRangeDescriptorDescription[] _specialDates;
		[ClientName("specialDates")]
		public DateRangeDescriptorDescription[] SpecialDates
		{
			get { return this._specialDates; }
			set
			{
				this._specialDates = value;
				this.MarkDirty("SpecialDates");
			}
		}
	}
}
