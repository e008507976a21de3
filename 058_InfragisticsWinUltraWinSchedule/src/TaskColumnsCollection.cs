using System;

using System.Collections;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ComponentModel;

using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
    #region TaskColumnsCollection

    /// <summary>
    /// Collection of TaskColumn
    /// </summary>
    [Serializable()]
    [Infragistics.InfragisticsFeatureAttribute(Version = "11.2", FeatureName = "GanttView Custom Columns")]
    [System.ComponentModel.Editor("Infragistics.Shared.KeyedSubObjectsCollectionEditor, Fensarix.Win.v17.1.Design, Version=17.1.20171.2108, Culture=neutral", typeof(System.Drawing.Design.UITypeEditor))]
    public class TaskColumnsCollection :
        Infragistics.Shared.KeyedSubObjectsCollectionBase,
                                     ISerializable,
        System.Collections.IList,
        IDeserializationCallback
    {
        /// <summary>
        /// Owning calendar info, passed in by the owner; the deserialization constructor never sets
        /// it.
        /// </summary>
        private UltraCalendarInfo ultraCalendarInfo;

        /// <summary>
        /// Starts at int.MinValue and is bumped on every add, insert and remove, so consumers can
        /// compare a cached value to detect any structural change.
        /// </summary>
        private int customColumnsVersion = int.MinValue;

        // We track a capacity value in the collection and update it as necessary.
        // Since this will be done in the deserialization ctor, we need to initialize it 
        // at this time otherwise we could get into a situation where a client app could
        // have to grow the collection more times than necessary when deserializing.
        //
        private int initialCapacity = 5;

        internal TaskColumnsCollection(UltraCalendarInfo ultraCalendarInfo)
        {
            this.ultraCalendarInfo = ultraCalendarInfo;
        }

        internal UltraCalendarInfo UltraCalendarInfo
        {
            get
            {
                return this.ultraCalendarInfo;
            }
        }

        internal int CustomColumnsVersion
        {
            get
            {
                return this.customColumnsVersion;
            }
        }

        /// <summary>
        /// Returns a TaskColumn instance for a specified indexer (string) value.
        /// </summary>
        public TaskColumn this[string key]
        {
            get
            {
                return (TaskColumn) this.GetItem( key );
            }
        }

        /// <summary>
        ///  Returns the specified member of the collection
        /// </summary>
        public TaskColumn this[int index]
        {
            get
            {
                return this.GetItem( index ) as TaskColumn;
            }
        }

        /// <summary>
        /// Creates a TaskColumn and adds it to the collection. 
        /// </summary>
        /// <param name="key">Key of the TaskColumn.</param>
        /// <param name="type">Column DataType.</param>
        /// <param name="isPersisted">Indictaes whether or not this column is to be persisted.</param>
        /// <returns>The TaskColumn added to the Columns collection.</returns>
        public TaskColumn Add( string key, Type type, bool isPersisted )
        {
            // call other overloads and use default values
            return this.Add( key, type, isPersisted, DBNull.Value );
        }

        /// <summary>
        /// Creates a TaskColumn and adds it to the collection. 
        /// </summary>
        /// <param name="key">Key of the TaskColumn.</param>
        /// <param name="type">Column DataType.</param>
        /// <param name="isPersisted">Indictaes whether or not this column is to be persisted.</param>
        /// <param name="defaultValue">Default value of the column</param>
        /// <returns>The TaskColumn added to the Columns collection.</returns>
        public TaskColumn Add( string key, Type type, bool isPersisted, Object defaultValue )
        {
            //Create new TaskColumn
            TaskColumn column = new TaskColumn( key, type, isPersisted, defaultValue );

            //Add column the collection.
            this.Add( column );

            return column;
        }

        /// <summary>
        /// Appends the specified TaskColumn to the end of the  collection.
        /// </summary>
        /// <param name="taskColumn">TaskColumn instance to being appended.</param>
        /// <returns>Position in the Task Columns collection where the item was added.</returns>
        public int Add( TaskColumn taskColumn )
        {
            // The version is bumped before InternalAdd, so it changes even if the add then throws.
            BumpCustomColumnsVersion();

            int index = this.InternalAdd( taskColumn );


            // Listeners are told about the column before it is hooked for property changes, so
            // changes made by a handler here are not bubbled.
            this.OnCollectionChanged(taskColumn, TaskColumnsCollectionChangeType.Add);

            this.NotifyPropChange( TaskColumnPropertyIds.AddTaskColumn );

            //  Hook PropertyChanged event in order to bubble subobject
            //  changes to our subscribers
            taskColumn.SubObjectPropChanged += this.SubObjectPropChangeHandler;


            return index;
        }

        /// <summary>
        /// Wraps to int.MinValue instead of overflowing. Only inequality with a cached value is
        /// meaningful, not ordering.
        /// </summary>
        private void BumpCustomColumnsVersion()
        {
            if (this.customColumnsVersion < int.MaxValue)
                this.customColumnsVersion++;
            else 
                this.customColumnsVersion = int.MinValue;
        }

        /// <summary>
        /// Removes all elements from the collection.
        /// </summary>
        public void Clear()
        {
            // Removes one at a time through RemoveAt so each column is unhooked and raises its own
            // Remove notification. With an empty collection nothing is raised.
            while (this.Count > 0)
            {
                this.RemoveAt(0);
            }

        }

        /// <summary>
        /// Inserts a TaskColumn into the indicated position in the collection.
        /// </summary>
        /// <param name="index">The position at which to insert the column.</param>
        /// <param name="taskColumn">The column to insert.</param>
        public void Insert( int index, TaskColumn taskColumn )
        {
            this.BumpCustomColumnsVersion();

            this.InternalInsert( index, taskColumn );

            this.OnCollectionChanged(taskColumn, TaskColumnsCollectionChangeType.Add);

            this.NotifyPropChange( TaskColumnPropertyIds.AddTaskColumn );

            //  Hook PropertyChanged event in order to bubble subobject
            //  changes to our subscribers
            taskColumn.SubObjectPropChanged += this.SubObjectPropChangeHandler;
        }

        /// <summary>
        /// Removes the TaskColumn with the specified key from the collection.
        /// </summary>
        /// <param name="key">The key of the column to remove.</param>
        public void Remove( string key )
        {
            // The key indexer casts, so the lookup result is passed on as is.
            TaskColumn column = this[key] as TaskColumn;

            this.Remove( column );
        }

        /// <summary>
        /// Removes the Column from the collection.
        /// </summary>
        /// <param name="taskColumn">The column to remove.</param>
        public void Remove( TaskColumn taskColumn )
        {
            // The version changes before removal, matching Add and Insert.
            this.BumpCustomColumnsVersion();

            // Unhooked before removal so the collection stops receiving changes from a column it
            // no longer owns.
            taskColumn.SubObjectPropChanged -= this.SubObjectPropChangeHandler;

            this.InternalRemove( taskColumn );

            this.OnCollectionChanged(taskColumn, TaskColumnsCollectionChangeType.Remove);

            this.NotifyPropChange( TaskColumnPropertyIds.RemoveTaskColumn );

        }

        /// <summary>
        /// Removes the Column at the specified index in the collection.
        /// </summary>
        /// <param name="index">The index of the column to remove.</param>
        public void RemoveAt( int index )
        {
            // Goes through Remove so index-based removal unhooks, bumps the version and notifies
            // exactly like removal by reference.
            this.Remove( (TaskColumn) this.List[index] );
        }

        /// <summary>
        /// Used by the designer to see if the property needs to be serialized.
        /// </summary>
        public bool ShouldSerialize()
        {
            // The designer persists the collection when either a Tag or at least one column
            // exists.
            if ( this.ShouldSerializeTag() )
                return true;

			if ( this.Count > 0 )
				return true;

			return false;
        }

        /// <summary>
        /// Indicates whether keys may be null or empty strings.
        /// </summary>
        /// <returns>true if null or empty strings are allowed as keys; otherwise, false.</returns>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override bool AllowEmptyKeys		//  IKeyedSubObject
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// This allows classes to specify an initial size for dynamically allocated internal structures.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        protected override int InitialCapacity
        {
            get
            {
                return this.initialCapacity;
            }
        }

        /// <summary>
        /// Returns false indicating a user can add and remove from the collection.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        //  Catch sub-object property changes to refire them
        //  to our consumer.
        protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
        {
            // Only changes raised by TaskColumn sources are turned into CollectionChanged
            // notifications. Every change still reaches the base at the end.
            TaskColumn taskColumn = propChange.Source as TaskColumn;

            if (taskColumn != null)
            {
                if (propChange.PropId is TaskColumnPropertyIds)
                {
                    switch ((TaskColumnPropertyIds)propChange.PropId)
                    {
                        // Only DataType and DefaultValue changes raise a Change notification.
                        // IsPersisted and Key changes reach only the base handler.
                        case TaskColumnPropertyIds.DataType:
                        case TaskColumnPropertyIds.DefaultValue:
                            this.OnCollectionChanged(taskColumn, TaskColumnsCollectionChangeType.Change);
                            break;
                    }
                }
                if (propChange.PropId is Infragistics.Shared.SubObjectBase.NotifyId)
                {
                    Infragistics.Shared.SubObjectBase.NotifyId id = (Infragistics.Shared.SubObjectBase.NotifyId)propChange.PropId;

                    switch (id)
                    {
                        // A column moving to another owner is also reported as a Change.
                        case Infragistics.Shared.SubObjectBase.NotifyId.OwnerChanged:
                            {
                                this.OnCollectionChanged(taskColumn, TaskColumnsCollectionChangeType.Change);
                            }
                            break;

					}
                }
            }
            base.OnSubObjectPropChanged(propChange);

        }

        /// <summary>
        /// Called when a key is being assigned to an IKeyedSubObject in the collection.
        /// </summary>
        /// <param name="key">New key being assigned</param>
        /// <param name="ignoreObject">Reference to the IKeyedSubObject to ignore if it is currently a member of the collection</param>
        protected override void ValidateKeyDoesNotExist( string key, Infragistics.Shared.IKeyedSubObject ignoreObject )
        {
            // Since we do want to validate against TaskFields, we need to call the base class's method first so that it can 
            // enforce the check against duplicate column keys.

            base.ValidateKeyDoesNotExist( key, ignoreObject );
            // After the duplicate check, keys that match a TaskField name are also refused, so
            // custom columns cannot shadow a built-in field.
            if (UltraWinGanttView.GridSettings.IsTaskFieldDefined( key ) )
                throw new ArgumentException("TaskColumn Key may not match any TaskField enumeration value.", "key");
        }

        internal event TaskColumnsCollectionChangedHandler CollectionChanged;

        internal void OnCollectionChanged(TaskColumn taskColumn, 
                                                        TaskColumnsCollectionChangeType changeType)
        {
            // The event is raised synchronously on the calling thread. With no subscribers nothing
            // happens.
            if (CollectionChanged != null)
                CollectionChanged(this, new TaskColumnsCollectionChangedEventArgs(taskColumn, changeType));
        }



        #region SerializeProperties


        #region ISerializable Implementation

        #region IList Implementation

        /// <summary>
        /// Adds an object to the collection.
        /// </summary>
        /// <param name="value">Object to be added to the collection.</param>
        int System.Collections.IList.Add( object value ) 
        {
            // Any non-TaskColumn value, not only null, is reported as ArgumentNullException.
            TaskColumn col = value as TaskColumn;

            if ( col == null )
                throw new ArgumentNullException( "value" );

            return this.Add( col );
        }

        /// <summary>
        /// Inserts an item into the collection.
        /// </summary>
        /// <param name="index">The position at which to insert the object.</param>
        /// <param name="value">The object to be inserted into the collection.</param>
        void System.Collections.IList.Insert( int index, object value )
        {
            TaskColumn col = value as TaskColumn;

            if ( col == null )
                throw new ArgumentNullException( "value" );

            this.Insert( index, col );
        }

        /// <summary>
        /// Removes the specified object from the collection.
        /// </summary>
        /// <param name="value">The object to remove from the collection.</param>
        void System.Collections.IList.Remove( object value )
        {
            TaskColumn col = value as TaskColumn;

            if ( col == null )
                throw new ArgumentNullException( "value" );

            this.Remove( col );
        }

        /// <summary>
        /// Zero based indexer
        /// </summary>
        object System.Collections.IList.this[ int index ]
        {
            get
            {
                return this.GetItem( index );
            }
            set
            {
                // A value that is not a TaskColumn becomes null here, after which the current item
                // is already removed.
                TaskColumn item = value as TaskColumn;

                // Replacement is a remove followed by an insert, so listeners see a Remove and
                // then an Add, and the version is bumped twice.
                this.RemoveAt( index );
                this.Insert( index, item );
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Array has a fixed size.
        /// </summary>
        bool System.Collections.IList.IsFixedSize  
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Removes all elements from the Array.
        /// </summary>
        void System.Collections.IList.Clear()
        {
            // Same one-at-a-time removal as Clear, so every column is unhooked and notified.
            while ( this.Count > 0 )
                this.RemoveAt( 0 );
        }

        /// <summary>
        /// Determines whether the collection contains the specified object.
        /// </summary>
        /// <param name="value">The object to locate in the collection.</param>
        bool System.Collections.IList.Contains( object value )
        {
            return base.Contains( value );
        }

        #endregion // IList Implementation
              
        /// <summary>
        /// Rebuilds the collection from a stream. Columns go straight into List, bypassing Add, so
        /// no events fire, no version bump happens and no handlers are hooked here. Hooking happens
        /// in OnDeserialization.
        /// </summary>
        protected TaskColumnsCollection( SerializationInfo info, StreamingContext context )
        {
            SerializationInfoEnumerator infoEnum = info.GetEnumerator();

			while ( infoEnum.MoveNext() )
			{
				SerializationEntry entry = infoEnum.Current;

                // Column entries are recognised by value type, not by name, because they are
                // stored under their index as the name.
                if ( entry.Value is TaskColumn )
                {
                    TaskColumn column = 
                        (TaskColumn)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( TaskColumn ), null );
                    
                    if (column != null)
                    {
                        this.List.Add( column );
                    }
                }
                else
                    switch ( entry.Name )
                    {
                        case "Count":
                            // Count only raises the capacity hint and never lowers it below the
                            // default of 5. For example, Count 3 gives max(5, 3) = 5, and Count 12
                            // gives 12.
                            this.initialCapacity = Math.Max(this.initialCapacity, (int)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( int ), this.initialCapacity ) );
                            break;
                        case "Tag":
                            this.DeserializeTag( info, "Tag" );
                            break;
                        default:
                            // Any other entry name trips the assert in debug builds and is ignored
                            // otherwise.
                            Debug.Assert( false, "Invalid entry in TaskColumnsCollection de-serialization ctor" );
                            break;
                    }
            }
        }

        /// <summary>
        /// Count is the total number of columns, including those that are not persisted.
        /// </summary>
        [SecurityPermission( SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
            // by not serializing members, the fx will not deserialize it 
			Shared.Serialization.Utils.SerializeProperty( info, "Count", this.Count );

			// Only persisted columns are written, each under its current index. Persisting columns
			// 0 and 2 of three writes "Count"=3, "0" and "2", so the names can have gaps and the
			// restored collection holds two columns.
			for ( int i = 0; i < this.Count; i++ )
			{
				TaskColumn col = this[i] as TaskColumn;

				if ( col.IsPersisted )
					Shared.Serialization.Utils.SerializeProperty( info, i.ToString(), col );
            }

            this.SerializeTag( info );
		}

        #endregion // ISerializable Implementation

        /// <summary>
        /// Runs after the whole object graph is deserialized. Only then are the restored columns
        /// hooked so their changes bubble to this collection.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            for ( int i = 0; i < this.Count; i++ )
			{
				TaskColumn col = this[i] as TaskColumn;

                col.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			// The derived-class hook runs after all columns are hooked.
			this.OnDeserialization();
        }

        /// <summary>
        /// Provides derived classes an opportunity to perform additional steps when deserializing the collection.
        /// </summary>
        protected virtual void OnDeserialization()
        {
            return;
        }

        #endregion // SerializeProperties
    }
    #endregion // TaskColumnsCollection
}
