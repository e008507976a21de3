/*
 * Extension helpers for indexable lists: an in-place random shuffle, two binary searches that give
 * where a value belongs, two binary searches driven by a caller-supplied comparison, and
 * wrap-around element access. The searches assume the list is already sorted in the order their
 * comparison implies. None of them sorts the list or checks its order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;



namespace Infragistics.Portable
{
	/// <summary>
	/// Extensions for IList interface.
	/// </summary>
	[TSClientName("ArrayExtension")]
	internal static class ArrayUtil
	{
		/// <summary>
        /// Shuffles List items
        /// </summary>
        /// <typeparam name="T">Type of stuff in the list</typeparam>
        /// <param name="list">List to use to shuffle</param>
        public static void Shuffle<T>(this IList<T> list)
        {
            // A null list is left alone rather than throwing.
            if ( null != list )
            {
                Random rng = new Random();

                int n = list.Count;
                // Fisher–Yates: n walks down from the end, and slot n swaps with a random slot in
                // 0..n inclusive, so an item may stay where it is. Lists of 0 or 1 items are
                // untouched.
                while ( n > 1 )
                {
                    n--;
                    int k = rng.Next(n + 1);
                    T value = list[k];
                    list[k] = list[n];
                    list[n] = value;
                }
            }
        }

		public static int InsertionIndex<T>(this IList<T> collection, T value) where T : IComparable
		{
			// -1 serves only as a loop sentinel. lo starts at 0 and never decreases, so a real
			// result is never negative.
			int result = -1;
			int lo = 0;
			// Searches the half-open range [lo, hi). Example: in [1,3,5], value 4 checks mid 1 (3,
			// go right, lo=2), then mid 2 (5, go left, hi=2). lo then meets hi and 2 is returned.
			// An empty list returns 0.
			int hi = collection.Count;

			while (result == -1)
			{
				if (hi <= lo)
				{
					result = lo;
				}
				else
				{
					int mid = (lo + hi) / 2;

					switch (Math.Sign(value.CompareTo(collection[mid])))
					{
						case -1:
							hi = mid;
							break;

						case 0:
							// On an equal value the index of whichever match the search lands on
							// is returned, which need not be the first or last of a run of
							// duplicates.
							result = mid;
							break;

						case 1:
							lo = mid + 1;
							break;
					}
				} 
			}

			return result;
		}

		/// <summary>
		/// Same search as the IComparable overload, but the order comes from the supplied
		/// comparison, called as comparison(value, item).
		/// </summary>
		public static int InsertionIndex<T>(this IList<T> collection, Comparison<T> comparison, T value)
		{
			int result = -1;
			int lo = 0;
			int hi = collection.Count;

			while (result == -1)
			{
				if (hi <= lo)
				{
					result = lo;
					break;
				}
				else
				{
					int mid = (lo + hi) / 2;

					switch (Math.Sign(comparison.Invoke(value, collection[mid])))
					{
						case -1:
							hi = mid;
							break;

						case 0:
							result = mid;
							break;

						case 1:
							lo = mid + 1;
							break;
					}
				}
			}

			return result;
		}

		/// <summary>
		/// The function compares the sought key against an item, and a negative result means the
		/// key lies before it. Example: [10,20,30] with x =&gt; 25.CompareTo(x) checks 20
		/// (positive, lo=2), then 30 (negative, hi=1), and returns ~2, which is -3. The caller
		/// recovers the insertion point 2 with ~result.
		/// </summary>
		public static int BinarySearch<T>(this IList<T> list, Func<T, int> comparisonFunction)
        {
            int lo = 0;
            int hi = list.Count - 1;

            while (lo <= hi)
            {
                // Halving the span from lo keeps the midpoint sum within int range.
                int i = lo + ((hi - lo) >> 1);
                int order = comparisonFunction.Invoke(list[i]);

                if (order < 0)
                {
                    hi = i - 1;
                }
                else if (order > 0)
                {
                    lo = i + 1;
                }
                else
                {
                    return i;
                }
            }

            return ~lo;
        }

        /// <summary>
        /// Same algorithm and return convention as the IList overload, applied to an IIndexedPool.
        /// </summary>
        public static int BinarySearch<T>(this IIndexedPool<T> list, Func<T, int> comparisonFunction)
        {
            int lo = 0;
            int hi = list.Count - 1;

            while (lo <= hi)
            {
                int i = lo + ((hi - lo) >> 1);
                int order = comparisonFunction.Invoke(list[i]);

                if (order < 0)
                {
                    hi = i - 1;
                }
                else if (order > 0)
                {
                    lo = i + 1;
                }
                else
                {
                    return i;
                }
            }

            return ~lo;
        }

        /// <summary>
        /// Reads the item at the index wrapped by the count; for example, index 7 in 3 items reads
        /// item 1. A null or empty list yields default(T) instead of throwing.
        /// </summary>
        public static T GetModulus<T>(this IList<T> list, int index)
        {
            if (list == null)
            {
                return default(T);
            }
            if (list.Count == 0)
            {
                return default(T);
            }
            return list[index % list.Count];
        }

        /// <summary>
        /// Non-generic twin of GetModulus that returns null for a null or empty list.
        /// </summary>
        public static object GetModulusObject(this IList list, int index)
        {
            if (list == null)
            {
                return null;
            }
            if (list.Count == 0)
            {
                return null;
            }
            return list[index % list.Count];
        }
	}
}
