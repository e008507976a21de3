using System;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinSchedule.Timeline;

namespace Infragistics.Win.UltraWinSchedule.TimelineView.Design
{
  #region AdditionalIntervalsTypeConverter Class

  /// <summary>
  /// Provides a type converter to convert <see cref="DateTimeIntervalsCollection"/> objects to and from other representations.
  /// </summary>
  public sealed class AdditionalIntervalsTypeConverter : TypeConverter
  {		
    #region CanConvertTo

    /// <summary>
    /// Returns whether this converter can convert an object to the specified type, using the specified context.
    /// </summary>
    public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
    {
      // Only string conversion is added, for the collection's summary text in the grid.
      if ( destinationType == typeof( string ) )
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

      // A null or non-collection value yields an empty string. An empty collection shows localized
      // default text, and a non-empty one shows its count, for example "Count = 3".
      if ( destinationType == typeof( string ) )
      {
        DateTimeIntervalsCollection dtic = value as DateTimeIntervalsCollection;

        if (null != dtic )
          return 0 < dtic.Count
            ? string.Format( "Count = {0}", dtic.Count )
            : SR.GetString( "AdditionalIntervalsTypeConverter_DefaultText" )
            ;
        else
          return string.Empty;   
      }

      return base.ConvertTo( context, culture, value, destinationType );
    }

    #endregion // ConvertTo
  }

  #endregion // AdditionalIntervalsTypeConverter Class
}
