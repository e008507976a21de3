using System;
using System.ComponentModel;
using Infragistics.Shared;
using System.Reflection;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{

	#region DateTimeIntervalsIntervalConverter

	/// <summary>
	/// Provides a type converter to convert <see cref="DateTimeInterval"/> objects to and from other representations.
	/// </summary>
	public sealed class DateTimeIntervalTypeConverter : TypeConverter
	{		
		#region CanConvertTo

		/// <summary>
		/// Returns whether this converter can convert an object to the specified type, using the specified context.
		/// </summary>
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
			// String conversion supplies the text shown in the property grid.
			if ( destinationType == typeof( string ) )
				return true;

			// InstanceDescriptor support is what lets the designer emit code that constructs the
			// interval.
			if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
				return true;

			return base.CanConvertTo( context, destinationType );
		}

		#endregion // CanConvertTo

		#region ConvertTo

		/// <summary>
		/// Converts the given value object to the specified type, using the specified context and culture information.
		/// </summary>
		public override object ConvertTo( ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType )
		{
			if ( destinationType == null )
				throw new ArgumentNullException( SR.GetString( "LE_V2_Exception_13" ) );

            if (destinationType == typeof(string))
            {
                if (value is DateTimeInterval)
                {                  
                    // The display text comes from the interval's own ToString.
                    return value.ToString();
                }
            }
            else if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                if (value is TimeInterval)
                {
                    // A parameterless constructor is used. isComplete is false, so the designer
                    // still serializes the individual properties after construction.
                    ConstructorInfo info = typeof(TimeInterval).GetConstructor(new Type[] { });
                    if (info != null)
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(info, new object[] { }, false);
                }
                else if (value is DateInterval)
                {
                    ConstructorInfo info = typeof(DateInterval).GetConstructor(new Type[] { });
                    if (info != null)
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(info, new object[] { }, false);
                }
            }

			// Values that are not intervals, and other target types, fall through to the base
			// converter.
			return base.ConvertTo( context, culture, value, destinationType );
		}

		#endregion // ConvertTo
	}

	#endregion // DateTimeIntervalsIntervalConverter
}
