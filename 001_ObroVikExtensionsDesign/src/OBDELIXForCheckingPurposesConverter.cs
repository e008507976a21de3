/*
 * A type converter that passes strings through unchanged in both directions and keeps the last
 * string converted from in NewValue. Conversions it does not handle itself are left to the base
 * TypeConverter methods.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace ObroVik.Extensions.Design
{
	class OBDELIXForCheckingPurposesConverter : TypeConverter
	{
		public OBDELIXForCheckingPurposesConverter()
		{			
		}

		private string newValue = string.Empty;
		public string NewValue
		{
			get
			{
				return newValue;
			}
			set
			{
				newValue = value;
			}
		}

		/// <summary>
		/// Answers true for every type, as CanConvertFrom below also does, but only
		/// string-to-string is handled here.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context, Type sourceType)
		{
			return true;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
			{
				if (value is string)
				{
					return (string)value;
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return true;
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) 
		{
			if (value is string)
			{
				// Each string input overwrites NewValue, so converting "A" and then "B" leaves
				// "B".
				newValue = (string)value;
				return newValue;
			}

			return base.ConvertFrom(context, culture, value);
		}
	}
}
