using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region HolisdaysSubsetCollection Class

	/// <summary>
	/// Collection of <see cref="Holiday"/> objects.  This collection contains only those Holidays that fall within a certain range.
	/// </summary>
	public class HolidaysSubsetCollection : Infragistics.Shared.SubObjectsCollectionBase
	{
		#region Private Members

		private	 DateTime		subsetStartDate;
		private	 DateTime		subsetEndDate;
		private	 UltraCalendarInfo owningCalendarInfo = null;
		private	 int			initialCapacity = 50;
		/// <summary>
		/// Starts at zero so the first read rebuilds the subset; holds the Holidays version the
		/// current contents were built from.
		/// </summary>
		private	 int			holidaysCollectionVersion = 0;

		#endregion Private Members	
		
		#region Constructor

		internal HolidaysSubsetCollection( UltraCalendarInfo owningCalendarInfo, DateTime subsetStartDate, DateTime subsetEndDate )
		{
			this.owningCalendarInfo = owningCalendarInfo;
			// The start is pulled back to the earliest time of day and the end pushed to the
			// latest, so a holiday on either boundary date counts as in range whatever time the
			// caller passed.
			this.subsetStartDate = UltraCalendarInfo.ForceEarliestTimeOfDay(subsetStartDate);
			this.subsetEndDate = UltraCalendarInfo.ForceLatestTimeOfDay(subsetEndDate);
		}
		
		#endregion Constructor

		#region Base Class Overrides

		#region Count
		/// <summary>
		/// The number of <see cref="Holiday"/> objects in this collection.
		/// </summary>
		public override int Count 
		{
			get 
			{
				this.VerifyCollectionIsUpToDate();
				return base.Count;
			}
		}
		#endregion Count

		#region VerifyCollectionIsUpToDate

		private void VerifyCollectionIsUpToDate()
		{
			// Any change to the main Holidays list bumps its version, so a mismatch means this
			// subset is stale and is rebuilt from scratch rather than patched.
			if ( this.holidaysCollectionVersion != this.owningCalendarInfo.Holidays.Version )
			{
				this.InternalClear();
				HolidayEnumerator e = this.owningCalendarInfo.Holidays.GetEnumerator();
				// The enumerator is disposed through the as-cast, so this is safe whether or not
				// the enumerator type implements IDisposable.
				using (e as IDisposable)
				{
					while (e.MoveNext())
					{
						Holiday holiday = e.Current;

						if (holiday.IsInRange(this.subsetStartDate, this.subsetEndDate))
							this.InternalAdd(holiday);
					}
				}
				// Recorded only after the rebuild completes, so a throw partway through leaves the
				// version stale and the next access rebuilds again.
				this.holidaysCollectionVersion = this.owningCalendarInfo.Holidays.Version;
			}
		}

		#endregion VerifyCollectionIsUpToDate


		#region RemoveAt
		/// <summary>
		/// Removes the item at the specified index
		/// </summary>
		/// <param name="index">The index of the item to remove.</param>
		public void RemoveAt(int index)
		{
			// Like the other members this refreshes first, so the index is taken against the
			// current contents.
			this.VerifyCollectionIsUpToDate();
			Holiday temp = (Holiday)this.GetItem(index);
			this.owningCalendarInfo.Holidays.Remove(temp);

			this.InternalRemove(index);
		}
		#endregion RemoveAt

		#region Remove
		/// <summary>
		/// Removes the specified Holiday
		/// </summary>
		/// <param name="value">The Holiday to remove.</param>
		public void Remove(Holiday value)
		{
			this.VerifyCollectionIsUpToDate();
			// Removing from the main list bumps its version, so the next access rebuilds anyway;
			// the local removal keeps this subset consistent until then.
			this.owningCalendarInfo.Holidays.Remove(value);
			this.InternalRemove(value);
		}
		#endregion Remove

		#region Indexer
		/// <summary>
		/// Returns the Holiday at the specified index.
		/// </summary>
		public Holiday this[int index] 
		{
			get 
			{
				this.VerifyCollectionIsUpToDate();
				return (Holiday)this.GetItem(index);
			}
		}
		#endregion Indexer

		#region ToString
		/// <summary>
		/// Returns a String that represents the current Object
		/// </summary>
		public override string ToString()
		{
			return "Count: " + this.Count.ToString();
		}
		#endregion ToString

		#region InitialCapacity

		/// <summary>
		/// The capacity of the collection
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ]
		protected override int InitialCapacity
		{
			get
			{ 
				return this.initialCapacity;
			}
		}

		#endregion InitialCapacity
			
		#region CalendarInfo
		/// <summary>
		/// The UltraCalendarInfo associated with this collection
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable(false) ]
		[ EditorBrowsable(EditorBrowsableState.Advanced)]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}
		#endregion CalendarInfo

		#region Clear
		
		/// <summary>
		/// Removes all Holiday objects associated with this collection, and clears the collection.
		/// </summary>
		public void Clear()
		{
			this.VerifyCollectionIsUpToDate();
			
			// Walks backwards because each removal from the main list shortens this subset on the
			// next refresh; going forward would skip items.
			for (int i = this.Count - 1; i >= 0; i--)
			{
				this.owningCalendarInfo.Holidays.Remove(this[i]);
			}

			// Empties the local list directly; the next access rebuilds from the main list, which
			// no longer holds these holidays.
			base.InternalClear();
		}

		#endregion Clear

		#region GetEnumerator
		/// <summary>
		/// Returns an enumerator that can iterate through a collection.
		/// </summary>
		new public HolidaySubsetEnumerator GetEnumerator()
		{
			this.VerifyCollectionIsUpToDate();
			return new HolidaySubsetEnumerator(this);
		}
		#endregion GetEnumerator

		#region IsReadOnly

		/// <summary>
		/// Indicates whether the Items collection is marked read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				// Callers cannot add holidays here; the contents always come from the main
				// Holidays list filtered by the date range.
				return true;
			}
		}

		#endregion IsReadOnly
 
		#region CopyTo

		/// <summary>
		/// Copies the items in the collection into the specified array
		/// </summary>
		/// <param name="array">The destination array.</param>
		/// <param name="index">The index in the array at which copying begins.</param>
		public override void CopyTo(Array array, int index)
		{
			this.VerifyCollectionIsUpToDate();
			base.CopyTo(array, index);
		}

		/// <summary>
		/// Copies the items in the collection into the specified array
		/// </summary>
		/// <param name="array">The destination array.</param>
		/// <param name="index">The index in the array at which copying begins.</param>
		public void CopyTo(Holiday[] array, int index)
		{
			// This overload refreshes before the base copy, so it copies the current contents.
			this.VerifyCollectionIsUpToDate();
			base.CopyTo((Array)array, index);
		}

		#endregion CopyTo

		#region CreateArray
		/// <summary>
		/// Creates an array large enough to hold the items in the collection.
		/// </summary>
		protected override object[] CreateArray()
		{
			// Sized from Count, which itself refreshes the subset, so the array matches the
			// rebuilt contents.
			return new Holiday[ this.Count ];
		}

		#endregion CreateArray

		#region All
		/// <summary>
		/// Returns all the items in the collection as an array.
		/// </summary>
		public override object[] All 
		{
			get
			{
				this.VerifyCollectionIsUpToDate();
				return base.All;
			}

			set	
			{
				// The contents are derived from the main list, so replacing them wholesale is
				// rejected.
				throw new NotSupportedException();
			}
		}
		#endregion All

		#region IndexOf
		/// <summary>
		/// Gets the position of the item in the collection.
		/// </summary>
		/// <param name="obj">The item to locate.</param>
		/// <returns>The index of the item, or -1 if it is not in the collection.</returns>
		public override int IndexOf(object obj)
		{
			this.VerifyCollectionIsUpToDate();
			return this.List.IndexOf(obj);
		}
		#endregion IndexOf

		#endregion Base Class Overrides
	}

	#endregion HolidaysSubsetCollection Class

	#region HolidaysSubsetEnumerator Class

	/// <summary>
	/// Used for iterating the items in Holidays within a certain range.
	/// </summary>
	public class HolidaySubsetEnumerator : DisposableObjectEnumeratorBase
	{
		#region Constructor

		internal HolidaySubsetEnumerator(HolidaysSubsetCollection HolidaysSubset) : base (HolidaysSubset)
		{
		}
		
		#endregion Constructor

		#region Current
		/// <summary>
		/// Returns the current Holiday in the collection
		/// </summary>
		new public Holiday Current
		{
			get
			{
				return (Holiday)base.Current;
			}
		}
		#endregion Current
	}

	#endregion HolidaysSubsetEnumerator Class
}
