/*
 * Holds the WebCalendar property values for the description system, on top of those
 * WebCalendarBaseDescription keeps, and records which are set. Type overrides the base name, so a
 * description of this class reports WebCalendar. Each setter stores its value and then calls
 * MarkDirty with the property's PascalCase name, so setting a value equal to the old one is still
 * recorded.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes WebCalendar: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class WebCalendarDescription : WebCalendarBaseDescription
	{
		public override string Type
		{
			get { return "WebCalendar"; }
		}

		/// <summary>
		/// Reads DateTime.MinValue until set, as ActiveDate does.
		/// </summary>
		private DateTime _value;
		[ClientName("value")]
		public DateTime Value
		{
			get { return this._value; }
			set
			{
				this._value = value;
				this.MarkDirty("Value");
			}
		}

		/// <summary>
		/// The array is held by reference: editing its elements does not call MarkDirty, so
		/// reassign the array to record a change.
		/// </summary>
		private DateTime[] _values;
		[ClientName("values")]
		public DateTime[] Values
		{
			get { return this._values; }
			set
			{
				this._values = value;
				this.MarkDirty("Values");
			}
		}

		private DateTime _activeDate;
		[ClientName("activeDate")]
		public DateTime ActiveDate
		{
			get { return this._activeDate; }
			set
			{
				this._activeDate = value;
				this.MarkDirty("ActiveDate");
			}
		}

		private bool _hideOutsideDays;
		[ClientName("hideOutsideDays")]
		public bool HideOutsideDays
		{
			get { return this._hideOutsideDays; }
			set
			{
				this._hideOutsideDays = value;
				this.MarkDirty("HideOutsideDays");
			}
		}

		private bool _hideHeader;
		[ClientName("hideHeader")]
		public bool HideHeader
		{
			get { return this._hideHeader; }
			set
			{
				this._hideHeader = value;
				this.MarkDirty("HideHeader");
			}
		}

		private string _headerOrientation;
		[ClientName("headerOrientation")]
		public string HeaderOrientation
		{
			get { return this._headerOrientation; }
			set
			{
				this._headerOrientation = value;
				this.MarkDirty("HeaderOrientation");
			}
		}

		private string _orientation;
		[ClientName("orientation")]
		public string Orientation
		{
			get { return this._orientation; }
			set
			{
				this._orientation = value;
				this.MarkDirty("Orientation");
			}
		}

		/// <summary>
		/// A double, not a whole number, like the other numeric properties of these descriptions.
		/// </summary>
		private double _visibleMonths;
		[ClientName("visibleMonths")]
		public double VisibleMonths
		{
			get { return this._visibleMonths; }
			set
			{
				this._visibleMonths = value;
				this.MarkDirty("VisibleMonths");
			}
		}

		private string _activeView;
		[ClientName("activeView")]
		public string ActiveView
		{
			get { return this._activeView; }
			set
			{
				this._activeView = value;
				this.MarkDirty("ActiveView");
			}
		}

		/// <summary>
		/// Nested descriptions are held by reference too; changes made inside them are not marked
		/// through this setter.
		/// </summary>
		private CalendarFormatOptionsDescription _formatOptions;
		[ClientName("formatOptions")]
		public CalendarFormatOptionsDescription FormatOptions
		{
			get { return this._formatOptions; }
			set
			{
				this._formatOptions = value;
				this.MarkDirty("FormatOptions");
			}
		}

		private CalendarResourceStringsDescription _resourceStrings;
		[ClientName("resourceStrings")]
		public CalendarResourceStringsDescription ResourceStrings
		{
			get { return this._resourceStrings; }
			set
			{
				this._resourceStrings = value;
				this.MarkDirty("ResourceStrings");
			}
		}

		private string _size;
		[ClientName("size")]
		public string Size
		{
			get { return this._size; }
			set
			{
				this._size = value;
				this.MarkDirty("Size");
			}
		}

		/// <summary>
		/// Named like the checkbox's ChangeRef, which its metadata types as EventRef::change, so
		/// this string stands for the change event rather than a value.
		/// </summary>
		private string _changeRef;
		[ClientName("changeRef")]
		public string ChangeRef
		{
			get { return this._changeRef; }
			set
			{
				this._changeRef = value;
				this.MarkDirty("ChangeRef");
			}
		}
	}
}
