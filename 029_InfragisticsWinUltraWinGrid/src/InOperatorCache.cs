/*
 * Holds an InOperand built from a set of items, together with the last value, case-sensitivity
 * flag and filter condition it was created for. IsValid compares those against current settings,
 * and IsMatch tests values against the stored operand.
 */
using System;
using System.Collections;
using Infragistics.Win;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
	internal class InOperatorCache
	{
		FilterCondition			filterCondition;
		object					lastValue;
		IEnumerable				items;
		bool					isCaseInsensitive;
		InOperand				cachedInOperand;

		public InOperatorCache( FilterCondition filterCondition, object lastValue, IEnumerable items, bool isCaseInsensitive )
		{
			this.filterCondition = filterCondition;
			this.lastValue = lastValue;
			this.items = items;
			this.isCaseInsensitive = isCaseInsensitive;
			// Built once here, so every IsMatch call reuses it.
			this.cachedInOperand = new InOperand( items );
		}

		internal bool IsValid( object lastValue, bool isCaseInsensitive, Type dataType )
		{
			// lastValue is compared as object, by reference, so equal boxed values from separate
			// boxings do not count as the same.
			return
				this.lastValue == lastValue && 
				this.isCaseInsensitive == isCaseInsensitive &&
				this.DataType == dataType;
		}

		private Type DataType
		{
			get
			{
				return this.filterCondition.Column.DataType;
			}
		}

        internal bool IsMatch(object value, FilterCondition filterCondition)
        {
            // Passes the caller's filterCondition, not the stored one.
            return this.cachedInOperand.IsMatch(value, filterCondition);
        }
    }
}
