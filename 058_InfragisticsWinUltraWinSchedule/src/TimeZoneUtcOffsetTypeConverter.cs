#region Using directives

using System;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Debug = System.Diagnostics.Debug;

using System.ComponentModel;
using System.Globalization;
using System.Reflection;

using System.ComponentModel.Design.Serialization;

using System.Collections;
using System.Windows.Forms;

using Infragistics.Shared;

#endregion Using directives

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
    /// Type converter for <see cref="TimeZonePropertySettings.TimeZoneUtcOffset"/> property.
    /// </summary>
    public sealed class TimeZoneUtcOffsetTypeConverter : TypeConverter
    {
        /// <summary>
        /// Overriden. Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
        {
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

                // Zero is shown as plain (GMT) with no sign or digits.
                if ( t == TimeSpan.Zero )
                    return "(GMT)";
                else
                {
                    int     hours   = t.Hours;
                    int     minutes = t.Minutes;

                    // A positive or zero offset is shown with a minus sign and a negative one with
                    // a plus; the sign is inverted from the stored value. Mixed-sign hours and
                    // minutes count as negative.
                    string prefix   = minutes >= 0 && hours >= 0 ? "(GMT-" : "(GMT+";

                    minutes = Math.Abs(minutes);
                    hours   = Math.Abs(hours);

                    StringBuilder sb = new StringBuilder( 32 );

                    sb.Append( prefix );
                    sb.Append( hours.ToString("00") );
                    sb.Append( ":" );
                    sb.Append( minutes.ToString("00") );
                    sb.Append(")");

                    return sb.ToString();

                }
            }

            return base.ConvertTo( context, culture, value, destinationType );
        }

        #endregion ConvertTo
    }

    /// <summary>
    /// A ListBox with all the system TimeZone.
    /// </summary>
    internal class TimeZonesListBox : ListBox
    {
        #region Member Variables

        /// <summary>
        /// Used to notify if the focus should move somewhere else.
        /// </summary>
		System.Windows.Forms.Design.IWindowsFormsEditorService edSvc = null;

		/// <summary>
		/// It gets set when we populate the list.
		/// </summary>
        bool isPopulating = false;

        #endregion Member Variables

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="edSvc">The editor service used to close the drop down.</param>
		public TimeZonesListBox( System.Windows.Forms.Design.IWindowsFormsEditorService edSvc )
        {
            // Required: the click and Enter handlers call edSvc without a null check.
            this.edSvc = edSvc;

            // Populates during construction, while isPopulating stops selection changes from
            // closing the dropdown.
            this.Populate( );
        }

        #endregion Constructor

        #region Event Handlers

        /// <summary>
		/// Overridden. Raises the Click event.
        /// </summary>
        /// <param name="e">An EventArgs that contains the event data.</param>
        protected override void OnClick( EventArgs e )
        {
            base.OnClick( e );

            // Clicks raised while the list is being filled must not close the dropdown.
            if ( !this.isPopulating )
                edSvc.CloseDropDown( );
        }

		// If the user hits enter we close the UI
		/// <summary>
		/// Overridden. Raises the KeyDown event.
		/// </summary>
		/// <param name="e">A KeyEventArgs that contains the event data.</param>
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown( e );

			if ( e.KeyCode == Keys.Enter )
				edSvc.CloseDropDown( );
		}

        #endregion Event Handlers

		#region Private/Internal methods

		private bool Populate( )
		{
			try
			{
				this.isPopulating = true;

				this.Items.Clear();

				ArrayList timeZones = Utilities.GetTimeZones( );

				// A null list leaves the box empty and returns false; the constructor ignores the
				// result.
				if ( timeZones == null )
					return false;

				for ( int i = 0; i < timeZones.Count; ++i )
				{
					this.Items.Add( timeZones[i] );
				}
			}
			finally
			{
				this.isPopulating = false;
			}

			return true;
		}

		#endregion Private/Internal methods
    }
    
	/// <summary>
	/// Type converter for <see cref="TimeZonePropertySettings.TimeZoneStandardName"/> property.
	/// </summary>
	public sealed class TimeZoneStandardNameTypeConverter : TypeConverter
	{
        /// <summary>
        /// Overriden. Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
		/// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
		/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
		public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
		{
            if ( destinationType == typeof(string) || destinationType == typeof(TimeZoneInfo) )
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

            if ( destinationType == typeof( string ) && value is TimeZoneInfo )
			{
                TimeZoneInfo tzi = value as TimeZoneInfo;

                // The value is already known to be a TimeZoneInfo here, so the empty-string
                // fallback is never reached.
                return null != tzi ? tzi.StandardName : string.Empty;
			}
            else if ( destinationType == typeof( TimeZoneInfo ) && value is string )
            {
                string standardName = value as string;
                // FromStandardName is called with false; what it returns when no zone matches is
                // decided by that method.
                TimeZoneInfo tzi = TimeZoneInfo.FromStandardName( standardName, false );
                return tzi;
            }

			return base.ConvertTo (context, culture, value, destinationType);
		}

		#endregion ConvertTo
	}
}
