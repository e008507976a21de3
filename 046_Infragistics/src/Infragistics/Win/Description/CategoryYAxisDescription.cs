/*
 * Holds the CategoryYAxis property values for the description system and records which of them
 * have been set. Type names the described type. Each property keeps a backing field and carries a
 * camel-case ClientName; its setter passes the property's own PascalCase name to MarkDirty.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes CategoryYAxis: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class CategoryYAxisDescription : CategoryAxisBaseDescription
	{
		public override string Type
		{
			// The described type's name, the same kind of name under which
			// WebCheckboxBaseDescriptionMetadata registers its constructor and map.
			get { return "CategoryYAxis"; }
		}

		private double _interval;
		[ClientName("interval")]
		public double Interval
		{
			get { return this._interval; }
			set
			{
				// Setting a value marks it dirty even when it equals the stored one; until set,
				// the field reads 0.
				this._interval = value;
				this.MarkDirty("Interval");
			}
		}

		private double _actualInterval;
		[ClientName("actualInterval")]
		public double ActualInterval
		{
			get { return this._actualInterval; }
			set
			{
				this._actualInterval = value;
				this.MarkDirty("ActualInterval");
			}
		}

		private double _minorInterval;
		[ClientName("minorInterval")]
		public double MinorInterval
		{
			get { return this._minorInterval; }
			set
			{
				this._minorInterval = value;
				this.MarkDirty("MinorInterval");
			}
		}

		private double _actualMinorInterval;
		[ClientName("actualMinorInterval")]
		public double ActualMinorInterval
		{
			get { return this._actualMinorInterval; }
			set
			{
				this._actualMinorInterval = value;
				this.MarkDirty("ActualMinorInterval");
			}
		}

		/// <summary>
		/// Named like ChangeRef, which the checkbox metadata types as EventRef::change, so this
		/// string stands for an event rather than a value.
		/// </summary>
		private string _actualIntervalChangeRef;
		[ClientName("actualIntervalChangeRef")]
		public string ActualIntervalChangeRef
		{
			get { return this._actualIntervalChangeRef; }
			set
			{
				this._actualIntervalChangeRef = value;
				this.MarkDirty("ActualIntervalChangeRef");
			}
		}

		private string _actualMinorIntervalChangeRef;
		[ClientName("actualMinorIntervalChangeRef")]
		public string ActualMinorIntervalChangeRef
		{
			get { return this._actualMinorIntervalChangeRef; }
			set
			{
				this._actualMinorIntervalChangeRef = value;
				this.MarkDirty("ActualMinorIntervalChangeRef");
			}
		}
	}
}
