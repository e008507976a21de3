using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region OwnerRecurringDateSettingsCollection

	/// <summary>
	/// Represents a collection of <see cref="OwnerRecurringDateSettings"/> objects.
	/// </summary>
	[Serializable()]
	public class OwnerRecurringDateSettingsCollection : SubObjectsCollectionBase, IEnumerable<OwnerRecurringDateSettings>, ISerializable
	{
		#region Private Members

		const int initialCapacity = 5;

		UltraCalendarInfo				calendarInfo				= null;
		System.Collections.Generic.List<OwnerRecurringDateSettings>	internalList				= null;

		#endregion Private Members

		#region Constructor

		/// <summary>
		/// The calendar info reference is only stored here.
		/// </summary>
		internal OwnerRecurringDateSettingsCollection( UltraCalendarInfo calendarInfo )
		{
			this.calendarInfo = calendarInfo;
		}
		#endregion Constructor

		#region Infrastructure

		#region InternalList

		private System.Collections.Generic.List<OwnerRecurringDateSettings> InternalList
		{
			get
			{
				if (this.internalList == null)
					this.internalList = new System.Collections.Generic.List<OwnerRecurringDateSettings>(initialCapacity);

				return this.internalList;
			}
		} 
		#endregion // InternalList

		#endregion Infrastructure

		#region Base Class Overrides

		#region Count

		/// <summary>
		/// Gets the number of <see cref="OwnerRecurringDateSettings"/> in the collection.
		/// </summary>
		public override int Count
		{
			get
			{
				return this.InternalList.Count;
			}
		}

		#endregion //Count
	
		#region this[int]

		/// <summary>
		/// Returns the <see cref="OwnerRecurringDateSettings"/> object at the specified index.
		/// </summary>
		public OwnerRecurringDateSettings this[int index]
		{
			get
			{
				return this.InternalList[index];
			}
		}
		#endregion this[int]

		#endregion Base Class Overrides

		#region Public Methods

		#region Add

		/// <summary>
		/// Adds a <see cref="OwnerRecurringDateSettings"/> from the specified recurrence.
		/// </summary>
		public OwnerRecurringDateSettings Add(DateRecurrence recurrence)
		{
			OwnerRecurringDateSettings resolvedDateSettings = new OwnerRecurringDateSettings(recurrence);

			this.AddHelper(resolvedDateSettings, true);

			return resolvedDateSettings;
		}

		/// <summary>
		/// Adds the specified recurring date settings.
		/// </summary>
		/// <param name="dateSettings">The recurring date settings to add.</param>
		public void Add(OwnerRecurringDateSettings dateSettings)
		{
			// if we already have it, just jump out
			if (this.internalList != null && this.internalList.Contains(dateSettings))
				return;

			// Unlike Insert, adding an item that is already present does nothing and raises no
			// notification.
			this.AddHelper(dateSettings, true);
		}

		private void AddHelper(OwnerRecurringDateSettings dateSettings, bool notify)
		{
			// Appends by inserting at Count.
			this.InsertHelper(dateSettings, this.Count, notify);
		}

		#endregion Add

		#region Insert

		/// <summary>
		/// Inserts a range of settings into the collection for a range of date times.
		/// </summary>
		/// <param name="index">The zero-based collection index where the range should be inserted.</param>
		/// <param name="recurrence">The recurrence to insert.</param>
		public OwnerRecurringDateSettings Insert(int index, DateRecurrence recurrence)
		{
			OwnerRecurringDateSettings recurringDateSettings = new OwnerRecurringDateSettings(recurrence);

			this.Insert(index, recurringDateSettings);

			return recurringDateSettings;
		}

		/// <summary>
		/// Inserts a range of settings into the collection for a range of date times.
		/// </summary>
		/// <param name="index">The zero-based collection index where the range should be inserted.</param>
		/// <param name="dateSettings">The recurring date settings to insert.</param>
		public void Insert(int index, OwnerRecurringDateSettings dateSettings)
		{
			// if we already have it, remove it
			if (this.internalList != null && this.internalList.Contains(dateSettings))
				this.internalList.Remove(dateSettings);

			this.InsertHelper(dateSettings, index, true);
		}

		private void InsertHelper(OwnerRecurringDateSettings dateSettings, int index, bool notify)
		{
			if (null == dateSettings)
				throw new ArgumentNullException("dateSettings");

			// constrain the index
			index = Math.Min(index, this.Count);

			// and insert it
			this.InternalList.Insert(index, dateSettings);

			// hook up event handlers
			dateSettings.SubObjectPropChanged += this.SubObjectPropChangeHandler;

			if (notify)
				this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
		}

		#endregion Insert

		#region Remove

		/// <summary>
		/// Removes the specified <see cref="OwnerRecurringDateSettings"/> from the collection.
		/// </summary>
		/// <param name="dateSettings">The <b>OwnerRecurringDateSettings</b> object to remove.</param>
		public void Remove(OwnerRecurringDateSettings dateSettings)
		{
			int itemIndex = this.internalList != null ? this.internalList.IndexOf(dateSettings) : -1;

			// An item that is not present throws instead of being ignored.
			if (itemIndex < 0)
				throw new Exception(SR.GetString("LE_OwnerRecurringDateSettingsCollection_Remove"));

			this.RemoveAt(itemIndex);
		}

		/// <summary>
		/// Removes the <see cref="OwnerRecurringDateSettings"/> at the specified index.
		/// </summary>
		/// <param name="index">The index of the object to remove.</param>
		public void RemoveAt(int index)
		{
			this.RemoveHelper(index, true);
		}

		private void RemoveHelper(int index, bool notify)
		{
			// Throws IndexOutOfRangeException, not ArgumentOutOfRangeException as the other
			// collections do.
			if (index < 0 || index >= this.InternalList.Count)
				throw new IndexOutOfRangeException();

			OwnerRecurringDateSettings dateSettings = this[index];

			// remove from list
			this.InternalList.RemoveAt(index);

			// unhook from event
			dateSettings.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

			if (notify)
				this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
		}

		#endregion Remove

		#region Clear

		/// <summary>
		/// Removes all <see cref="OwnerRecurringDateSettings"/>.
		/// </summary>
		public void Clear()
		{
			this.ClearHelper(true);
		}

		internal void ClearHelper(bool notify)
		{
			int count = this.internalList != null ? this.internalList.Count : 0;

			if (count > 0)
			{
				// Iterates backwards so that RemoveAt does not shift the indexes still to be
				// visited. Each removal unhooks its item, and a single notification follows the
				// loop.
				for (int i = count - 1; i >= 0; i--)
					this.RemoveHelper(i, false);

				if (notify)
					this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection);
			}
		}

		#endregion Clear

		#endregion

		#region OnDispose

		/// <summary>
		/// Called when the collection is being disposed.
		/// </summary>
		protected override void OnDispose()
		{
			// Enumerating through the interface creates the list if it is still null.
			foreach (OwnerRecurringDateSettings childDispObject in this)
			{
				childDispObject.Dispose();
			}

			// clear but don't notify
			this.ClearHelper(false);

			base.OnDispose();
		}
		#endregion OnDispose

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when settings object on this collection are changed.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
			this.NotifyPropChange(PropertyIds.OwnerRecurringDateSettingsCollection, propChange);
		}

		#endregion OnSubObjectPropChanged

		#region GetDateSettings

		/// <summary>
		/// Returns, in collection order, every setting whose recurrence has an occurrence on the
		/// date. The result is empty, never null, when nothing matches.
		/// </summary>
		internal System.Collections.Generic.List<OwnerRecurringDateSettings> GetDateSettings(DateTime date)
		{
			System.Collections.Generic.List<OwnerRecurringDateSettings> resolvedDateSettings = new System.Collections.Generic.List<OwnerRecurringDateSettings>(0);

			if (this.internalList != null)
			{
				foreach (OwnerRecurringDateSettings dateSettings in this.internalList)
				{
					// the settings will handle the compare and tell us if it's a match
					if (dateSettings.HasOccurrence(date))
						resolvedDateSettings.Add(dateSettings);
				}
			}

			return resolvedDateSettings;
		} 
		#endregion //GetDateSettings

		#region IsWorkDay

		/// <summary>
		/// Collection order sets priority: the first item with a non-Default value decides. The
		/// result is Default when the list is empty or every item returns Default.
		/// </summary>
		internal static DefaultableBoolean IsWorkDay(System.Collections.Generic.List<OwnerRecurringDateSettings> items)
		{
			DefaultableBoolean isWorkDay = DefaultableBoolean.Default;

			foreach (OwnerRecurringDateSettings dateSettings in items)
			{
				isWorkDay = dateSettings.IsWorkDay;
				if (DefaultableBoolean.Default != isWorkDay)
					break;
			}

			return isWorkDay;
		}
		#endregion //IsWorkDay

		#region IsInWorkingHours

		/// <summary>
		/// First non-Default answer wins. The time span is passed by ref, so an item may adjust it
		/// for the items after it.
		/// </summary>
		internal static DefaultableBoolean IsInWorkingHours(ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd, System.Collections.Generic.List<OwnerRecurringDateSettings> items)
		{
			DefaultableBoolean value = DefaultableBoolean.Default;

			foreach (OwnerRecurringDateSettings dateSettings in items)
			{
				value = dateSettings.IsInWorkingHours(ref timeSlotStart, ref timeSlotEnd);
				if (DefaultableBoolean.Default != value)
					break;
			}

			return value;
		}
		#endregion //IsInWorkingHours

		#region ResolveTimeSlotAppearance

		/// <summary>
		/// Every matching item is merged in order. MergeData fills only the properties still
		/// requested, so earlier items take precedence.
		/// </summary>
		internal static void ResolveTimeSlotAppearance(System.Collections.Generic.List<OwnerRecurringDateSettings> items, ref TimeSpan timeSlotStart, ref TimeSpan timeSlotEnd, 
			ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			foreach (OwnerRecurringDateSettings dateSettings in items)
			{
				dateSettings.ResolveTimeSlotAppearance(ref timeSlotStart, ref timeSlotEnd, ref appearance, ref requestedProps);
			}
		} 
		#endregion //ResolveTimeSlotAppearance

		#region ShouldSerialize

		internal bool ShouldSerialize()
		{
			return this.Count > 0 || this.ShouldSerializeTag();
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Same pattern as the date settings Reset: a single notification, only when there was an
		/// item or a tag to clear.
		/// </summary>
		internal void Reset()
		{
			int count = this.internalList != null ? this.internalList.Count : 0;
			object oldTag = this.tagValue;

			this.ClearHelper( false );
			this.ResetTag();

			if ( count > 0 || oldTag != null )
				this.NotifyPropChange( PropertyIds.OwnerRecurringDateSettingsCollection );
		}

		#endregion Reset

		#region ICollection Members

		/// <summary>
		/// Gets an array of all objects in the collection.
		/// </summary>
		public override object[] All
		{
			get
			{
				if (this.internalList != null)
					return this.internalList.ToArray();
				else
					return new OwnerRecurringDateSettings[0];
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		#endregion // ICollection Members

		#region IsReadOnly

		/// <summary>
		/// Gets a value indicating if the collection is read only.
		/// </summary>
		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}
		#endregion // IsReadOnly

		#region InitialCapacity

		/// <summary>
		/// Returns the initial capacity of the collection.
		/// </summary>
		protected override int InitialCapacity
		{
			get
			{
				return initialCapacity;
			}
		}
		#endregion // InitialCapacity

		#region IEnumerable<OwnerRecurringDateSettings> Members

		IEnumerator<OwnerRecurringDateSettings> System.Collections.Generic.IEnumerable<OwnerRecurringDateSettings>.GetEnumerator()
		{
			System.Collections.Generic.List<OwnerRecurringDateSettings> list = this.InternalList;

			foreach (OwnerRecurringDateSettings dateSettings in list)
			{
				yield return dateSettings;
			}
		}

		#endregion // IEnumerable<OwnerRecurringDateSettings> Members

		#region ISerializable Members

		#region Constructor (for ISerializable)
		/// <summary>
		/// Called when deserializing
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected OwnerRecurringDateSettingsCollection( SerializationInfo info, StreamingContext context )
		{
			// Items are recognized by value type and appended in stream order without notifying,
			// so collection order, and with it priority, is preserved.
			SerializationInfoEnumerator siEnum = info.GetEnumerator();

			while ( siEnum.MoveNext() )
			{
				SerializationEntry entry = siEnum.Current;

				if (entry.Value is OwnerRecurringDateSettings)
				{
					OwnerRecurringDateSettings resolvedDateSettings = Utils.DeserializeProperty(entry, typeof(OwnerRecurringDateSettings), null) as OwnerRecurringDateSettings;
					this.AddHelper(resolvedDateSettings, false);
				}
				else
				{
					switch (entry.Name)
					{
						// Capacity hint only; it has no effect once an item entry has already
						// created the list.
						case "Count":
							{
								int count = (int)Utils.DeserializeProperty( entry, typeof( int ), 0 );

								// Reached only when "Count" is read before any item entry.
								if ( null == this.internalList )
									this.internalList = new System.Collections.Generic.List<OwnerRecurringDateSettings>( count );
							}
							break;

						case "Tag":
							this.DeserializeTag( entry );
							break;
					}
				}
			}
		}
		#endregion // Constructor (for ISerializable)

		#region GetObjectData
		/// <summary>
		/// Required by the <see cref="System.Runtime.Serialization.ISerializable"/> interface. Called when serializing this object.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[System.Security.Permissions.SecurityPermissionAttribute( System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData(
			SerializationInfo info,
			StreamingContext context )
		{
			int count = this.Count;

			Utils.SerializeProperty( info, "Count", count );

			System.Collections.Generic.List<OwnerRecurringDateSettings> list = this.InternalList;

			// Keys are the item positions "0", "1", ... in list order, which restores the priority
			// order on load.
			for (int i = 0; i < list.Count; i++)
			{
				OwnerRecurringDateSettings resolvedDateSettings = list[i];

				Utils.SerializeProperty(info, i.ToString(), resolvedDateSettings);
			}

			if ( this.ShouldSerializeTag() )
				this.SerializeTag( info );
		}
		#endregion // GetObjectData

		#endregion ISerializable Members
	}

	#endregion OwnerRecurringDateSettingsCollection
}
