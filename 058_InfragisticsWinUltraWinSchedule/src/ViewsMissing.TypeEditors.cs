using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Drops down the list of the system's time zones under a time zone property in the property grid.
	/// </summary>
	public class TimeZoneInfoTypeEditor : UITypeEditor
	{
		/// <summary>
		/// Returns DropDown: the list of time zones drops down under the property.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Shows the time zones and returns the one picked (converted to the property's type), or the old value.
		/// </summary>
		public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			IWindowsFormsEditorService edSvc = provider == null ? null
				: provider.GetService( typeof( IWindowsFormsEditorService ) ) as IWindowsFormsEditorService;

			if ( edSvc == null )
				return value;

			using ( TimeZonesListBox list = new TimeZonesListBox( edSvc ) )
			{
				edSvc.DropDownControl( list );

				if ( list.SelectedItem == null )
					return value;

				return this.ConvertPicked( context, list.SelectedItem, value );
			}
		}

		/// <summary>
		/// Turns the picked list item into the property's value: the item itself when it fits, else what the
		/// property's converter makes of its text.
		/// </summary>
		internal virtual object ConvertPicked( ITypeDescriptorContext context, object picked, object oldValue )
		{
			Type type = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : null;

			if ( type == null || type.IsInstanceOfType( picked ) )
				return picked;

			TypeConverter converter = context.PropertyDescriptor.Converter;

			if ( converter != null && converter.CanConvertFrom( context, typeof( string ) ) )
			{
				try
				{
					return converter.ConvertFrom( context, System.Globalization.CultureInfo.CurrentCulture, picked.ToString( ) );
				}
				catch ( Exception )
				{
				}
			}

			return oldValue;
		}
	}

	/// <summary>
	/// Drops down the list of the system's time zones under a UTC offset property: the offset of the zone picked
	/// becomes the value.
	/// </summary>
	public class TimeZoneUtcOffsetTypeEditor : TimeZoneInfoTypeEditor
	{
		internal override object ConvertPicked( ITypeDescriptorContext context, object picked, object oldValue )
		{
			System.Reflection.PropertyInfo offset = picked.GetType( ).GetProperty( "BaseUtcOffset" ) ?? picked.GetType( ).GetProperty( "UtcOffset" );

			if ( offset != null && offset.PropertyType == typeof( TimeSpan ) )
				return offset.GetValue( picked, null );

			return base.ConvertPicked( context, picked, oldValue );
		}
	}
}
