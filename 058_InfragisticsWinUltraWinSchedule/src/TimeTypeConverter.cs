using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Time Type Converter class.
	/// </summary>
	public class TimeTypeConverter : TypeConverter
	{
		/// <summary>
		/// Determines whether the TimeTypeConverter can convert the source type to its own type.
		/// </summary>
		/// <param name="context">The ITypeDescriptor context.</param>
		/// <param name="sourceType">The Type of the source.</param>
		/// <returns>true if the converter can convert from the source type, otherwise false.</returns>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			if (sourceType == typeof(string))
			{
				return true;
			}
			else if (sourceType == typeof(DateTime))
			{
				return true;
			}

			return base.CanConvertFrom (context, sourceType);
		}

		/// <summary>
		/// Determines whether the TimeTypeConverter can convert its own type to the destination type.
		/// </summary>
		/// <param name="context">The ITypeDescriptor context.</param>
		/// <param name="destinationType">The destination Type.</param>
		/// <returns>true if the converter can be converted to the destinationType, otherwise false.</returns>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
			{
				return true;
			}
			else if (destinationType == typeof(string))
			{
				return true;
			}
			else if (destinationType == typeof(DateTime))
			{
				return true;
			}

			return base.CanConvertTo (context, destinationType);
		}

		/// <summary>
		/// Converts from its own type to the destination type.
		/// </summary>
		/// <param name="context">The ITypeDescriptor context.</param>
		/// <param name="culture">The CultureInfo used for converting.</param>
		/// <param name="value">The source value.</param>
		/// <returns>A DateTime, a string or null.</returns>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// An unparsable string yields null rather than an exception. Any other failure is
			// wrapped. Parsing uses the current culture, not the culture argument.
			if (value is string)
			{
				try
				{
					DateTime time;
					try
					{
						time = System.DateTime.Parse((string)value);
					}
					catch (System.FormatException)
					{
						return null;
					}
					return time;
				}
				catch (Exception e)
				{
					throw new Exception(SR.GetString("LER_Exception_380", value, value.GetType()), e);
				}
			}
			else if (value is DateTime)
			{
				// A DateTime is converted to the short time pattern "t", which drops the date
				// part.
				return ((System.DateTime)value).ToString("t");
			}
			return base.ConvertFrom (context, culture, value);
		}

		/// <summary>
		/// Converts from a TimeTypeConverter type to another type.
		/// </summary>
		/// <param name="context">The ITypeDescriptor context.</param>
		/// <param name="culture">The CultureInfo used for converting.</param>
		/// <param name="value">The source value.</param>
		/// <param name="destinationType">The destination type.</param>
		/// <returns>A string, a DateTime, an InstanceDescriptor or null.</returns>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
			{
				throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_28"));
			}

			if (destinationType == typeof(InstanceDescriptor))
			{
				if ( value is System.DateTime)
				{
					// Designer code serialization rebuilds the value through the DateTime(long
					// ticks) constructor, so both date and time survive.
					return new InstanceDescriptor((MemberInfo)value.GetType().GetConstructor(new Type[] { typeof(long)} ),
						new object[] { ((System.DateTime)value).Ticks });
				}
				else if (value is string) // no Ticks in masked edit
				{
					// A string is parsed first so it can be emitted through the same ticks
					// constructor. An unparsable string returns null.
					DateTime time;
					try
					{
						time = System.DateTime.Parse((string)value);
					}
					catch (System.FormatException)
					{
						return null;
					}
					return new InstanceDescriptor((MemberInfo)typeof(DateTime).GetConstructor(new Type[] { typeof(long)} ),
						new object[] { time.Ticks });
				}
			}
			else if (destinationType == typeof(DateTime) && value is string)
			{
				DateTime time;
				try
				{
					time = System.DateTime.Parse((string)value);
				}
				catch (System.FormatException)
				{
					return null;
				}
				return time;
			}
			else if (destinationType == typeof(string) && value is System.DateTime)
			{
				return ((System.DateTime)value).ToString("t");
			}

			// Any other pair of value and destination type goes to the base converter.
			return base.ConvertTo(context, culture, value, destinationType);
		}

	}
}
