using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public static partial class Utilities
	{
		/// <summary>Sorts <paramref name="list"/> in place with a merge sort: items that compare equal keep their order.</summary>
		public static void SortMerge( IList list, IComparer comparer )
		{
			object[] items = new object[list.Count];
			list.CopyTo( items, 0 );

			object[] sorted = MergeSort( items, new Comparison<object>( comparer.Compare ) );
			for ( int i = 0; i < sorted.Length; i++ )
				list[i] = sorted[i];
		}

		/// <summary>Sorts <paramref name="list"/> in place with a merge sort: items that compare equal keep their order.</summary>
		public static void SortMergeGeneric<T>( List<T> list, IComparer<T> comparer )
		{
			T[] sorted = MergeSort( list.ToArray( ), new Comparison<T>( comparer.Compare ) );
			list.Clear( );
			list.AddRange( sorted );
		}

		private static T[] MergeSort<T>( T[] items, Comparison<T> compare )
		{
			T[] buffer = new T[items.Length];
			for ( int width = 1; width < items.Length; width *= 2 )
			{
				for ( int left = 0; left < items.Length; left += 2 * width )
				{
					int middle = Math.Min( left + width, items.Length );
					int right = Math.Min( left + 2 * width, items.Length );
					int i = left, j = middle, k = left;

					while ( i < middle && j < right )
						buffer[k++] = compare( items[j], items[i] ) < 0 ? items[j++] : items[i++];
					while ( i < middle )
						buffer[k++] = items[i++];
					while ( j < right )
						buffer[k++] = items[j++];
				}

				T[] swap = items;
				items = buffer;
				buffer = swap;
			}

			return items;
		}

		/// <summary>
		/// Compares two cell values: null and DBNull come first, strings by text (<paramref name="ignoreCase"/>, in the
		/// current culture or the invariant one), values of one comparable type by their own order, others by their text.
		/// </summary>
		public static int DefaultCompare( object x, object y, bool ignoreCase, bool useCurrentCulture )
		{
			bool xNull = x == null || x is DBNull;
			bool yNull = y == null || y is DBNull;
			if ( xNull || yNull )
				return xNull == yNull ? 0 : ( xNull ? -1 : 1 );

			CultureInfo culture = useCurrentCulture ? CultureInfo.CurrentCulture : CultureInfo.InvariantCulture;

			if ( x is string || y is string || x.GetType( ) != y.GetType( ) || !( x is IComparable ) )
				return string.Compare( Convert.ToString( x, culture ), Convert.ToString( y, culture ), ignoreCase, culture );

			return ( (IComparable)x ).CompareTo( y );
		}

		/// <summary>A timer that raises its Tick on the thread that made it.</summary>
		public static Timer CreateTimer( )
		{
			return new Timer( );
		}

		/// <summary>The time zones of this machine, ordered by their offset from UTC.</summary>
		public static ArrayList GetTimeZones( )
		{
			ArrayList zones = new ArrayList( );
			foreach ( System.TimeZoneInfo zone in System.TimeZoneInfo.GetSystemTimeZones( ) )
				zones.Add( new TimeZoneInfo( zone ) );

			return zones;
		}
	}
}
