using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Helpers for the controls that bind to a data source through a binding manager.</summary>
	public class DataBindingUtils
	{
		/// <summary>Makes the descriptor of the value of a list whose items have no properties of their own.</summary>
		public delegate PropertyDescriptor ValuePropertyDescriptorCreator( Type type, string name );

		/// <summary>The last member of a dotted member path ("Table.Column" gives "Column").</summary>
		public static string StripMember( string name )
		{
			if ( name == null )
				return null;

			int index = name.LastIndexOf( '.' );
			return index >= 0 ? name.Substring( index + 1 ) : name;
		}

		/// <summary>
		/// Converts a value read from a data source to <paramref name="type"/>. <paramref name="result"/> is false
		/// when the value is null or DBNull or can't be converted; the result is null then.
		/// </summary>
		public static object DataBindConvert( object source, Type type, CultureInfo culture, string format, IFormatProvider formatProvider, out bool result )
		{
			result = false;

			if ( source == null || source is DBNull )
				return null;

			if ( type.IsInstanceOfType( source ) )
			{
				result = true;
				return source;
			}

			IFormatProvider provider = formatProvider ?? culture ?? CultureInfo.InvariantCulture;

			try
			{
				object value;
				string text = source as string;

				if ( text != null && type == typeof( DateTime ) && !string.IsNullOrEmpty( format ) )
					value = DateTime.ParseExact( text, format, provider );
				else if ( text != null && type == typeof( TimeSpan ) )
					value = TimeSpan.Parse( text, provider );
				else if ( type.IsEnum )
					value = text != null ? Enum.Parse( type, text, true ) : Enum.ToObject( type, source );
				else if ( source is IConvertible && typeof( IConvertible ).IsAssignableFrom( type ) )
					value = Convert.ChangeType( source, type, provider );
				else
				{
					TypeConverter converter = TypeDescriptor.GetConverter( type );
					if ( !converter.CanConvertFrom( source.GetType( ) ) )
						return null;

					value = converter.ConvertFrom( null, culture ?? CultureInfo.InvariantCulture, source );
				}

				result = value != null;
				return value;
			}
			catch ( Exception e ) when ( e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException || e is NotSupportedException )
			{
				return null;
			}
		}

		/// <summary>
		/// The properties of the items of the manager's list; for a list of plain values (strings, numbers),
		/// which have none to bind to, the one descriptor <paramref name="creator"/> makes for the item type.
		/// </summary>
		public static PropertyDescriptorCollection GetItemProperties( BindingManagerBase manager, ValuePropertyDescriptorCreator creator )
		{
			PropertyDescriptorCollection properties = manager.GetItemProperties( );

			Type itemType = GetItemType( manager );
			if ( itemType != null && creator != null && ( itemType.IsPrimitive || itemType == typeof( string ) || itemType == typeof( DateTime ) || itemType == typeof( decimal ) ) )
				return new PropertyDescriptorCollection( new PropertyDescriptor[] { creator( itemType, itemType.Name ) } );

			return properties;
		}

		private static Type GetItemType( BindingManagerBase manager )
		{
			CurrencyManager currencyManager = manager as CurrencyManager;
			if ( currencyManager == null || currencyManager.List == null )
				return null;

			if ( currencyManager.List is ITypedList )
				return null;

			if ( currencyManager.List.Count > 0 && currencyManager.List[0] != null )
				return currencyManager.List[0].GetType( );

			Type listType = currencyManager.List.GetType( );
			if ( listType.IsArray )
				return listType.GetElementType( );

			foreach ( Type face in listType.GetInterfaces( ) )
			{
				if ( face.IsGenericType && face.GetGenericTypeDefinition( ) == typeof( System.Collections.Generic.IList<> ) )
					return face.GetGenericArguments( )[0];
			}

			return null;
		}

		/// <summary>
		/// The object that stands for a list item when two items are compared: a DataRowView's row (the views of
		/// one row differ from call to call), else the item itself.
		/// </summary>
		public static object GetObjectForComparison( object listObject )
		{
			DataRowView view = listObject as DataRowView;
			return view != null ? view.Row : listObject;
		}
	}
}
