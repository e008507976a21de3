#region Using directives

using System;
using System.Diagnostics.CodeAnalysis;
using Debug = System.Diagnostics.Debug;

using System.ComponentModel;
using System.Globalization;
using System.Reflection;

using System.ComponentModel.Design.Serialization;


using Infragistics.Shared;


#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Type converter for <see cref="UltraCalendarInfo.LogicalDayOffset"/> property.
    /// </summary>
    public sealed class LogicalDayOffsetTypeConverter : TypeConverter
    {
        /// <summary>
        /// Overriden. Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
        {
            // Reports design-time code serialization support even though ConvertTo may fall
            // through to the base class.
            if ( destinationType == typeof( InstanceDescriptor ) )
            {
                return true;
            }

            return base.CanConvertTo( context, destinationType );
        }

        #region ConvertTo

        /// <summary>
        /// Overriden. Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">The CultureInfo to use as the current culture.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
        public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture,
            object value, Type destinationType )
        {
            if ( destinationType == null )
            {
                throw new ArgumentNullException(SR.GetString("LE_V2_Exception_0"));
            }

            // Describes the value through the TimeSpan constructor that takes a tick count; when
            // none is found, this branch is skipped.
            if ( destinationType == typeof(InstanceDescriptor) && value is TimeSpan )
            {
                ConstructorInfo ci = typeof(TimeSpan).GetConstructor( new Type[] { typeof(long) } );
				if ( ci != null )
				{
                    return new InstanceDescriptor( ci, 
                        new object[] { ((TimeSpan)value).Ticks }, true );
				}
            }

            if ( destinationType == typeof(string) && value is TimeSpan )
            {
                TimeSpan t = (TimeSpan)value;

                // A zero offset is shown as a localized default token instead of a number.
                if ( t == TimeSpan.Zero )
                    return SR.GetString("LogicalDayOffset_TypeConverter_DefaultValueToken");
                else
                {
                    // Hours and minutes are made positive and the sign is added separately, so
                    // -0:10 shows as -0:10 and not as 0:-10.
                    int hours    = Math.Abs( t.Hours );
                    int minutes  = Math.Abs( t.Minutes );

	                // If it's negative time then set the negative sign, if we don't
	                // do this it will add the sign - to hours and minutes directly and we
	                // will never show value like -00:10:00
                    //
                    string sign = t > TimeSpan.Zero ? string.Empty
                        : System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;

                    return SR.GetString( "TimeSpanUITypeConverter_ValueString",
                        new object[] { sign, hours.ToString(), minutes.ToString() } );
                }
            }

            return base.ConvertTo( context, culture, value, destinationType );
        }

        #endregion ConvertTo
    }

	/// <summary>
	/// Type converter for <see cref="UltraCalendarInfo.LogicalDayDuration"/> property.
	/// </summary>
	public sealed class LogicalDayDurationTypeConverter : TypeConverter
	{
        /// <summary>
        /// Overriden. Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
		/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
		/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
            if (destinationType == typeof(InstanceDescriptor) )
			{
				return true;
			}

			return base.CanConvertTo (context, destinationType);
		}

		#region ConvertTo

        /// <summary>
        /// Overriden. Converts the given value object to the specified type, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">The CultureInfo to use as the current culture.</param>
        /// <param name="value">The Object to convert.</param>
        /// <param name="destinationType">The Type to convert the value parameter to.</param>
		public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture,
			object value, Type destinationType )
		{
			if (destinationType == null )
			{
                throw new ArgumentNullException(SR.GetString("LE_V2_Exception_0"));
			}

            if ( destinationType == typeof(InstanceDescriptor) && value is TimeSpan )
			{
				ConstructorInfo ci = typeof(TimeSpan).GetConstructor( new Type[] { typeof(long) } );
				if ( ci != null )
				{
					return new InstanceDescriptor( ci, 
						new object[] { ((TimeSpan)value).Ticks }, true );
				}
			}

			if( destinationType == typeof(string) && value is TimeSpan )
			{
				TimeSpan t = (TimeSpan)value;

				// Only the default duration maps to the token. Any duration of one day or more
				// loses its Days part here, because only Hours and Minutes are formatted.
				if (t == UltraCalendarInfo.defaultLogicalDayDuration)
					return SR.GetString("LogicalDayDuration_TypeConverter_DefaultValueToken");
				else
				{
					int hours    = Math.Abs( t.Hours );
					int minutes  = Math.Abs( t.Minutes );
	                
	                // If it's negative time then set the negative sign, if we don't
	                // do this it will add the sign - to hours and minutes directly and we
	                // will never show value like -00:10:00
                    //
                    string sign = t > TimeSpan.Zero ? string.Empty
                        : System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign;

					return SR.GetString( "TimeSpanUITypeConverter_ValueString",
						new object[] { sign, hours.ToString(), minutes.ToString() } );
				}
			}

			return base.ConvertTo (context, culture, value, destinationType);
		}

		#endregion // ConvertTo
	}
}
