/*
 * Keeps a task's resource assignments and its predecessor links. ResourcesCollection stores owner
 * keys as strings in its base list. It resolves them on demand into Owner objects from a bound
 * OwnersCollection, dropping keys that no longer resolve. It also parses and formats a separated
 * list of owner names, and raises a Resources property change on edits when asked. TaskDependency
 * names a predecessor task and a dependency type, and keeps the predecessor's Guid so a
 * deserialized link can be reattached later through the owning task's calendar or a flat id table.
 * DependentList, nested under it, tracks a task's dependents and recomputes two durations each
 * time it is changed through its own Add, Remove or Clear.
 */
namespace Infragistics.Win.UltraWinSchedule {
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters;
    using System.Security.Permissions;
    using System.Text;
    using Infragistics.Shared; 
	using Infragistics.Shared.Serialization;
	using Infragistics.Win; 
	using Infragistics.Win.UltraWinToolbars; 
	using Infragistics.Win.UltraWinEditors; 
	using Infragistics.Win.Misc; 
	using Infragistics.Win.AppStyling;
	using Infragistics.Win.AppStyling.Runtime;
	using System.Runtime.CompilerServices;

	#region ResourcesCollection Class
	/// <summary>
	/// Owner keys are the stored data and the Owner list is derived from them. Until an
	/// OwnersCollection is bound, the keys are still kept and serialized, but enumeration, All and
	/// IndexOf(Owner) see no owners.
	/// </summary>
	[Serializable()]
    [Infragistics.InfragisticsFeatureAttribute(FeatureName = "UltraGanttView", Version = "10.1")]
    public class ResourcesCollection : SubObjectsCollectionBase, IEnumerable<Owner>, ISerializable  {
        #region Private Vars

        /// <summary>
        /// Bound by InitOwnersCollection, which also subscribes to its property changes. It is null
        /// for clones and deserialized instances until that call.
        /// </summary>
        private OwnersCollection ownersCollection = null;

        /// <summary>
        /// Resolved owners in key order; null means VerifyOwnerList must rebuild it.
        /// </summary>
        private List<Owner> owners = null;
        /// <summary>
        /// Result of ToString, reset to null whenever the keys or the resolved owners change.
        /// </summary>
        private string cachedToString = null;
        /// <summary>
        /// Compared with the owners collection's VersionOwnerVisibility to decide whether the
        /// resolved list is stale; int.MinValue forces a rebuild.
        /// </summary>
        private int ownersVersion = int.MinValue;

        #endregion // Private Vars

        #region Constructor

        /// <summary>
        /// A null argument leaves the collection unbound, as Clone does.
        /// </summary>
        internal ResourcesCollection(OwnersCollection ownersCollection) {
            this.InitOwnersCollection(ownersCollection);
        }

        #endregion // Constructor

        #region InitializeFrom

        /// <summary>
        /// Makes this a copy of source: same owners collection, tag and key list, with the caches
        /// reset so the next read resolves afresh. The owners collection is assigned directly here,
        /// not through InitOwnersCollection, so no handler is subscribed by this method.
        /// </summary>
        internal void InitializeFrom(ResourcesCollection source) {
            this.ownersCollection = source.ownersCollection;
            
			this.tagValue = source.tagValue;

            this.ownersVersion = int.MinValue;

            this.List.Clear();
            for (int i = 0, count = source.List.Count; i < count; i++) {
                this.List.Add(source.List[i]);
            }

            this.OnCollectionChanged();
        }
        #endregion // InitializeFrom

        #region OwnerList

        /// <summary>
        /// Every read goes through VerifyOwnerList, so callers get a list matching the current keys
        /// and owner version; the result is never null.
        /// </summary>
        private List<Owner> OwnerList {
            get {
                this.VerifyOwnerList();
                return this.owners;
            }
        }

        /// <summary>
        /// Rebuilds the resolved list when it is null or when the owners collection's visibility
        /// version differs from ownersVersion. Each stored key is looked up by index in the owners
        /// collection and keys with no match are skipped. The key list is then rewritten from the
        /// resolved owners, so unresolved keys are removed for good. With keys "a", "x", "b" where
        /// "x" is unknown, owners becomes [a, b] and the keys become "a", "b".
        /// </summary>
        private void VerifyOwnerList() {
            // Unbound: expose an empty list and leave the stored keys untouched.
            if ( null == this.ownersCollection ) {
                this.owners = new List<Owner>( );
                return;
            }

            int ovsn = null != this.ownersCollection ? this.ownersCollection.VersionOwnerVisibility : this.ownersVersion;
            if ( ovsn != this.ownersVersion )
                this.owners = null;

            if ( null == this.owners ) {
                ArrayList resourceOwnerKeys = this.List;
                int count = resourceOwnerKeys.Count;

                List<Owner> ownerList = new List<Owner>( count );
                for ( int i = 0; i < count; i++ ) {
                    string ownerKey = resourceOwnerKeys[i] as string;
                    int ownerIndex = this.ownersCollection.IndexOf( ownerKey );
                    if ( ownerIndex < 0 ) {
                        continue;
                    }

                    ownerList.Add( this.ownersCollection[ownerIndex] );
                }

                this.owners = ownerList;
                // Rewriting the keys keeps List positions aligned with OwnerList, which IndexOf
                // depends on when it is given an Owner.
                resourceOwnerKeys.Clear( );

                foreach ( Owner resourceOwner in this.owners ) {
                    resourceOwnerKeys.Add( resourceOwner.Key );
                }

                // The resolved owners were replaced, so the joined name string is built again on
                // the next ToString.
                this.cachedToString = null;
            }
        }

        #endregion

        #region OwnersCollection

        internal OwnersCollection OwnersCollection {
            get { return this.ownersCollection; }
        }

        #endregion

        #region InitOwnersCollection

        /// <summary>
        /// Null is ignored. The first non-null collection is bound, and its SubObjectPropChanged
        /// event is hooked so its changes can invalidate the resolved list. A later, different
        /// collection only trips a debug failure, and the original binding stays.
        /// </summary>
        internal void InitOwnersCollection(OwnersCollection ownersCollection) {
            if (null == ownersCollection) return;

            if (null == this.ownersCollection) {
                this.ownersCollection = ownersCollection;
                this.ownersCollection.SubObjectPropChanged += this.SubObjectPropChangeHandler;
            }
            else if (this.ownersCollection != ownersCollection) {
                Debug.Fail("Should not be initializing with a different OwnersCollection.");
            }
        }
        #endregion

        #region Add

        /// <summary>
        /// Adds an owner to the collection
        /// </summary>
        /// <param name="ownerKey">Owner's key</param>
        public void Add(string ownerKey) {
            this.AddHelper(ownerKey, true);
        }

        /// <summary>
        /// Adds an owner to the collection
        /// </summary>
        /// <param name="owner">Owner to add to the collection</param>
        public void Add(Owner owner) {
            if (null == owner) throw new ArgumentNullException("owner");

            this.AddHelper(owner.Key, true);
        }

        #region AddHelper
        /// <summary>
        /// A key already present makes this return at once, without clearing caches or notifying.
        /// Passing notify as false lets batch callers such as AddRange, Parse and deserialization
        /// raise one change themselves, or none.
        /// </summary>
        internal void AddHelper(string ownerKey, bool notify) {
            if (0 <= this.IndexOf(ownerKey)) {
                return;
            }

            this.List.Add(ownerKey);

            this.OnCollectionChanged();

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion // AddHelper

        #region AddRange

        /// <summary>
        /// Adds each non-null owner's key without per-item notification, then raises a single
        /// Resources change, even if every owner was already present or the list was empty.
        /// </summary>
        internal void AddRange(List<Owner> owners) {
                foreach (Owner owner in owners)
                {
                    if (null == owner)
                        continue;

                    this.AddHelper(owner.Key, false);
                }

                // Do this just once
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }

        #endregion // AddRange

        #endregion // Add

        #region Remove

        /// <summary>
        /// Removes an owner from the collection
        /// </summary>
        /// <param name="owner">Owner to remove</param>
        public void Remove(Owner owner) {
            if (null == owner) throw new ArgumentNullException("owner");

            this.RemoveHelper(owner.Key, true);
        }

        /// <summary>
        /// Removes an owner from the collection
        /// </summary>
        /// <param name="ownerKey">Owner key</param>
        public void Remove(string ownerKey) {
            this.RemoveHelper(ownerKey, true);
        }

        #region RemoveHelper
        /// <summary>
        /// Removes only the first matching key. Caches are cleared and, with notify, a change is
        /// raised even when the key was absent.
        /// </summary>
        internal void RemoveHelper(string ownerKey, bool notify) {
            ArrayList list = this.List;
            int index = list.IndexOf(ownerKey);

            if (0 <= index)
                list.RemoveAt(index);

            this.OnCollectionChanged();

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion // RemoveHelper

        #region OnCollectionChanged

        /// <summary>
        /// Drops both derived caches. A null owners list alone is enough to force the next rebuild.
        /// </summary>
        private void OnCollectionChanged( ) {
            this.owners = null;
            this.cachedToString = null;
        }

        #endregion

        #endregion // Remove

        #region Clear

        /// <summary>
        /// Clears the collection
        /// </summary>
        public void Clear() {
            this.Clear(true);
        }

        #region Clear(bool notify)
        /// <summary>
        /// Empties the keys only; the tag is kept, unlike in Reset.
        /// </summary>
        internal void Clear(bool notify) {
            this.List.Clear();

            this.OnCollectionChanged();

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion // Clear(bool notify)
        #endregion // Clear

        #region ShouldSerialize
        /// <summary>
        /// Worth persisting when there is at least one key or a tag value.
        /// </summary>
        internal bool ShouldSerialize() {
            return this.Count > 0 || this.ShouldSerializeTag();
        }
        #endregion // ShouldSerialize

        #region Reset

        /// <summary>
        /// Clears keys and tag. With notify true, Clear raises one change before the tag is cleared
        /// and this method raises another after.
        /// </summary>
        internal void Reset(bool notify) {
            this.Clear(notify);
            this.tagValue = null;

            if (notify)
                this.NotifyPropChange(TaskPropertyIds.Resources);
        }
        #endregion // Reset

        #region OnOwnerPropChanged

        /// <summary>
        /// When the originating change came from the bound owners collection, the resolved list is
        /// dropped so the next read resolves the keys against it again. Changes from any other
        /// source leave the caches as they are.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange) {
            PropChangeInfo trigger = propChange.FindTrigger(null);

            // Clear as needed rather than caching the list of owners lazily.
            // 
            if ( null != this.ownersCollection &&
                null != trigger && trigger.Source == this.ownersCollection )
                this.owners = null;
        }

        #endregion OnOwnerPropChanged

        #region Clone
        /// <summary>
        /// Copies keys and tag into an unbound collection, so the copy resolves no owners until
        /// InitOwnersCollection binds one. No change notification is raised.
        /// </summary>
        internal ResourcesCollection Clone() {
            ResourcesCollection clone = new ResourcesCollection(null);
            ArrayList srcList = this.List;
            ArrayList destList = clone.List;

            for (int i = 0, count = srcList.Count; i < count; i++) {
                destList.Add(srcList[i]);
            }

            // Copy the tag so cloned tasks will have it
            clone.tagValue = this.tagValue;

            return clone;
        }
        #endregion // Clone

        #region ToString

        // Cache the string returned from this method.
        // 
        public override string ToString( ) {
            // Called first so a stale resolved list resets cachedToString before the cache is
            // checked.
            this.VerifyOwnerList( );

            if ( null == this.cachedToString ) {
                List<Owner> owners = this.OwnerList;
                int numberOfOwners = null != owners ? owners.Count : 0;

                // No owners gives an empty string, which is not cached.
                if ( 0 == numberOfOwners )
                    return string.Empty;

                // The separator is the dependency list separator followed by a space. If that
                // separator were ',', owners named A, B and C would give "A, B, C", with nothing
                // after the last name.
                string separator = string.Format( "{0} ", TaskDependenciesCollection.ListSeparator );
                StringBuilder valueBuilder = new StringBuilder( );

                for ( int i = 0; i < numberOfOwners; i++ ) {
                    Owner owner = owners[i];
                    if ( null != owner ) {
                        string spc_ = i < numberOfOwners - 1 ? separator : string.Empty ;
                        valueBuilder.AppendFormat( "{0}{1}", owner.NameResolved, spc_ );
                    }
                }

                this.cachedToString = valueBuilder.ToString( );
                if ( null == this.cachedToString )
                    this.cachedToString = string.Empty;
            }

            return this.cachedToString;
        }
        #endregion // ToString

        #region Parse
        /// <summary>
        /// Replaces the keys with the owners named in value; null or empty simply clears. Otherwise
        /// value is split on each character of the list separator, empty pieces are dropped, and
        /// each piece is trimmed and looked up with FindOwner. Resolved keys replace the current
        /// ones even when some pieces fail. Unresolved text is then reported by throwing
        /// TaskResourceParseException, and in that case no notification is raised. For "A, Zed"
        /// with only A known, the collection ends up holding A and the exception lists "Zed".
        /// </summary>
        internal void Parse(Task task, OwnersCollection owners, string value, bool notify) {
            if (string.IsNullOrEmpty(value)) {
                this.Clear(false);

                if ( notify )
                    this.NotifyPropChange( TaskPropertyIds.Resources );

                return;
            }

            string[] splitResources = value.Split(TaskDependenciesCollection.ListSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            int count = splitResources.Length;

            // Delay the clearing till we have parsed the value, because OwnersCollection.FindOwner
            // ends up calling ResourcesCollection.ToString which uses OwnerList.
            // 
            List<string> resources = new List<string>(count);

            // If a resource doesn't have valid owner, then we should throw a TaskParseException
            // to let the application know that.
            // 
            List<string> invalidOwners = new List<string>( 0 );
            if ( count > 0 ) {
                for ( int i = 0; i < count; i++ ) {
                    string str = splitResources[i].Trim( );
                    Owner owner = owners.FindOwner( str, str );
                    if ( null != owner )
                        resources.Add( owner.Key );
                    else
                        invalidOwners.Add( str );
                }
            }

            // Perform the clearing delayed.
            // 
            this.Clear( false );

            if (resources.Count > 0) {
                // AddHelper drops repeats, so "A, A" stores A only once.
                foreach (string availibleOwner in resources)
                    this.AddHelper( availibleOwner, false );
            }

            if ( invalidOwners.Count > 0 )
                throw TaskResourceParseException.GetInstance( task, value, invalidOwners.ToArray( ) );

            if ( notify )
                this.NotifyPropChange( TaskPropertyIds.Resources );
        }
        #endregion // Parse

        #region Indexers

        #region IndexOf

        /// <summary>
        /// Searches for the specified owner and returns the zero-based index of the first occurrence within the entire UltraGanttView.ResourcesCollection.
        /// </summary>
        /// <param name="obj">Owner object or key</param>
        /// <returns>Index of the owner or -1 if the owner is not found.</returns>
        /// <seealso cref="IndexOf"/>
        public override int IndexOf(object obj) {
            // An Owner is searched in the resolved list, which may trigger a rebuild that prunes
            // keys. A non-empty string is matched against the raw key list using ArrayList
            // equality. Null, empty strings and any other type give -1.
            Owner owner = obj as Owner;
            string str = owner == null ? obj as string : null;
            if (owner != null) {
		        return this.OwnerList.IndexOf(owner);
            } else if (!string.IsNullOrEmpty(str)) {
                return this.List.IndexOf(str);
            }

            return -1;
        }

        #endregion // IndexOf

        #endregion // Indexers

        #region IEnumerable<Owner> Implementation

        /// <summary>
        /// Yields resolved owners only, so an unbound collection yields nothing even when keys are
        /// stored. The resolved list is fetched once, so later edits, which replace rather than
        /// mutate it, don't change what this enumeration yields.
        /// </summary>
        IEnumerator<Owner> IEnumerable<Owner>.GetEnumerator() {
            if (null == this.ownersCollection) yield break;

            var owners = this.OwnerList;
            for ( int i = 0, count = owners.Count; i < count; i++ )
                yield return owners[i];
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return ((IEnumerable<Owner>)this).GetEnumerator();
        }
        #endregion // IEnumerable<Owner> Implementation

        #region All

        /// <summary>
        /// Returns all of the items in the collection in an object array
        /// </summary>
        /// <returns>Returns an object array</returns>
        public override object[] All {
            get {
                // Built from the enumerator, so it holds resolved owners rather than keys and is
                // empty when unbound. Setting it is not supported.
                List<Owner> allOwners = new List<Owner>( this.List.Count );
                foreach ( Owner owner in this )
                    allOwners.Add( owner );

                return allOwners.ToArray( );
            }

            set {
                throw new NotSupportedException();
            }
        }
        #endregion // All

        #region InitialCapacity
        protected override int InitialCapacity {
            get { return 5; }
        }
        #endregion

        #region IsReadOnly
        public override bool IsReadOnly {
            get { return false; }
        }
        #endregion



        #region Constructor For Serialization

        /// <summary>
        /// Rebuilds the keys from every string-typed entry, whatever its name, in the order info
        /// enumerates them. The Tag entry restores the tag, and anything else trips a debug assert.
        /// The result stays unbound until InitOwnersCollection is called.
        /// </summary>
        protected ResourcesCollection(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator e = info.GetEnumerator();

            while ( e.MoveNext() )
            {
                SerializationEntry entry = e.Current;

                if ( entry.ObjectType == typeof( string ) )
                {
                    // Each owner key is serialized as a string.
                    string id = Utils.DeserializeProperty( entry, typeof( string ), null ) as string;

					if (id != null)
						this.AddHelper(id, false);

                    continue;
                }

                switch ( entry.Name )
                {
                    case ("Tag"):
                        this.DeserializeTag(entry);
                        break;
                    default:
                        Debug.Assert(false, "Invalid entry.");
                        break;
                }
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }
        /// <summary>
        /// Writes each stored key, resolved or not, under its index as the entry name ("0", "1",
        /// ...), then the tag. The deserializing constructor relies on the string type of these
        /// entries, not on their names.
        /// </summary>
        private void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            for (int i = 0; i < this.Count; i++)
            {
                Utils.SerializeProperty(info, i.ToString(), this.List[i]);
            }

            this.SerializeTag(info);
        }
		#endregion Constructor For Serialization
	}
	#endregion // ResourcesCollection Class

	#region TaskDependency

	#region TaskDependency Class

    /// <summary>
    /// Links a task to one predecessor with a dependency type. The predecessor object may be absent
    /// after deserialization or cloning, so its Guid is kept to find it again.
    /// </summary>
    [Serializable()]
    [Infragistics.InfragisticsFeatureAttribute(FeatureName = "UltraGanttView", Version = "10.1")]
    public class TaskDependency : SubObjectBase, ISerializable {
        #region Private Vars

        private Task predecessor  = null;
        /// <summary>
        /// Survives serialization and is used to find the predecessor again whenever the reference
        /// is null.
        /// </summary>
        private Guid? predecessorId = null;
        internal const TaskDependencyType defaultDependencyType = TaskDependencyType.FinishToStart;
        internal const int MANUAL_VERIFICATION_THRESHOLD = 100;
        private TaskDependencyType dependencyType = defaultDependencyType;
        /// <summary>
        /// Collection holding this dependency; its OwningTask leads to the calendar's task id
        /// table.
        /// </summary>
        private TaskDependenciesCollection collection = null;

        #endregion // Private Vars

        #region Constructors
        /// <summary>
        /// Creates an instance of TaskDependency
        /// </summary>
        internal TaskDependency() {
        }

        /// <summary>
        /// Both arguments are required, and the predecessor's Id is captured at once.
        /// </summary>
        internal TaskDependency(TaskDependenciesCollection collection, Task predecessor, TaskDependencyType dependencyType) {
            if (null == predecessor) throw new ArgumentNullException("predecessor");
            if (null == collection) throw new ArgumentNullException("collection");

            this.collection = collection;
            this.predecessor = predecessor;
            this.predecessorId = this.predecessor.Id;
            this.dependencyType = dependencyType;
        }

        #endregion // Constructors

        #region InitCollection

        internal void InitCollection(TaskDependenciesCollection collection) {
            this.collection = collection;            
        }

        #endregion // InitCollection

        #region Predecessor

        /// <summary>
        /// Gets the dependent task.
        /// </summary>
        public Task Predecessor { 
            // Lazily finds the predecessor by id, going through the owning task, its calendar info
            // and the root tasks' id table. Any missing link leaves it null, and the lookup is
            // tried again on the next read. This path dereferences collection, so the constructor
            // or InitCollection must have set it.
            get { 
                if ( null == this.predecessor && null != this.predecessorId ) {
                    Task owningTask = this.collection.OwningTask;
                    UltraCalendarInfo calInfo = null != owningTask ? owningTask.CalendarInfo : null;
                    RootTasksCollection rootTasks = null != calInfo ? calInfo.Tasks : null;

                    if ( null != rootTasks )
                        rootTasks.TaskIdTable.TryGetValue( this.predecessorId.Value, out this.predecessor );
                }

                return this.predecessor; 
            }
        }

        internal Guid PredecessorId {
            // Guid.Empty is returned when no id is held.
            get { return null != this.predecessorId ? this.predecessorId.Value : Guid.Empty; }
        }

		#endregion // Predecessor

		#region InitPredecessor

		/// <summary>
		/// Resolves the predecessor from a caller-supplied table of tasks keyed by id. It returns
		/// false with a debug failure when there is no id or the id is absent; in the second case
		/// TryGetValue leaves predecessor null.
		/// </summary>
		internal bool InitPredecessor(Dictionary<Guid, Task> flatTaskTable) {
			if (null == this.predecessorId) {
				Debug.Fail("InitPredecessor should not be getting called for this instance.");
				return false;
			}

			bool found = flatTaskTable.TryGetValue(this.predecessorId.Value, out this.predecessor);
			if (!found)
				Debug.Fail("Could not find this predecessor.");

			return found;
		}

		#endregion // InitPredecessor

		#region DependencyType

		/// <summary>
		/// Gets or sets the dependency type.
		/// </summary>
		public TaskDependencyType DependencyType {
			get { return this.dependencyType; }
			internal set { this.dependencyType = value; }
		}

        /// <summary>
        /// Only a type other than FinishToStart is written, which matches the value the field and
        /// the deserializer fall back to.
        /// </summary>
        protected internal bool ShouldSerializeDependencyType( ) {
            return TaskDependencyType.FinishToStart != this.dependencyType;
        }

        #endregion // DependencyType

        #region Clone

        /// <summary>
        /// The clone joins the given collection and shares the predecessor reference and the tag.
        /// Its id comes from the live predecessor when there is one, otherwise from the stored id,
        /// so the clone can still be resolved.
        /// </summary>
        internal TaskDependency Clone(TaskDependenciesCollection collection) {
            TaskDependency clone = new TaskDependency();

            clone.collection = collection;
            clone.predecessorId = null != this.predecessor ? this.predecessor.Id : this.predecessorId;
            clone.predecessor = this.predecessor;
            clone.dependencyType = this.dependencyType;

            clone.tagValue = this.tagValue;

            return clone;
        }
        #endregion // Clone

        #region GetDisplayString

        internal static string GetDisplayString( TaskDependencyType dependencyType )
        {
            return GetDisplayString( dependencyType, false );
        }

        /// <summary>
        /// Text comes from resource ids built from the enum name; for FinishToStart the short id is
        /// TaskDependencyType_FinishToStart_DisplayText_Short. With full set, the long text is
        /// returned followed by the short text in parentheses, as "long (short)".
        /// </summary>
        internal static string GetDisplayString( TaskDependencyType dependencyType, bool full )
        {
            string stringId;

            stringId = string.Format( "TaskDependencyType_{0}_DisplayText_Short", dependencyType );
            string shortString = SR.GetString( stringId );

            if ( full )
            {
                stringId = string.Format( "TaskDependencyType_{0}_DisplayText_Long", dependencyType );
                string longString = SR.GetString( stringId );

                return string.Format( "{0} ({1})", longString, shortString );
            }

            return shortString;
        }

        #endregion // GetDisplayString

        #region Parse

        // Returns null when the value does not match any dependency type.
        internal static TaskDependencyType? Parse( string value ) {
            // Reverses the short display text. Value is compared against each type's short
            // resource string, ignoring case under the invariant culture, and the first match in
            // Enum.GetValues order wins. Only short texts are compared.
            TaskDependencyType[] enumValues = (TaskDependencyType[])Enum.GetValues( typeof( TaskDependencyType ) );

            for ( int i = 0; i < enumValues.Length; i++ ) {
                TaskDependencyType enumValue = enumValues[i];
                string stringId = string.Format("TaskDependencyType_{0}_DisplayText_Short", enumValue);
                string enumValueString = SR.GetString( stringId );

                if ( string.Equals( enumValueString, value, StringComparison.InvariantCultureIgnoreCase ) )
                    return enumValue;
            }

            return null;
        }

        #endregion // Parse

        #region ToString

        /// <summary>
        /// Uses the enum name, not the localized display text, as in "'Design' - FinishToStart".
        /// Without a resolvable predecessor it falls back to the base string.
        /// </summary>
        public override string ToString( ) {
            Task pred = this.Predecessor;
            if ( null != pred )
                return string.Format( "'{0}' - {1}", pred.Name, this.dependencyType );
            return base.ToString( );
        }

        #endregion // ToString

        #region Constructor For Serialization

        /// <summary>
        /// Restores id, type and tag; a missing DependencyType entry leaves FinishToStart, and
        /// unknown entries are ignored. Collection and predecessor stay null, so InitCollection and
        /// then InitPredecessor or the lazy lookup are needed before Predecessor can resolve.
        /// </summary>
        protected TaskDependency(SerializationInfo info, StreamingContext context)
        {
            SerializationInfoEnumerator e = info.GetEnumerator();

            while ( e.MoveNext() )
            {
                SerializationEntry entry = e.Current;

                switch ( entry.Name )
                {
                    case ("PredecessorId"):
                        this.predecessorId = (Guid)Utils.DeserializeProperty(entry, typeof(Guid), Guid.Empty);
                        break;                    
                    case ("DependencyType"):
                        this.dependencyType = (TaskDependencyType)Utils.DeserializeProperty(entry, typeof(TaskDependencyType), TaskDependencyType.FinishToStart);
                        break;
                    case ("Tag"):
                        this.DeserializeTag(entry);
                        break;
                }
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // PredecessorId is always written; the type is written only when it isn't the default,
            // and the tag only when set.
            Utils.SerializeProperty(info, "PredecessorId", this.predecessorId);
            if (this.ShouldSerializeDependencyType())
                Utils.SerializeProperty(info, "DependencyType", this.dependencyType);

            if (this.ShouldSerializeTag())
                this.SerializeTag(info, "Tag");
        }
		#endregion Constructor For Serialization

        #region DependentTaskInfo (private to DependentList)

        #region DependentTaskInfo Class

        /// <summary>
        /// One dependent of a task together with the kind of link to it, as held by DependentList.
        /// </summary>
        internal class DependentTaskInfo {
            #region Private Vars

            private Task dependent = null;
            private TaskDependencyType dependencyType = TaskDependencyType.FinishToStart;

            #endregion // Private Vars

            #region Constructor

            internal DependentTaskInfo(Task dependent, TaskDependencyType dependencyType) {
                this.dependent = dependent;
                this.dependencyType = dependencyType;
            }

            #endregion // Constructor

            #region Dependent

            internal Task Dependent {
                get { return this.dependent; }
            }

            #endregion // Dependent

            #region DependencyType

            internal TaskDependencyType DependencyType {
                get { return this.dependencyType; }
            }

            #endregion // DependencyType

            #region SetDependent
            internal void SetDependent(Task dependent) {
                this.dependent = dependent;
            }
            #endregion // SetDependent

            #region Remove (static)

			/// <summary>
			/// Removes every entry for dependent, scanning from the end so RemoveAt doesn't shift
			/// items not yet visited. A null list or dependent does nothing.
			/// </summary>
			internal static void Remove(List<DependentTaskInfo> list, Task dependent)
			{
				if (null == list || null == dependent)
					return;

				for (int i = list.Count - 1; 0 <= i; i--)
				{
					if (list[i].Dependent.Equals(dependent))
					{
						list.RemoveAt(i);
					}
				}
			}

			#endregion // Remove (static)

            #region ToString

            public override string ToString() {
                Task dependent = this.dependent;

                if ( null != dependent )
                    return string.Format( "'{0}' - {1}", dependent.Name, this.dependencyType );

                return base.ToString( );
            }

            #endregion // ToString
        }
        #endregion // DependentTaskInfo

        #endregion // DependentTaskInfo (private to DependentList)

		#region DependentList

		/// <summary>
		/// Defines a collection of dependent tasks of a given task. 
		/// </summary>
		internal class DependentList : List<DependentTaskInfo>
		{
			#region Private Vars

			/// <summary>
			/// Duration of the StartToFinish dependent that starts earliest; zero when there is
			/// none.
			/// </summary>
			private TimeSpan earliest = TimeSpan.Zero;
			/// <summary>
			/// Duration of the FinishToStart dependent that ends latest; zero when there is none.
			/// </summary>
			private TimeSpan latest = TimeSpan.Zero;
			/// <summary>
			/// Task whose dependents these are, stored by the constructor.
			/// </summary>
			private Task predecessor = null;

			#endregion // Private Vars

			#region Constructor

			internal DependentList( Task predecessor ) {
				this.predecessor = predecessor;
			}

			#endregion // Constructor

			#region UpdateRange

			/// <summary>
			/// Recomputes both durations from scratch over the whole list. It runs after each
			/// change made through this class's Add, Remove and Clear.
			/// </summary>
			internal void UpdateRange( ) {
				this.ClearEarliestLatestValues();

				this.UpdateEarliestLatestValues( );
			}

			/// <summary>
			/// Clears the earliest and latest values.
			/// </summary>
			private void ClearEarliestLatestValues()
			{
				this.earliest = TimeSpan.Zero;
				this.latest = TimeSpan.Zero;
			}

			/// <summary>
			/// Updates the earliest and latest values by going through the dependents in already added list.
			/// </summary>
			private void UpdateEarliestLatestValues()
			{
				// FinishToFinish and StartToStart entries are skipped. Among StartToFinish
				// dependents the one with the earliest StartDateTime is kept, and among
				// FinishToStart dependents the one with the latest EndDateTime; ties keep the
				// first seen. The stored values are those tasks' durations, not dates. For
				// example, FinishToStart dependents ending at 10:00 (2 hours long) and at 12:00 (1
				// hour long) give Latest = 1 hour.
				Task earliestTask = null;
				Task latestTask = null;

				int count = this.Count;
				for ( int i = 0; i < count; i++ ) {
					DependentTaskInfo info = this[i];
					TaskDependencyType depKind = info.DependencyType;

					if ( TaskDependencyType.FinishToFinish == depKind ||
						TaskDependencyType.StartToStart == depKind ) {
						continue;
					}

					Task dependent = info.Dependent;
					DateTime depStart = dependent.StartDateTime;
					DateTime depEnd = dependent.EndDateTime;

					if ( TaskDependencyType.StartToFinish == depKind ) {
						if ( null == earliestTask || depStart < earliestTask.StartDateTime )
							earliestTask = dependent;
					} else if ( TaskDependencyType.FinishToStart == depKind ) {
						if ( null == latestTask || depEnd > latestTask.EndDateTime )
							latestTask = dependent;
					}
				}

				if ( null != earliestTask ) this.earliest = earliestTask.Duration;
				if ( null != latestTask ) this.latest = latestTask.Duration;
			}

			#endregion // UpdateRange

			#region Earliest

			internal TimeSpan Earliest {
				get { return this.earliest; }
			}

			#endregion // Earliest

			#region Latest

			internal TimeSpan Latest {
				get { return this.latest; }
			}

			#endregion // Latest

			#region Add
			/// <summary>
			/// Hides List.Add with new, so the range is recomputed only when Add is called through
			/// a DependentList reference. A call through List&lt;DependentTaskInfo&gt; or IList
			/// skips the recomputation.
			/// </summary>
			public new void Add(DependentTaskInfo info) {
				// Clear the cached time values so that the earliest/latest dependent
				// values are not computed from stale start/end date times.
				//
				Task.ClearCachedTimeProperties( info.Dependent );

				base.Add(info);

				// Whenever the list is changed, update the earliest and latest dependents.
				//
				this.UpdateRange( );
			}
			#endregion // Add

			#region Remove
			/// <summary>
			/// Recomputes even when info was not present, and returns whether it was removed.
			/// </summary>
			public new bool Remove(DependentTaskInfo info) {
				// Clear the cached time values so that the earliest/latest dependent
				// values are not computed from stale start/end date times.
				//
				Task.ClearCachedTimeProperties( info.Dependent );

				bool retVal = base.Remove(info);

				// Whenever the list is changed, update the earliest and latest dependents.
				//
				this.UpdateRange( );

				return retVal;
			}
			#endregion Remove

			#region Clear

			/// <summary>
			/// With the list empty, UpdateRange leaves both durations at zero.
			/// </summary>
			public new void Clear() {
				base.Clear();
				this.UpdateRange();
			}
			#endregion // Clear
		} 
		
		#endregion // DependentList
	}

	#endregion // TaskDependency Class

	#endregion // TaskDependency
}
