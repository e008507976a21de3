/*
 * Manages a selection collection of activities and routes changes through cancellable before and
 * after events. Add, remove and clear requests on a live collection first apply the change to a
 * clone created with isClone set. The clone is handed to FireBeforeSelectedEvent, and only if that
 * is not cancelled does the live collection record its old contents, take the clone's contents,
 * send a property notification and fire the after event. Live collections subscribe to each
 * member's disposed and property-changed events, while clones never do. Sorting is lazy: additions
 * mark it dirty and VerifySortOrder sorts with the derived comparer when needed.
 */
using System;
using System.Collections;
using System.Diagnostics;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// An abstract base class that contains the basic logic for a collection that contains selected activities.
	/// </summary>
	public abstract class SelectedActivitiesCollectionBase : SubObjectsCollectionBase
	{
		#region Constructors
		/// <summary>
		/// Constructor used by SelectedActivitiesCollectionBase and it's derivatives
		/// </summary>
		/// <param name="owningCalendarInfo">The owning CalendarInfo</param>
		internal  SelectedActivitiesCollectionBase(UltraCalendarInfo owningCalendarInfo)
			: this(owningCalendarInfo, false)
		{}

		/// <summary>
		/// isClone decides whether members get event subscriptions and whether
		/// ContentsChangedHelper runs the event sequence or applies the change directly.
		/// </summary>
		internal SelectedActivitiesCollectionBase(UltraCalendarInfo owningCalendarInfo, bool isClone)
		{
			this.owningCalendarInfo = owningCalendarInfo;
			this.isClone = isClone;
		}
		#endregion

		#region Protected

		/// <summary>
		/// Event that is fired when a sub object in is disposed.
		/// </summary>
		/// <remarks>See <see cref="SubObjectDisposedEventHandler"/> for more information</remarks>
		protected void OnSubObjectDisposedChanged(SubObjectBase notifier)
		{
			// A disposed member is removed at once, without the before and after selection events.
			this.internalRemoveHelper(notifier);	
		}
		#endregion //Protected

		#region Private Methods

		#region SubObjectDisposedEventHandler
		internal SubObjectDisposedEventHandler SubObjectDisposedEventHandler
		{
			get
			{
				if (subObjectDisposedEventHandler == null)
					subObjectDisposedEventHandler = new SubObjectDisposedEventHandler(this.OnSubObjectDisposedChanged);
				
				return subObjectDisposedEventHandler;
			}
		}
		#endregion //SubObjectDisposedEventHandler

		#region Version
		/// <summary>
		/// Starts at 1 and rises by one for each internalAddHelper call given a non-empty array,
		/// even when every item in it is skipped.
		/// </summary>
		internal int Version
		{
			get { return this.collectionVersion; }
		}
		#endregion //Version

		#region BumpVersion
		internal void BumpVersion()
		{
			++this.collectionVersion;
		}
		#endregion //BumpVersion

		#region DirtySort
		internal void DirtySort()
		{
			this.sortDirty = true;
		}
		#endregion //DirtySort

		#region internalRemoveHelper
		internal void internalRemoveHelper(SubObjectBase activity)
		{
			if (activity == null)
				return;

			// Clones never subscribe to member events, so only live collections unsubscribe.
			if (!isClone)
			{
				activity.SubObjectDisposed -= this.SubObjectDisposedEventHandler;
				activity.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
			}

			SubObjectBase collectionMember;
			// Contains may return a stored member other than the argument when a derived override
			// matches an equivalent item, so that stored member is the one removed.
			if (this.Contains(activity, out collectionMember))
				base.InternalRemove(collectionMember);
		}
		#endregion //internalRemoveHelper

		#region internalAddHelper
		internal void internalAddHelper(SubObjectBase activity, bool clearExisting)
		{
			this.internalAddHelper(new SubObjectBase[] { activity }, clearExisting);
		}

		/// <summary>
		/// Skips null items, items already present and items rejected by CanItemBeSelected. For
		/// example, adding [a, null, a] to an empty collection without clearing adds a once: null
		/// is skipped and the second a is found by Contains.
		/// </summary>
		private void internalAddHelper(SubObjectBase[] activities, bool clearExisting)
		{
			if (clearExisting)
				this.internalClearHelper();

			if (activities == null || activities.Length == 0)
				return;

			for (int i = 0; i < activities.Length; i++)
			{
				SubObjectBase activityToAdd = activities[i];
				SubObjectBase existingCollectionMember;

				// After a clear the lookup is skipped, so an item repeated within the array is
				// added once per occurrence.
				bool contains = !clearExisting && this.Contains(activityToAdd, out existingCollectionMember);

				if (activityToAdd == null || contains || !CanItemBeSelected(activityToAdd))
					continue;

				if (!isClone)
				{
					activityToAdd.SubObjectDisposed += this.SubObjectDisposedEventHandler;
					activityToAdd.SubObjectPropChanged += base.SubObjectPropChangeHandler;
				}
				base.InternalAdd(activityToAdd);
			}

			this.BumpVersion();

			this.DirtySort();
		}
		#endregion //internalAddHelper

		#region internalClearHelper
		/// <summary>
		/// Handlers are detached before InternalClear, while the members can still be reached by
		/// index.
		/// </summary>
		private void internalClearHelper()
		{
			if (!isClone)
			{
				for (int i = 0; i < base.Count; i++)
				{
					SubObjectBase activity = base.GetItem(i) as SubObjectBase;
					activity.SubObjectDisposed -= this.SubObjectDisposedEventHandler;
					activity.SubObjectPropChanged -= base.SubObjectPropChangeHandler;
				}
			}

            base.InternalClear();
		}
		#endregion //internalClearHelper

		#region VerifySortOrder
		/// <summary>
		/// sortDirty is reset before sorting, and nothing is sorted until a reader calls this.
		/// </summary>
		internal void VerifySortOrder()
		{
			if (this.sortDirty)
			{
				this.sortDirty = false;
				this.List.Sort(this.SortComparer);
			}
		}
		#endregion //VerifySortOrder

		#region AddHelper
		internal void AddHelper(SubObjectBase[] activities, bool clearExisting)
		{
			this.ContentsChangedHelper(ContentsChangeType.Add, activities, clearExisting);
		}
		#endregion //AddHelper

		#region RemoveHelper
		internal void RemoveHelper(SubObjectBase[] activities)
		{
			this.ContentsChangedHelper(ContentsChangeType.Remove, activities, false);
		}
		#endregion //RemoveHelper

		#region ClearHelper
		internal void ClearHelper()
		{
			this.ContentsChangedHelper(ContentsChangeType.Clear, null, true);
		}
		#endregion //ClearHelper

		#region ContentsChangedHelper
		/// <summary>
		/// A clone collection applies the change directly. A live collection first checks that no
		/// before event is in progress, which throws in the derived class, and then builds and
		/// previews a clone.
		/// </summary>
		internal void ContentsChangedHelper(ContentsChangeType contentsChangeType, SubObjectBase[] activities, bool clearExisting)
		{
			if (isClone)
			{
				switch (contentsChangeType)
				{
					case ContentsChangeType.Add:
						this.internalAddHelper(activities, clearExisting);
						break;

					case ContentsChangeType.Remove:
						// On a clone only the first array element is removed, and an empty array
						// removes nothing.
						if (activities.Length > 0)
							this.internalRemoveHelper(activities[0]);
						break;

					case ContentsChangeType.Clear:
						this.internalClearHelper();
						break;
				}
			}
			else
			{
				this.VerifyBeforeSelectedEventNotInProgress();

				// Determine what the clone of the collection should look like.
				bool cloneAndRetainExistingMembers = clearExisting || contentsChangeType == ContentsChangeType.Clear;
				// Passing true gives an empty clone for a clear or a replacing add; otherwise the
				// clone starts with the current members.
				SelectedActivitiesCollectionBase clone = this.Clone(cloneAndRetainExistingMembers);

				switch (contentsChangeType)
				{
					case ContentsChangeType.Add:
						clone.internalAddHelper(activities, clearExisting);
						break;

					case ContentsChangeType.Remove:
						// Only a one-item array removes anything from the clone; with any other
						// length the clone keeps every current member.
						if (activities.Length == 1)
							clone.internalRemoveHelper(activities[0]);
						else
							Debug.Assert(false, "Deselecting an activity, but more than one activity is present in the array.");
						break;

					case ContentsChangeType.Clear:
						// If we're clearing, there's no point in clearing if we're already empty.
						if (this.Count == 0)
						{
							return;
						}
						break;
				}

				// Inform interested observers we're about to change our selected collection
				if (!this.FireBeforeSelectedEvent(clone))
					return;

				// Cache the last selection so we can compare it to the new selection and determine what changed.
				this.lastSelection = new IActivity[this.Count];
				// lastSelection holds the contents from before this change, and the derived
				// classes read it through LastSelection.
				this.CopyTo(this.lastSelection, 0);

				// Replaces every member. The clear detaches the old handlers and the re-add
				// attaches new ones, so each member ends up with one subscription per handler.
				this.InitializeFrom(clone);

				base.NotifyPropChange(this.NotificationPropertyId);

				if (!isClone)
					FireAfterSelectedEvent();
			}
		}
		#endregion //ContentsChangedHelper

		#region InitializeFrom
		/// <summary>
		/// Copies the source's items into an array, then re-adds them with clearing, so
		/// CanItemBeSelected is checked again.
		/// </summary>
		private void InitializeFrom(SelectedActivitiesCollectionBase activities)
		{
			if (activities == null)
				throw new ArgumentNullException();

			Infragistics.Shared.SubObjectBase[] array = new SubObjectBase[activities.Count];
			for (int i = 0; i < activities.Count; ++i)
			{
				array[i] = activities.GetItem(i) as SubObjectBase;
			}
			internalAddHelper(array, true);
		}
		#endregion //InitializeFrom

		#endregion //Private Methods

		#region Properties

		/// <summary>
		/// Number of items with which to initialize the collection.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		protected override int InitialCapacity
		{
			get { return initialCapacity; } 
		}

		/// <summary>
		/// Returns true if the collection is read-only.
		/// </summary>
		public override bool IsReadOnly { get { return false; } }

		/// <summary>
		/// Returns/sets an array containing every object in the collection.
		/// </summary>
		/// <remarks>
		/// <p class="body">For collections that are not ICollection-derived, it is important when
		/// overriding this property to return a new container so the caller does not
		/// modify the underlying collection.</p>
		/// </remarks>
		public override object[] All
		{
			get 
			{
				return base.All;
			}
			set 
			{
				// Contents can change only through the add, remove and clear helpers, so that
				// selection events fire.
				throw new NotSupportedException();
			}
		}
		
		#endregion Properties

		#region Internal Properties

		internal IActivity[] LastSelection
		{
			get
			{
				return this.lastSelection;
			}
		}

		/// <summary>
		/// Returns a new array on each read, so changes to it do not reach the collection.
		/// </summary>
		internal IActivity[] CurrentSelection
		{
			get
			{
				IActivity[] selection = new IActivity[base.Count];
				base.CopyTo(selection, 0);
				return selection;
			}
		}
		#endregion 

		#region Internal Methods

		internal bool HasActivity(DateTime date)
		{
			// The range starts at midnight of the given day and ends 23:59:59 after the value
			// itself. A value at midnight therefore covers that whole day.
			return this.HasActivity(date.Date, date.Add(new TimeSpan(23, 59, 59)));
		}

		internal bool HasActivity(DateTime rangeStart, DateTime rangeEnd)
		{
			for (int i = 0; i < base.Count; i++)
			{
				IActivity activity = base.GetItem(i) as IActivity;
				// Returns true at the first selected activity whose range intersects the given
				// range; an empty collection returns false.
				if (UltraCalendarInfo.DoDateRangesIntersect(rangeStart, rangeEnd, activity.Start, activity.End))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Maps an appointment, holiday or note to the matching selection collection of the
		/// calendar info. Any other activity type, or a null argument, gives null.
		/// </summary>
		internal static SelectedActivitiesCollectionBase CollectionFromActivity(UltraCalendarInfo calendarInfo, IActivity activity)
		{
			if (calendarInfo == null || activity == null)
				return null;

			if (activity is Appointment)
				return calendarInfo.SelectedAppointments;

			if (activity is Holiday)
				return calendarInfo.SelectedHolidays;

			if (activity is Note)
				return calendarInfo.SelectedNotes;

			Debug.Assert(false, "SelectedActivitiesCollectionBase.CollectionFromActivity called with unexpected parameters.");
			return null;
		}

		/// <summary>
		/// The base version matches by the collection's own Contains and reports the argument
		/// itself as the member. Derived classes may match equivalent items instead.
		/// </summary>
		internal virtual bool Contains(SubObjectBase activity, out SubObjectBase collectionMember)
		{
			bool contains = base.Contains(activity);
			collectionMember = contains ? activity : null;
			return contains;
		}

		#endregion //Internal Methods

		#region ContentsChangeType
		internal enum ContentsChangeType
		{
			Add,
			Remove,
			Clear,
		}
		#endregion //ContentsChangeType

		#region Overridden events

		internal abstract void VerifyBeforeSelectedEventNotInProgress();

		/// <summary>
		/// Returning false cancels the change before anything in this collection is altered.
		/// </summary>
		internal abstract bool FireBeforeSelectedEvent(SelectedActivitiesCollectionBase clone);

		internal abstract void FireAfterSelectedEvent();
		#endregion //Overridden events

		#region Abstract

		internal abstract bool CanItemBeSelected(SubObjectBase activity);

		internal abstract PropertyIds NotificationPropertyId
		{
			get;
		}

		internal abstract IComparer SortComparer
		{
			get;
		}

		/// <summary>
		/// With true the clone starts empty; with false it holds the current members.
		/// </summary>
		internal abstract SelectedActivitiesCollectionBase Clone(bool clearExisting);

		internal abstract void ClearOtherCollections();

		#endregion //Abstract

		#region Data

		private const int initialCapacity = 30;

		/// <summary>
		/// The ultra calendar info that owns this collection.
		/// </summary>
		protected UltraCalendarInfo owningCalendarInfo = null;

		private int collectionVersion = 1;

		private bool sortDirty = false;

		private SubObjectDisposedEventHandler subObjectDisposedEventHandler = null;

		private bool isClone = false;

		/// <summary>
		/// Null until the first change that passes the before event.
		/// </summary>
		private IActivity[] lastSelection = null;

		#endregion //Data
	}
}
