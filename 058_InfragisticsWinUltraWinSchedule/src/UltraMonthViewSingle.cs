using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using Infragistics.Win.Misc;

using System.Drawing.Printing;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Infragistics.Win.UltraWinSchedule.MonthViewSingle;

namespace Infragistics.Win.UltraWinSchedule
{
    /// <summary>
	/// Custom EventArgs that expose the new DisplayPromptMsg property.  This is pass to
	/// the UltraMonthViewSingleBase's BeforeActivitiesDeleted event.
	/// That method's DisplayPromptMsg property is passed to the deletion 
	/// method in UltraMonthViewBase.
	/// </summary>
	public class BeforeActivitiesDeletedEventArgs : System.ComponentModel.CancelEventArgs 
	{
		#region Member Variables

		private UltraMonthViewSingleBase control = null;
		/// <summary>
		/// The prompt is shown unless a handler clears this flag before the deletion proceeds.
		/// </summary>
		private bool displayPromptMsg = true;		

		#endregion // Member Variables

		/// <summary>
		/// Initializes a new instance of the <see cref="BeforeActivitiesDeletedEventArgs"/> class.
		/// </summary>
		/// <param name="control">The associated <see cref="UltraMonthViewSingleBase"/> control.</param>
		public BeforeActivitiesDeletedEventArgs(UltraMonthViewSingleBase control)
		{
			// The control is stored but is not exposed by any member of this class.
			this.control = control;
		}

		#region Methods

		#endregion // Methods

		#region Properties

		#region Public Properties

		/// <summary>
		/// Gets or sets a bool value indicating whether or not the prompt will 
		/// be displayed when activities
		/// are deleted.  Default is true.
		/// </summary>
		public bool DisplayPromptMsg 
		{
			get 
			{
				return displayPromptMsg;
			}
			set 
			{
				displayPromptMsg = value;
			}
		}

		#endregion Public Properties

		#endregion // Properties
	}

    /// <summary>
	/// Custom EventArgs that expose the Action property.  This is passed to both the 
	/// BeforeMonthViewSinglePerformAction and AfterMonthViewSinglePerformAction events.
	/// </summary>
	public class BeforeMonthViewSinglePerformActionEventArgs : CancelEventArgs 
	{
		#region Member Variables

		// members
		//
		private UltraMonthViewSingleAction action;		

		#endregion // Member Variables

		/// <summary>
		/// Initializes a new instance of the <see cref="BeforeMonthViewSinglePerformActionEventArgs"/> class.
		/// </summary>
		/// <param name="action">The associated <see cref="UltraMonthViewSingleAction"/>.</param>
		public BeforeMonthViewSinglePerformActionEventArgs(UltraMonthViewSingleAction action)
		{
			// The action is read-only, so a handler can only cancel it through CancelEventArgs,
			// not substitute a different action.
			this.action = action;
		}

		#region Methods

		#endregion // Methods

		#region Properties

		#region Public Properties

		// public properties
		//
		/// <summary>
		/// Gets the associated <see cref="UltraMonthViewSingleAction"/>.
		/// </summary>
		public UltraMonthViewSingleAction Action 
		{
			get 
			{
				return action;
			}
		}

		#endregion Public Properties

		#endregion // Properties
	}

	/// <summary>
	/// Custom EventArgs that expose the Action property.  This is passed to both the 
	/// BeforeMonthViewSinglePerformAction and AfterMonthViewSinglePerformAction events.
	/// </summary>
	public class AfterMonthViewSinglePerformActionEventArgs : EventArgs 
	{
		#region Member Variables

		// members
		//
		private UltraMonthViewSingleAction action;		

		#endregion // Member Variables

		/// <summary>
		/// Initializes a new instance of the <see cref="AfterMonthViewSinglePerformActionEventArgs"/> class.
		/// </summary>
		/// <param name="action">The associated <see cref="UltraMonthViewSingleAction"/>.</param>
		public AfterMonthViewSinglePerformActionEventArgs(UltraMonthViewSingleAction action)
		{
			this.action = action;
		}

		#region Methods

		#endregion // Methods

		#region Properties

		#region Public Properties

		// public properties
		//
		/// <summary>
		/// Gets the associated <see cref="UltraMonthViewSingleAction"/>.
		/// </summary>
		public UltraMonthViewSingleAction Action 
		{
			get 
			{
				return action;
			}
		}

		#endregion Public Properties

		#endregion // Properties
	}

    /// <summary>
	/// Custom EventArgs that expose the Canceled property.  This property
	/// is passed to the ActivitiesDragComplete event in UltraMonthViewSingle.  Its only
	/// purpose is to pass the Canceled value.
	/// </summary>
	public class ActivitiesDragCompleteEventArgs : EventArgs 
	{
		#region Member Variables

		// members
		//
		private bool canceled = false;
				

		#endregion // Member Variables

		// typed constructor
		//
		/// <summary>
		/// Initializes a new instance of the <see cref="ActivitiesDragCompleteEventArgs"/> class.
		/// </summary>
		/// <param name="canceled">Indicates whether the operation was canceled.</param>
		public ActivitiesDragCompleteEventArgs(bool canceled)
		{
			// Canceled is fixed at construction, so handlers can read it but cannot change the
			// outcome.
			this.canceled = canceled;
		}

		#region Methods

		#endregion // Methods

		#region Properties

		#region Public Properties

		// public properties
		//
		/// <summary>
		/// Returns a value indicating whether the drag-and-drop operation was canceled
		/// </summary>
		public bool Canceled 
		{
			get 
			{
				return canceled;
			}
		}

		#endregion Public Properties

		#endregion // Properties
	}

    /// <summary>
	/// Custom EventArgs that expose the Week property.  This property
	/// is passed to the WeekHeaderClicked event in UltraMonthViewSingle.  Its only
	/// purpose is to pass a Week object and provide a means to turn week selection
	/// off or on when a week's header is clicked.
	/// </summary>
	public class WeekHeaderClickedEventArgs : EventArgs 
	{
        #region Member Variables

        // members
        //
        private bool selectWeek = true;
        /// <summary>
        /// The week is set once in the constructor and is read-only to handlers.
        /// </summary>
        private Week week = null;

        #endregion // Member Variables

        // typed constructor
        //
        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="week">The week whose header was clicked.</param>
        public WeekHeaderClickedEventArgs(Week week)
		{
			this.week = week;
		}

        #region Methods

        #endregion // Methods

        #region Properties

        #region Public Properties

        // public properties
        //
        /// <summary>
        /// Returns the week whose header was clicked
        /// </summary>
        public Week Week
        {
            get
            {
                return week;
            }
        }

        /// <summary>
        /// Gets and sets whether the week should be selected when the header is clicked.  Default is true.
        /// </summary>
        public bool SelectWeek
        {
            get
            {
                return selectWeek;
            }
            set
            {
                // A handler can set this to false to keep the clicked header from selecting the
                // week; it defaults to true.
                selectWeek = value;
            }
        }

        #endregion Public Properties

        #endregion // Properties
    }

    #region SubObjectsArrayBase Class

	/// <summary>
	/// Base class for a fixed-size array of sub-objects.
	/// </summary>
	[Serializable(), TypeConverter(typeof(UltraScheduleArrayConverter))]
    [Editor(typeof(SubObjectArrayEditorNone), typeof (System.Drawing.Design.UITypeEditor))]
    public abstract class SubObjectsArrayBase : SubObjectsCollectionBase, ISerializable, System.Collections.IEnumerable
	{
        /// <summary>
        /// This is replaced by the constructor's dimensions value, or by the deserialized Count.
        /// </summary>
        private int initialCapacity = 1;

        /// <summary>
        /// Every slot is filled with null up front, so the array has its full fixed size from the
        /// start, while the items themselves are only created when first requested.
        /// </summary>
        internal SubObjectsArrayBase(int dimensions)
        {
            this.initialCapacity = dimensions;

            for (int i = 0; i < this.initialCapacity; i++)
                this.List.Add(null);
        }

		// reference to subobject implementation method
		//
		/// <summary>
		/// Subobject creation method in derived collection
		/// </summary>
		/// <param name="index">array element index</param>
		/// <returns>A <see cref="SubObjectBase"/> object.</returns>
		protected abstract SubObjectBase CreateSubObject(int index);

		// reference to subobject implementation method
		//
		/// <summary>
		/// Method indicating position of subobject in derived array
		/// </summary>
		/// <param name="subObject">subobject for which position is being inquired of derived collection</param>
		/// <returns>The position of the subobject in the array.</returns>
		protected abstract int GetSubObjectPosition(SubObjectBase subObject);

		// reference to subobject implementation method
		//
		/// <summary>
		/// Method called when array element changed. Used to revert back to the initial user-defined state after go through dessigner
		/// </summary>
		protected abstract void ArrayChanged();

		// reference to subobject implementation method
		//
		/// <summary>
		/// Method called to reset one array element when ShouldSerialize returns false
		/// </summary>
		protected abstract void ResetSubItem(SubObjectBase subObject);

		// reference to subobject implementation method
		//
		/// <summary>
		/// Method indicating that designer is running
		/// </summary>
		protected abstract bool IsDesignMode();

		// reference to subobject implementation method
		//
		/// <summary>
		/// Method to support changing member values before sinking events
		/// </summary>
		/// <param name="subObject">subobject that we are getting ready to initialize</param>
		protected abstract void InitSubObject(SubObjectBase subObject);

		#region IEnumerable Members

		/// <summary>
		/// Returns an enumerator object that iterates over subobjects of 
		/// the collection which should be serialized
		/// </summary>
		/// <returns>Enumerator object</returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
			// Enumerator should only enumerate existing objects (not nessesarily all objects) for 
            // FileSaveLayout/FileRestoreLayout methods to work efficiently
            //
            if (IsDesignMode())
                return new SerializableSubObjectArrayBaseEnumerator(this);
            else
                return new DisposableObjectEnumeratorBase(this);
		}

        #region SerializableSubObjectArrayBaseEnumerator implementation

		/// <summary>
		/// Implementation of IEnumerator to iterate over subobjects of 
		/// the collection which should be serialized
		/// </summary>
        public class SerializableSubObjectArrayBaseEnumerator : System.Collections.IEnumerator
        {
            private SubObjectsArrayBase subObjectArrayBase;
            private int index = -1;

            /// <summary>
            /// Returns a <see cref="SubObjectBase"/> enumerator.
            /// </summary>
            /// <param name="subObjectArray">The associated <see cref="SubObjectsArrayBase"/>.</param>
            public SerializableSubObjectArrayBaseEnumerator(SubObjectsArrayBase subObjectArray)
            {
                // A null array is rejected here so that MoveNext and Current can dereference it
                // without checks.
                if (subObjectArray == null)
                    throw new ArgumentNullException();

                subObjectArrayBase = subObjectArray;
            }

            #region IEnumerator Members

            /// <summary>
            /// The loop advances one position at a time and stops at the first item that
            /// ShouldSerializeSubObject accepts, or past the end. Index is only updated when a
            /// match is found.
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                int i = index;

                // Find first existing and serializable subobject
                while (i < subObjectArrayBase.Count)
                {
                    ++i;
                    if (i >= subObjectArrayBase.Count)
                        break;

                    // i is a zero-based position, so the base is added here. Passing false
                    // returns null for an item that does not exist yet instead of creating it.
                    SubObjectBase obj = subObjectArrayBase.GetItem(i + subObjectArrayBase.arrayBase, false);
                   
                    if ( obj != null && subObjectArrayBase.ShouldSerializeSubObject(obj) )
                        break;
                }

                if (i < subObjectArrayBase.Count)
                {
                    index = i;
                    return true;
                }
                else
                    return false;
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Reading Current before the first successful MoveNext passes index -1, which
                    // falls outside the valid range and throws ArgumentOutOfRangeException.
                    return subObjectArrayBase.GetItem(index);
                }
            }

            void System.Collections.IEnumerator.Reset()
            {
                index = -1;
            }


            /// <summary>
            /// Current item in the enumerator
            /// </summary>
            public SubObjectBase Current
            {
                get
                {
                    return subObjectArrayBase.GetItem(index) as SubObjectBase;
                }
            }
            #endregion // IEnumerator Members
        }
        #endregion //SerializableSubObjectArrayBaseEnumerator implementation

        #endregion

        /// <summary>
        /// Indicates whether this is a read only collection.
        /// </summary>
        public override bool IsReadOnly
        {
            // Read-only here means the size is fixed: items are only placed into their preassigned
            // slots.
            get { return true; }
        }

        /// <summary>Gets Intial capacity of the collection</summary>
        protected override int InitialCapacity { get { return initialCapacity; } }

        /// <summary>
        /// Returns an array containing all the items of the collection.  
        /// </summary>        
        /// <remarks>This method will cause all items of the collection to be generated.
        /// Setting the array is not supported, use the indexer to set and get specific items. 
        /// Setting this property will throw a System.NotSupportedException. 
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object[] All
        {
            get
            {
                object[] objs;
                // Every slot is filled through GetItem with create set to true, so reading All
                // forces all items to be created. An empty array yields a zero-length result, not
                // null.
                if (this.Count > 0)
                {
                    objs = new object[this.Count];

                    for (int i = 0; i < this.Count; i++)
                        objs[i] = GetItem(i + this.arrayBase, true);
                }
                else
                {
                    objs = new object[0];
                }
                return objs;
            }
            set
            {
                // The array's size and slots are fixed, so replacing the whole set is rejected;
                // individual items go through the indexer.
                throw new NotSupportedException();
            }
        }

		#region GetItem methods

		/// <summary>
		/// Indexer of the subobject collection.
		/// <p class="body">Creates subobject if it doesn't exist.</p>
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public override object GetItem(int index) { return GetItem(index + arrayBase, true); }
		
		/// <summary>
		/// Indexer of the subobject collection.
		/// <p class="body">Creates subobject if it doesn't exist if create is set to true, otherwise return null.</p>
		/// </summary>
		/// <param name="index">Index of the item to set or get.</param>
		/// <param name="create">Indicates whether to create the subobject if it doesn't already exist.</param>
		protected SubObjectBase GetItem(int index, bool create) 
		{
			// Callers pass a based index, and this converts it to a slot in List. With the default
			// base of 1 and 7 slots, the valid range is 1 to 7, and index 7 maps to slot 6;
			// anything outside that range throws.
			index -= (this.arrayBase);
			if(index < 0 || index >= List.Count)
				throw new ArgumentOutOfRangeException( SR.GetString("LER_Exception_363"), SR.GetString("LER_Exception_373", (this.arrayBase), List.Count - 1 + (this.arrayBase)));

			SubObjectBase subObject = (SubObjectBase)List[index];

			if(subObject == null && create) 
			{
				// CreateSubObject receives the based index, not the slot, so derived classes
				// number items the same way callers do. The new item is stored before it is hooked
				// up, so a repeat request returns this same instance.
				List[index] = subObject = CreateSubObject(index + (this.arrayBase));
				// Subscribing here lets property changes on a lazily created item reach the
				// collection's handler.
				subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			}

			return subObject;
		}

        internal bool ShouldSerializeItem(SubObjectBase subObject)
        {
            return this.ShouldSerializeSubObject(subObject);
        }

        internal void ResetItem(SubObjectBase subObject)
        {
            this.ResetSubItem(subObject);
        }

        internal bool Exists(int index)
        {
            // This takes a based index and never creates an item. An index outside the range
            // throws from List.
            return this.List[index - this.arrayBase] != null;
        }

        /// <summary>
        /// ShouldSerialize routine called by a subobject within this collection to determine whether is should be serialized.
        /// </summary>
        /// <param name="subObject">The subobject</param>
        /// <returns>True if the subobject should be serialized.</returns>
        protected virtual bool ShouldSerializeSubObject(SubObjectBase subObject)
        {
            return true;
        }

        /// <summary>
        /// Resets collection to factory defauld.
        /// </summary>
        public void Reset()
        {
            // The tag is reset before the items, and both are reset in place; the array's size
            // does not change.
            this.ResetTag();
            this.ResetItems();
        }

		/// <summary>
		/// Resets all existing items of the array
		/// </summary>
		protected void ResetItems()
		{			
			for(int i = 0; i < this.Count; i++)
			{
				// Passing false means only items that already exist are reset. No new items are
				// created just to be reset.
				SubObjectBase subObject = this.GetItem(i + (this.arrayBase), false);

				if(subObject != null)
				{
					ResetSubItem(subObject);
                    // ArrayChanged runs once for each existing item that was reset, not once per
                    // call.
                    this.ArrayChanged();
				}
			}			
		}

		#region ArrayBase
		/// <summary>
		/// Gets/sets the base for the collection array numerator
		/// </summary>
		protected int ArrayBase
		{
			get { return this.arrayBase; }
			// Changing the base shifts the meaning of every based index, including the positions
			// reported by GetSubObjectPosition in Add and the indexes passed to CreateSubObject.
			set { this.arrayBase = value; }
		}

		/// <summary>
		/// Gets the base for the collection array numerator
		/// </summary>
		public int CollectionBase
		{
			get { return this.arrayBase; }
		}		

		/// <summary>
		/// The default base of 1 makes indexes one-based unless a derived class changes it.
		/// </summary>
		private int arrayBase = 1;
		#endregion //ArrayBase

        #endregion //GetItem methods

		#region ISerializable members and ctor

        private const string serializeTag = "Tag";
        private const string serializeCount = "Count";
        private const string serializeArrayBase = "ArrayBase";
        private const string serializeItem = "ArrayItem";

        /// <summary>
        /// Deserialization ctor.
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">Streaming context</param>
        protected SubObjectsArrayBase(SerializationInfo info, StreamingContext context)
        {
			// List starts empty in this constructor. Slots only come into being when the Count
			// entry is read, and GetObjectData writes Count before any item entry.
			for (SerializationInfoEnumerator infoEnumerator = info.GetEnumerator(); infoEnumerator.MoveNext(); )
            {
                SerializationEntry se = infoEnumerator.Current;

                if (se.Value is SubObjectBase && se.Name.IndexOf(serializeItem) != -1)
                {
                    String name = se.Name;
                    // The text after the "ArrayItem" prefix is the zero-based slot number that
                    // GetObjectData wrote. It is assigned straight into List, so that slot must
                    // already exist when the entry is read.
                    int index = Int32.Parse(name.Substring(serializeItem.Length));
                    SubObjectBase subObject = (SubObjectBase)Utils.DeserializeProperty(se, typeof(SubObjectBase), null);
                    
                    // Add to the array
                    //
                    List[index] = subObject;
                    subObject.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
                else switch (se.Name)
                {
                    case serializeTag:
                        this.DeserializeTag(se);
                        break;
                    case serializeCount:
                        // If Count cannot be read, the current initialCapacity is used as the
                        // fallback.
                        int ic = (int)Utils.DeserializeProperty(se, typeof(int), this.initialCapacity);

                        // Make sure element count is same
                        for (int i = 0; i < ic; i++)
                            List.Add(null);

                        this.initialCapacity = ic;
                        break;
                    case serializeArrayBase:
                        // The base is restored separately from the items. Stored item names are
                        // zero-based slots, so they do not depend on this value.
                        this.arrayBase = (int)Utils.DeserializeProperty(se, typeof(int), this.arrayBase);
                        break;
                    default:
                        // An unknown entry only asserts in debug builds; in release builds it is
                        // silently ignored.
                        System.Diagnostics.Debug.Assert(false, "Invalid entry in SubObjectsArrayBase de-serialization ctor");                        
                        break;
                }
            }
        }

        /// <summary>
        /// Called to serialize the object.
        /// </summary>
        /// <param name="info">Serialization information</param>
        /// <param name="context">Streaming context</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Utils.SerializeProperty(info, serializeCount, this.Count);
            Utils.SerializeProperty(info, serializeArrayBase, this.arrayBase);

            for (int i = 0; i < this.Count; i++)
            {
                SubObjectBase subObject = this.GetItem(i + this.arrayBase, false);

                // Passing false means items that were never created are not created just to be
                // saved. Those slots come back as null and are created on demand later.
                if (subObject != null && this.ShouldSerializeSubObject(subObject))
                    Utils.SerializeProperty(info, serializeItem + i.ToString(), subObject);
            }

            this.SerializeTag(info);

            // Derived data is written only when a derived class opts in, so a plain array adds
            // nothing beyond its items and tag.
            if (this.ShouldSerializeDerived)
            {
                this.SerializeObjectData(info, context);
            }
        }

        /// <summary>
        /// Serializes additional data of a derived class.
        /// </summary>
        /// <param name="info">The <see cref="SerializationInfo"/></param>
        /// <param name="context">The <see cref="StreamingContext"/></param>
        protected virtual void SerializeObjectData(SerializationInfo info, StreamingContext context) { }

        /// <summary>
        /// Indicates that derived can be serialized. This method allows avoiding serializing object if no serializable derived is found.
        /// </summary>
        protected virtual bool ShouldSerializeDerived { get { return false; } }

        /// <summary>
        /// Indicates whether or not the collection needs to be serialized. Used by the designer.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerialize()
        {
			for (int i = 0; i < this.Count; i++)
            {
                // Never-created items are skipped without being created, so this check leaves the
                // array untouched.
                SubObjectBase subObject = this.GetItem(i + this.arrayBase, false);

                if (subObject != null && this.ShouldSerializeSubObject(subObject))
                    return true;                    
            }
            
            // With no serializable item, the result depends only on whether derived data exists.
            return this.ShouldSerializeDerived;
        }

	
		/// <summary>
		/// Inserts and existing sub object at the given index in the array.
		/// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
		public void Add(SubObjectBase subObject) 
        {
			if (subObject == null)
				throw new ArgumentNullException();

			// The derived class decides the item's based position, and the base is subtracted to
			// get the slot. A position outside the fixed size throws, because Add never grows the
			// array.
			int pos = GetSubObjectPosition(subObject) - arrayBase;
			if (pos < 0 || pos > List.Count-1)
			{
				string error = string.Format("Invalid index: {0}[{1}].", subObject.GetType().Name, pos);
				throw new ArgumentOutOfRangeException(error);
			}	
					
	        SubObjectBase subItem = List[pos] as SubObjectBase;

	        // The item being replaced is unhooked and disposed first, so it can no longer raise
	        // property-change events into this collection.
	        if (subItem != null)
			{
		        subItem.SubObjectPropChanged -= SubObjectPropChangeHandler;
				subItem.Dispose();
			}

	        List[pos] = subObject;
	        // The new item is hooked up before InitSubObject runs, so changes made during
	        // initialization reach the handler.
	        subObject.SubObjectPropChanged += SubObjectPropChangeHandler;

            // InitSubObject runs only after the item is stored and subscribed.
            this.InitSubObject(subObject);
        }

        #region ISerializable Members

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags=System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) { this.GetObjectData(info, context); }


        #endregion

        #endregion //ISerializable members

        /// <summary>
        /// Because this delegates to ResetItems, only items already created are touched.
        /// </summary>
        internal void ResetExistingItems()
        {
            // going directly to the items will force the
            // object to be created which we don't want
            this.ResetItems();
        }

    }
	#endregion // SubObjectsArrayBase Class

    /// <summary>
	/// Type editor that provides no editing UI.
	/// </summary>
	[PermissionSet(SecurityAction.LinkDemand, Name="FullTrust"), PermissionSet(SecurityAction.InheritanceDemand, Name="FullTrust")]
	[DesignTimeVisible(true)]
	public class SubObjectArrayEditorNone : System.Drawing.Design.UITypeEditor
	{
		/// <summary>
		/// Gets the editing style.
		/// </summary>
		/// <param name="context">The context in which editing is being performed.</param>
		/// <returns>Returns the <see cref="System.Drawing.Design.UITypeEditorEditStyle" /> method that the editor uses.</returns>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{	
			// None means the property grid shows neither a drop-down nor a dialog for the array.
			return System.Drawing.Design.UITypeEditorEditStyle.None;
		}
	}
}
