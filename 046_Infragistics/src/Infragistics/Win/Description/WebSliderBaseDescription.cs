/*
 * Holds the WebSliderBase property values for the description system and records which of them
 * have been set. Type gives the described name. Each property has a backing field and a camel-case
 * ClientName; its setter stores the value and then passes the PascalCase property name to
 * MarkDirty. Nothing here checks one value against another, so a Min above Max is stored as given.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Win.Description
{
	/// <summary>
	/// Describes WebSliderBase: the properties its metadata registers. Each setter stores its value and marks
	/// the property dirty under its metadata key.
	/// </summary>
	[DontHide]
	[DontObfuscate]
	public class WebSliderBaseDescription : Description
	{
		public override string Type
		{
			get { return "WebSliderBase"; }
		}

		/// <summary>
		/// Until set, each double reads 0, each bool false and each string null, and none is marked
		/// dirty.
		/// </summary>
		private double _min;
		[ClientName("min")]
		public double Min
		{
			get { return this._min; }
			set
			{
				this._min = value;
				this.MarkDirty("Min");
			}
		}

		private double _max;
		[ClientName("max")]
		public double Max
		{
			get { return this._max; }
			set
			{
				this._max = value;
				this.MarkDirty("Max");
			}
		}

		/// <summary>
		/// LowerBound and UpperBound are stored apart from Min and Max and are not clamped to them.
		/// </summary>
		private double _lowerBound;
		[ClientName("lowerBound")]
		public double LowerBound
		{
			get { return this._lowerBound; }
			set
			{
				this._lowerBound = value;
				this.MarkDirty("LowerBound");
			}
		}

		private double _upperBound;
		[ClientName("upperBound")]
		public double UpperBound
		{
			get { return this._upperBound; }
			set
			{
				this._upperBound = value;
				this.MarkDirty("UpperBound");
			}
		}

		private bool _disabled;
		[ClientName("disabled")]
		public bool Disabled
		{
			get { return this._disabled; }
			set
			{
				this._disabled = value;
				this.MarkDirty("Disabled");
			}
		}

		private bool _discreteTrack;
		[ClientName("discreteTrack")]
		public bool DiscreteTrack
		{
			get { return this._discreteTrack; }
			set
			{
				this._discreteTrack = value;
				this.MarkDirty("DiscreteTrack");
			}
		}

		private bool _hideTooltip;
		[ClientName("hideTooltip")]
		public bool HideTooltip
		{
			get { return this._hideTooltip; }
			set
			{
				this._hideTooltip = value;
				this.MarkDirty("HideTooltip");
			}
		}

		/// <summary>
		/// A Step of 0 or below is kept as it is; this class does not test the value.
		/// </summary>
		private double _step;
		[ClientName("step")]
		public double Step
		{
			get { return this._step; }
			set
			{
				this._step = value;
				this.MarkDirty("Step");
			}
		}

		/// <summary>
		/// The tick counts are doubles rather than whole numbers, like every numeric property here.
		/// </summary>
		private double _primaryTicks;
		[ClientName("primaryTicks")]
		public double PrimaryTicks
		{
			get { return this._primaryTicks; }
			set
			{
				this._primaryTicks = value;
				this.MarkDirty("PrimaryTicks");
			}
		}

		private double _secondaryTicks;
		[ClientName("secondaryTicks")]
		public double SecondaryTicks
		{
			get { return this._secondaryTicks; }
			set
			{
				this._secondaryTicks = value;
				this.MarkDirty("SecondaryTicks");
			}
		}

		private string _tickOrientation;
		[ClientName("tickOrientation")]
		public string TickOrientation
		{
			get { return this._tickOrientation; }
			set
			{
				this._tickOrientation = value;
				this.MarkDirty("TickOrientation");
			}
		}

		private bool _hidePrimaryLabels;
		[ClientName("hidePrimaryLabels")]
		public bool HidePrimaryLabels
		{
			get { return this._hidePrimaryLabels; }
			set
			{
				this._hidePrimaryLabels = value;
				this.MarkDirty("HidePrimaryLabels");
			}
		}

		private bool _hideSecondaryLabels;
		[ClientName("hideSecondaryLabels")]
		public bool HideSecondaryLabels
		{
			get { return this._hideSecondaryLabels; }
			set
			{
				this._hideSecondaryLabels = value;
				this.MarkDirty("HideSecondaryLabels");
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

		private string _valueFormat;
		[ClientName("valueFormat")]
		public string ValueFormat
		{
			get { return this._valueFormat; }
			set
			{
				this._valueFormat = value;
				this.MarkDirty("ValueFormat");
			}
		}

		/// <summary>
		/// Typed object, so any value can be stored. It is kept by reference, and changes made
		/// inside it later are not marked dirty.
		/// </summary>
		private object _valueFormatOptions;
		[ClientName("valueFormatOptions")]
		public object ValueFormatOptions
		{
			get { return this._valueFormatOptions; }
			set
			{
				this._valueFormatOptions = value;
				this.MarkDirty("ValueFormatOptions");
			}
		}

		/// <summary>
		/// Stored as a string rather than a number.
		/// </summary>
		private string _tickLabelRotation;
		[ClientName("tickLabelRotation")]
		public string TickLabelRotation
		{
			get { return this._tickLabelRotation; }
			set
			{
				this._tickLabelRotation = value;
				this.MarkDirty("TickLabelRotation");
			}
		}
	}
}
