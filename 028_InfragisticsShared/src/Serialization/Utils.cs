using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Helpers for the GetObjectData methods and deserialization constructors of the serializable objects.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Writes <paramref name="value"/> under <paramref name="name"/>.
		/// </summary>
		public static void SerializeProperty( SerializationInfo info, string name, object value )
		{
			// An enum is written as its name: Mono's SoapFormatter reads an enum member back inside an
			// ISerializable object as 0. DeserializeProperty parses it back by the type it is read as.
			info.AddValue( name, value is Enum ? value.ToString( ) : ToSerializedValue( value ) );
		}

		// A DateTime is written as its round-trip ("o") text: Mono's SoapFormatter can't read a DateTime
		// member back inside an ISerializable object. DeserializeProperty parses it back with its kind.
		private static object ToSerializedValue( object value )
		{
			return value is DateTime ? ( (DateTime)value ).ToString( "o", CultureInfo.InvariantCulture ) : value;
		}

		/// <summary>
		/// Writes <paramref name="value"/>, a value of any type, under <paramref name="name"/> when it can be serialized.
		/// </summary>
		public static void SerializeObjectProperty( SerializationInfo info, string name, object value )
		{
			if ( IsSafelySerializable( value ) )
				info.AddValue( name, ToSerializedValue( value ) );
		}

		/// <summary>
		/// Returns the value of <paramref name="entry"/> as a <paramref name="type"/>; <paramref name="defaultValue"/>
		/// when it is null or can't be converted.
		/// </summary>
		public static object DeserializeProperty( SerializationEntry entry, Type type, object defaultValue )
		{
			object value = entry.Value;

			if ( value == null )
				return defaultValue;

			if ( type.IsInstanceOfType( value ) )
				return value;

			try
			{
				if ( type == typeof( DateTime ) && value is string )
					return DateTime.Parse( (string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind );

				if ( type.IsEnum )
				{
					string text = value as string;
					return text != null ? Enum.Parse( type, text ) : Enum.ToObject( type, value );
				}

				if ( value is IConvertible && typeof( IConvertible ).IsAssignableFrom( type ) )
					return Convert.ChangeType( value, type, CultureInfo.InvariantCulture );

				TypeConverter converter = TypeDescriptor.GetConverter( type );
				if ( converter.CanConvertFrom( value.GetType() ) )
					return converter.ConvertFrom( null, CultureInfo.InvariantCulture, value );
			}
			catch ( Exception )
			{
			}

			return defaultValue;
		}

		/// <summary>The entry's value as a <typeparamref name="T"/>, or <paramref name="defaultValue"/> when it cannot be read as one.</summary>
		public static T DeserializeProperty<T>( SerializationEntry entry, T defaultValue )
		{
			return (T)DeserializeProperty( entry, typeof( T ), defaultValue );
		}

		/// <summary>
		/// Returns the value of <paramref name="entry"/> as it was written.
		/// </summary>
		public static object DeserializeObjectProperty( SerializationEntry entry )
		{
			return entry.Value;
		}

		/// <summary>
		/// True when <paramref name="value"/> is not null and its type can be serialized.
		/// </summary>
		public static bool IsSafelySerializable( object value )
		{
			return value != null && value.GetType().IsSerializable;
		}
	}
}
