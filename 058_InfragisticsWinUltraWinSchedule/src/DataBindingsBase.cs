using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The base class use to bind <see cref="UltraCalendarInfo"/>'s <see cref="Activity"/>, <see cref="Task"/>, <see cref="Resource"/> and other common data bound properties.
	/// </summary>
	/// <seealso cref="ActivitiesDataBinding"/>
	/// <seealso cref="ResourcesDataBinding"/>
	public abstract class DataBindingsBase : SubObjectBase
	{
		#region Member Variables

		private object dataSource = null;
		private string dataMember = null;
		private Control bindingContextControl = null;
		private BindingContext bindingContext = null;
		private BindingManagerBase bindingManager = null;
		
		// These strings will have strings in the same order as the UltraCalendarInfo
		// properties, with either a Property name or NULL in the case where the
		// UltraCalendarInfo property will not be databound.
		private string[] propertyNames = null;
		
		// Note that PropertyDescriptors will contain null values in the places where
		// we could not find the object whose name is given in PropertyNames.
		private PropertyDescriptor[] propertyDescriptors = null;
		
		// The calendar info that owns this binding.
		private UltraCalendarInfo ownerCalendarInfo = null;
		private bool showErrorMessageBox = true;

		private bool isSynchronized = false;

		private bool isInOnBindingListChanged = false;
        
		private bool isInSyncListObjects = false;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance with the owning calendar info and the number of bindable members.
		/// </summary>
		/// <param name="ownerCalendarInfo"></param>
		/// <param name="size"></param>
		protected DataBindingsBase( UltraCalendarInfo ownerCalendarInfo, int size )
		{
			// The parallel arrays are sized once here and never resized, so every binding slot
			// index used by derived classes must be below size.
			this.ownerCalendarInfo = ownerCalendarInfo;

			// Index i of propertyNames and propertyDescriptors describe the same calendar
			// property; InitializePropertyDescriptors asserts equal lengths.
			this.propertyNames = new string[ size ];
			this.propertyDescriptors = new PropertyDescriptor[ size ];
		}
		
		#endregion //Constructor

		#region Properties

		#region Private/Internal Properties
	
			#region PropertyNames

		/// <summary>
		/// An array of property names listed in the same order as the corresponding
		/// UltraCalendarInfo properties.
		/// </summary>
		internal string[] PropertyNames
		{
			get
			{
				return this.propertyNames;
			}
		}

			#endregion // PropertyNames

			#region PropertyDescriptors

		/// <summary>
		/// An array of PropertyDescriptors in the same order as the UltraCalendarInfo
		/// properties.  The PropertyDescriptors will be found using the PropertyNames array
		/// listed above.
		/// </summary>
		internal PropertyDescriptor[] PropertyDescriptors
		{
			get
			{
				return this.propertyDescriptors;
			}
		}

			#endregion // PropertyDescriptors

			#region OwnerCalendarInfo

		internal UltraCalendarInfo OwnerCalendarInfo
		{
			get
			{
				return this.ownerCalendarInfo;
			}
		}
		
			#endregion // OwnerCalendarInfo

			#region ShowErrorMessageBox

		internal bool ShowErrorMessageBox
		{
			get
			{
				return this.showErrorMessageBox;
			}
			set
			{
				this.showErrorMessageBox = value;
			}
		}

			#endregion // ShowErrorMessageBox

		#endregion // Private/Internal Properties

		#region Public Properties
		
		#region DataSource

		/// <summary>
		/// Get/Set the data source object.
		/// </summary>
		/// <value>Get/Set the object used for providing data values to bind the members to.</value>
		/// <remarks>
		/// <p class="body">If the DataSource is a DataSet, the <see cref="DataMember"/> property is used to
		/// specify the actual table to use. If the DataSource is itself a list, the <see cref="DataMember"/>
		/// can be left empty.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_DataBindingsBase_P_DataSource"),
		LocalizedCategory("LC_Data"),
		DefaultValue(null),
		RefreshProperties( RefreshProperties.All ),
			AttributeProviderAttribute( typeof(IListSource) )
		]
		public object DataSource 
		{
			get { return this.dataSource; }
			set
			{
				// Only a non-null current source short-circuits, so assigning null while already
				// null still rebinds and raises the change notification.
				if ( this.dataSource != null && this.dataSource.Equals( value ) )
					return;
				
				// Unhook Disposed from the outgoing component before replacing it, otherwise a
				// disposed old source would still clear the new binding through
				// OnDataSourceDisposed.
				if ( this.dataSource != null && this.dataSource is IComponent )
					( (IComponent)this.dataSource ).Disposed -= 
						new EventHandler( this.OnDataSourceDisposed );

				this.dataSource = value;

				// Rebinding runs before the new source's Disposed is hooked, so an exception from
				// SetDataBindingHelper leaves the new source stored but not watched for disposal.
				this.SetDataBindingHelper( );

				if ( this.dataSource != null && this.dataSource is IComponent )
					( (IComponent)this.dataSource ).Disposed += 
						new EventHandler( this.OnDataSourceDisposed );

				this.NotifyPropChange( PropertyIds.DataSource );
			}
		}

		private void OnDataSourceDisposed( object sender, EventArgs e )
		{
			// Both source and member are cleared together so the helper drops the binding manager
			// and calls OnDataSourceRemoved.
			this.SetDataBinding( null, null );
		}

		#endregion // DataSource

		#region DataMember

		/// <summary>
		/// Get/Set the property or table to bind to within the DataSource.  
		/// </summary>
		/// <value>A string that is the name of a list within the <see cref="DataSource"/> to bind to.</value>
		/// <remarks>
		/// <p class="body">The DataMember is relative to the data source. If the DataSource is a DataSet, the
		/// DataMember is the name of the table to bind to. If the DataSource is itself a list, the DataMember can be left empty.</p>
		/// <p class="note"><b>Note:</b> If the binding between the underlying Resource, Activity or DayOfWeek objects and the UltraCalendarInfo is not working, verify the DataMember property.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_DataBindingsBase_P_DataMember"),
		LocalizedCategory("LC_Data"),
		DefaultValue(null),
		Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" ),
			RefreshProperties( RefreshProperties.All ),
		]
		public string DataMember
		{
			get { return this.dataMember; }
			set
			{
				if ( this.dataMember != null && this.dataMember.Equals( value ) )
					return;

				// Null is stored as an empty string, so after any assignment ShouldSerialize in
				// this class sees a non-null DataMember and reports true.
				if ( value == null )
					value = string.Empty;

				this.dataMember = value;				
				this.SetDataBindingHelper( );

				this.NotifyPropChange( PropertyIds.DataMember );
			}
		}

		#endregion // DataMember

		#region BindingContextControl

		/// <summary>
		///  Get/Set the control whose <see cref="System.Windows.Forms.BindingContext"/> is used. 
		/// </summary>
		/// <value>The control whose <see cref="System.Windows.Forms.BindingContext"/>, a collection of CurrencyManager objects for each data source, is used.</value>
		/// <remarks><para class="note"><b>Note:</b> Setting this property sets the <see cref="BindingContext"/> to the binding context of the control that has been set.</para></remarks>
		[
		LocalizedDescription("LD_DataBindingsBase_P_BindingContextControl"),
		LocalizedCategory("LC_Data"),
		DefaultValue(null),
		TypeConverter("System.ComponentModel.ReferenceConverter"),
		RefreshProperties( RefreshProperties.All ),
		]
		public Control BindingContextControl
		{
			get { return this.bindingContextControl; }
			set
			{
				if ( this.bindingContextControl == value )
					return;					

				// The context taken from the previous control is dropped before the new control's
				// context is read, so a null control leaves no context and no binding.
				if ( this.bindingContextControl != null )
					this.bindingContext = null;

				this.bindingContextControl = value;

				if ( this.bindingContextControl != null )
					this.bindingContext = this.bindingContextControl.BindingContext;

				this.SetDataBindingHelper( );

				this.NotifyPropChange( PropertyIds.BindingContextControl );
			}
		}

		#endregion // BindingContextControl

		#region BindingContext

		/// <summary>
		/// Get/Set the binding context which is a collection of CurrencyManager objects for each data source. 
		/// </summary>
		/// <remarks>
		/// <p class="body">The <b>CurrencyManager</b> keeps track of the current item within a data source.  The
		/// <b>BindingContext</b> from the <b>Control</b> class is used to store references to
		/// all the data sources and their associated <b>CurrencyManagers</b>.</p>
		/// <p class="body">The binding context is used to find the list to bind to within the data source.</p>
		/// </remarks>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public BindingContext BindingContext
		{
			get { return this.bindingContext; }
			set
			{
				if ( this.bindingContext == value )
					return;

				this.bindingContext = value;
				// Setting the context directly detaches it from any control, so
				// BindingContextControl no longer matches the context in use and no deferred sync
				// is posted.
				this.bindingContextControl = null;
				this.SetDataBindingHelper( );

				this.NotifyPropChange( PropertyIds.BindingContext );
			}
		}
		#endregion // BindingContext
		
		#endregion // Public Properties

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Sets the data source and the data member to bind to.
		/// </summary>
		/// <param name="dataSource">An object that implements list behavior. The appropriate <see cref="DataSource"/> objects are <see cref="DataSet"/>, <see cref="DataTable"/>, <see cref="DataView"/>, <see cref="DataViewManager"/>or an object that implements IList.</param>
		/// <param name="dataMember">The table within the <see cref="DataSource"/> to bind to, if the <see cref="DataSource"/> is a DataSet, IList, DataView or a DataViewManager. </param>
		public void SetDataBinding( object dataSource, string dataMember )
		{
			// Fields are assigned directly, bypassing the property setters, so no Disposed handler
			// is rewired and no property change notification is raised.
			this.dataSource = dataSource;
			this.dataMember = dataMember;
			this.SetDataBindingHelper( );
		}

		private void SetDataBindingHelper( )
		{
			// Kept to detect whether rebinding produced a different manager; only then are
			// descriptors rebuilt and a resync scheduled.
			BindingManagerBase currentBindingManager = this.bindingManager;

			// Unhook ListChanged from the current list before the manager is replaced, otherwise
			// the old list keeps raising events into this object.
			this.WireDataSource( false );

			if ( this.dataSource != null && null != this.bindingContext )
				this.bindingManager = this.bindingContext[ this.dataSource, this.dataMember ];
			else
				this.bindingManager = null;

			// Derived classes are told only when there is neither a source nor a manager; a source
			// without a binding context does not trigger removal.
			if ( this.dataSource == null && this.bindingManager == null )
				this.OnDataSourceRemoved( );

			// Must run before WireDataSource(true) because it may swap the manager for a child
			// list, and the events must be hooked on the list actually used.
			this.FixSingleChapteredColumn( );

			this.WireDataSource( true );
			
			if ( this.bindingManager != currentBindingManager )
			{
				this.InitializePropertyDescriptors( );
				// A new binding resets the error-box flag and marks items as out of date until
				// SyncListObjects runs.
				this.showErrorMessageBox = true;
				this.isSynchronized = false;

				// The sync is posted through BeginInvoke so it runs later on the control's UI
				// thread; without a created handle nothing is posted and sync waits for a list
				// event or RefreshData.
				if ( null != this.bindingContextControl && this.bindingContextControl.IsHandleCreated )
					this.bindingContextControl.BeginInvoke( new MethodInvoker( this.SyncCallback ) );
			}
		}

		internal void SyncCallback( )
		{
			// Skips the posted sync if a list event already synchronized since the binding
			// changed.
			if ( !this.isSynchronized )
				this.SyncListObjects( );
		}

		/// <summary>
		/// Only IBindingList sources raise ListChanged; other lists are never observed and need
		/// RefreshData to resync.
		/// </summary>
		internal void WireDataSource( bool addEvents )
		{
			if ( null != this.bindingManager )
			{
				// We are interested in ListChanged events (if the data source supports
				// IBindingList) and not PropertyChanged events.
				// 
				if ( this.bindingManager is CurrencyManager )
				{
					CurrencyManager currManager = (CurrencyManager)this.bindingManager;
					IBindingList list = currManager.List as IBindingList;

					if ( null != list )
					{
						ListChangedEventHandler listChangedDlgt = new ListChangedEventHandler( this.OnBindingListChanged );

						if ( addEvents )
							list.ListChanged += listChangedDlgt;
						else
							list.ListChanged -= listChangedDlgt;
					}
				}
			}
		}

		private void OnBindingListChanged( object sender, ListChangedEventArgs e )
		{
			try
			{
				// Exposed through IsInOnBindingListChanged so code reacting to item changes can
				// tell they came from the data source; the finally block always clears it.
				this.isInOnBindingListChanged = true;
                
				this.showErrorMessageBox = true;

				switch ( e.ListChangedType )
				{
					case ListChangedType.PropertyDescriptorAdded: 
					case ListChangedType.PropertyDescriptorDeleted: 
					case ListChangedType.PropertyDescriptorChanged: 
						// These probably mean a column was added, removed, or renamed.
						// just redo everything from scratch:
						this.InitializePropertyDescriptors( );
						this.ItemList.DirtyList( true );
						break;
					
					case ListChangedType.ItemChanged: 
						// A negative index cannot identify an item, so it falls straight to a full
						// synchronization.
						if ( e.NewIndex >= 0 )
						{
							// If the item changed event is about an existing item, then just mark
							// the item as dirty. If the item does not exist, then ignore it since
							// ItemAdd will capture it and handle it appropriately.
							// 
							foreach ( IDataBoundItem item in this.ItemList )
							{
								if ( item.ListIndex == e.NewIndex )
								{
									item.DirtyItem( this.OwnerCalendarInfo, false );
									// Returns at the first item with the matching index, skipping
									// the full sync below.
									return;
								}
							}
						}
					
						// If the for loop didn't find the ListIndex, try a full synchronize.
						this.SyncListObjects( );
						break;
					
					case ListChangedType.ItemMoved: 
						// Handle the ItemMoved manually - no need to resynch since nothing
						// to delete or read - just move some items around using NewIndex.
						if ( e.NewIndex != e.OldIndex )
						{
							// Only ListIndex values are remapped here; the order of entries in
							// itemList is not changed.
							DataBoundItemsBase itemList = this.ItemList;
							IList boundList = this.CurrencyManagerList;

							// Map each object in the bound list to its index and then set the
							// ListIndex on each item based on that map.
							// 
							Dictionary<Object, int> objIndexMap = new Dictionary<Object, int>( boundList.Count );
							int len = boundList.Count;
							for ( int i = 0; i < len; i++ ) 
							{
								// Duplicate list objects keep their first index, so later
								// duplicates map to the earlier position.
								if ( !objIndexMap.ContainsKey( boundList[i] ) )
									objIndexMap.Add( boundList[i], i );									
							}

							len = itemList.Count;
							for ( int i = 0; i < len; i++ ) 
							{
								// Each entry of the item list is remapped by looking up its list
								// object in the map.
								IDataBoundItem item = itemList[i] as IDataBoundItem;

								int foundIndex = -1;
								if ( objIndexMap.TryGetValue( item.ListObject, out foundIndex ) )
									item.ListIndex = foundIndex;
								else
								{
									Debug.Fail( "ListChangedType.ItemMoved not handled" );
									item.ListIndex = -1;
								}
							}
						}
						break;
					
					case ListChangedType.ItemAdded: 
						// For item added, we should ask the data source for the item,
						// and add it.  Since the added item was inserted in the middle of
						// the list, all other items after it will have shifted, so afterwards 
						// we need (in addition to the addition that we do) to go back and correct
						// anything after that, too.  We can do this by simply incrementing all
						// of our ListIndex properties above the new item since the ItemList and the 
						// CurrencyManagerList are equal up to the point where they start unequal 
						// because of the insert.
						if ( e.NewIndex >= 0 )
						{
							bool isValidItem;
							// The creator may reject the row through isValidItem; a rejected row
							// is never added and indexes are not shifted for it.
							IDataBoundItem insertedItem = this.DataBoundItemCreator( e.NewIndex,
								this.CurrencyManagerList[ e.NewIndex ], out isValidItem );

							// the item might be invalid, so lets check
							if ( isValidItem )
							{
								foreach ( IDataBoundItem item in this.ItemList )
								{
									// Example: inserting at 2 moves items at 2, 3, 4 to 3, 4, 5,
									// and each one's ListObject is reread at its new index.
									if ( item.ListIndex >= e.NewIndex )
									{
										item.ListIndex++;
										item.ListObject = this.CurrencyManagerList[ item.ListIndex ];
									}
								}

								bool handled = false;

								Task addedTask = insertedItem as Task;

								if ( null != addedTask )
								{
									UltraCalendarInfo ci = this.OwnerCalendarInfo;

									// If the added task has a parent task, insert it into the parent
									// task's collection instead of the root list.
									// 
									System.Nullable<Guid> parentTaskId = addedTask.GetParentTaskId( ci );

									// A null or empty parent id puts the task in the root item
									// list; an id not in TaskIdTable does the same.
									if ( parentTaskId.HasValue && !parentTaskId.Value.Equals( Guid.Empty ) )
									{
										Task parentTask;
										bool parentTaskFound = ci.Tasks.TaskIdTable.TryGetValue( parentTaskId.Value, out parentTask );
										if ( parentTaskFound )
										{
											// Index -1 is passed to InsertHelper for the parent's
											// collection; in that case the task is not added to
											// ItemList.
											parentTask.Tasks.InsertHelper( -1, addedTask, TasksCollection.Notification.All, false );
											handled = true;
										}
									}
								}

								if ( !handled )
								{
									this.ItemList.Add( insertedItem );
									this.ItemList.DirtyList( false );
								}
							}
						}
						else
							// The index is not valid, so try a full synchronize.
							this.SyncListObjects( );

						break;
					
					case ListChangedType.ItemDeleted: 
						// For item deleted, we need to check each ListIndex in our item
						// list, to see if it is above the deleted item, and if so -- 
						// decrement it.
						if ( e.NewIndex >= 0 )
						{
							IDataBoundItem deletedItem = null;
							foreach ( IDataBoundItem item in this.ItemList )
							{
								// Strictly greater: the deleted row's own item keeps its index so
								// the loop below can still find and remove it.
								if ( item.ListIndex > e.NewIndex )
								{
									item.ListIndex--;
									item.ListObject = this.CurrencyManagerList[ item.ListIndex ];
								}
								else if ( null == deletedItem && item.ListIndex == e.NewIndex )
									deletedItem = item;
							}
							
							// Indexed loop because an item is removed; the method returns right
							// after removing it, so the changing count is not an issue.
							for ( int i = 0; i < this.ItemList.Count; i++ )
							{
								IDataBoundItem item = (IDataBoundItem)this.ItemList[i];

								if ( null != deletedItem && item == deletedItem )
								{
									this.ItemList.RemoveAt( i );
									this.ItemList.DirtyList( false );
									return;
								}
							}
						}
						// If the for loop didn't find the ListIndex, try a full synchronize.
						this.SyncListObjects( );
						break;
					
					// Reset may mean any amount of change, so only a full synchronization is
					// reliable.
					case ListChangedType.Reset: 
						// For reset, do a resync - the resync will repopulate everything, 
						// since we get all items in the DataManager.
						this.SyncListObjects( );
						break;
				}
			}
			finally
			{
				this.isInOnBindingListChanged = false;
			}
		}

		/// <summary>
		/// If every item property is a non-array list (chaptered columns), bind to the first one's
		/// child list instead, e.g. member "Orders" becomes "Orders.Lines".
		/// </summary>
		private void FixSingleChapteredColumn( )
		{
			if ( null == this.bindingManager )
				return;

			bool chapteredCols = true;
			string chapteredName = null;
			foreach ( PropertyDescriptor col in this.bindingManager.GetItemProperties( ) )
			{
				// Arrays implement IList but are treated as plain values, not child lists.
				if ( typeof(IList).IsAssignableFrom( col.PropertyType ) &&
					 ! typeof(Array).IsAssignableFrom( col.PropertyType ) )
				{
					if ( chapteredName == null )
						chapteredName = col.Name;
				}
				else
				{
					chapteredCols = false;			
					break;
				}
			}
			// An item type with no properties leaves chapteredCols true but chapteredName null, so
			// the binding is left unchanged.
			if ( chapteredCols )			
			{
				// In this case, bind to the list of the chaptered column instead.
				if ( chapteredName != null )
				{
					string dataMem = this.dataMember;
					if ( dataMem != null && dataMem.Length != 0 )
						dataMem = dataMem + "." + chapteredName;
					else
						dataMem = chapteredName;

					// Uses the BindingContext property, which may differ from the context used in
					// SetDataBindingHelper only if changed in between.
					this.bindingManager = this.BindingContext[ this.dataSource, dataMem ];
				}
			}
		}

		/// <summary>
		/// The name of the method is not really descriptive enough. Basically sets up 
		/// PropertyNames and PropertyDescriptors arrays.
		/// </summary>
		protected void InitializePropertyDescriptors( )
		{
			Debug.Assert( this.propertyNames.Length == this.propertyDescriptors.Length );

			// All descriptors are cleared first so stale descriptors from a previous source never
			// survive a rebind, even when there is no manager.
			int loop;
			for ( loop = 0; loop < this.propertyDescriptors.Length; loop++ )
				this.propertyDescriptors[loop] = null;

			if ( this.bindingManager == null )
				return;

			PropertyDescriptorCollection properties = DataBindingUtils.GetItemProperties( 
				this.bindingManager, new DataBindingUtils.ValuePropertyDescriptorCreator( this.ItemPropertyDescriptorCreator ) );
			
			foreach ( PropertyDescriptor prop in properties )
			{
				// Child-list properties are never matched to calendar members; arrays still are.
				if ( typeof(IList).IsAssignableFrom( prop.PropertyType ) &&
					! typeof(Array).IsAssignableFrom( prop.PropertyType ) )
				{
					// ignore list properties that are not arrays
					continue;
				}

				for ( loop = 0; loop < this.propertyNames.Length; loop++ )
				{
					// Names are compared case-sensitively using the current culture; each
					// descriptor fills at most one slot, the first unfilled one with that name.
					if ( null != this.propertyNames[loop] && 
						this.propertyNames[loop].Length > 0 && 
						this.propertyDescriptors[loop] == null &&  
						string.Compare( this.propertyNames[loop], prop.Name, false, CultureInfo.CurrentCulture ) == 0 )
					{
						this.propertyDescriptors[loop] = prop;
						break;
					}
				}
			}

			// Any non-empty member name with no matching property aborts binding with an exception
			// naming that member.
			for ( loop = 0; loop < this.propertyNames.Length; loop++ )
			{
				if ( null != this.propertyNames[loop] && 
					this.propertyNames[loop].Length > 0 && 
					this.propertyDescriptors[loop] == null )
				{
					throw new Exception( SR.GetString("LE_DataBinding_BadMemberName") + this.propertyNames[loop] );
				}
			}
		}

		/// <summary>
		/// Synchronizes databound objects with the underlying data source.
		/// </summary>
		protected virtual void SyncListObjects( )
		{
			// At design time items are never built from the data source.
			if ( this.bindingManager == null ||
				this.ownerCalendarInfo.DesignMode ) 
				return;

			try
			{
				// Set this flag to indicate that we are in one of the data synchronization
				// methods.
				// 
				this.isInSyncListObjects = true;

				// for now, just go ahead and dump the whole caboddle
				// and replace the items
				this.isSynchronized = true;
				this.FullSynchronization( this.ItemList, this.CurrencyManagerList );
				this.ItemList.DirtyList( false );
			}
			finally
			{
				this.isInSyncListObjects = false;
			}
		}

		internal bool IsSynchronizingWithDataSource
		{
			get
			{
				return this.isInSyncListObjects;
			}
		}

		protected virtual void FullSynchronization( IList itemList, IList boundList )
		{
			int i;

			// build a hashtable of the items that are associated
			// with objects in the bound list -- that we'll want to preserve
			// (since they could have state)
			Hashtable hash = new Hashtable( boundList.Count, 0.9f );
			for ( i = 0; i < boundList.Count; i++ )
			{
				object val = DataBindingUtils.GetObjectForComparison( boundList[i] );
				// If any row has no comparison key, the whole synchronization is abandoned and
				// itemList is left untouched.
				if ( val == null )
					return;

				hash[val] = i;
			}

			object[] copylist = new object[boundList.Count];
			
			// now go through the itemlist, pulling out the items
			// that are associated with a row in the datasource.
			this.ClearKeys( );
			int len = itemList.Count;
			// A snapshot is taken because itemList is cleared before the reused items are put
			// back.
			ArrayList itemListCopy = new ArrayList( len );
			for ( i = 0; i < len; i++ )
			{
				itemListCopy.Add( itemList[i] );
			}

			for ( i = 0; i < len; i++ )
			{
				IDataBoundItem curitem = (IDataBoundItem)itemListCopy[i];
				object objIndex = null;
				// An item whose list object is no longer in the source gets no slot and is dropped
				// when the list is cleared.
				if ( null != curitem && null != curitem.ListObject )
					objIndex = hash[DataBindingUtils.GetObjectForComparison( curitem.ListObject )];

				if ( objIndex != null )
				{
					int index = (int)objIndex;
					curitem.ListIndex = index;
					curitem.ListObject = boundList[ index ];
					curitem.DirtyItem( this.OwnerCalendarInfo, false );
					// A clone is stored per row index; if two items map to one row, the later one
					// wins.
					copylist[index] = curitem.CloneItem( );
				}
			}

			// Cleared only after every reusable item has been cloned out of the snapshot.
			itemList.Clear( );

			if ( null != copylist && copylist.Length > 0 )
			{
				int copylistLen = copylist.Length;
				for ( i = 0; i < copylistLen; i++ )
				{
					object item = copylist[i];
					IDataBoundItem idbItem = item as IDataBoundItem;
					if ( null != idbItem )
						idbItem.VerifyItem( );
				}
			}
			
			// Since we are adding the newly created items to the item list using the Add_FullSynchronization
			// method, the item list must derive from DataBoundItemsBase class. 
			//
			DataBoundItemsBase itemListBase = itemList as DataBoundItemsBase;
			if ( null == itemListBase )
				System.Diagnostics.Debug.Fail( "Hey, wait a minute, 'itemList' is supposed to derive from DataBoundItemsBase." );

			// now add any rows in the bound list that aren't currently
			// represented in the itemlist.
			int boundListCount = boundList.Count;
			for ( i = 0; i < boundListCount; i++ )
			{
				object bound = boundList[i];

				// Rows with a kept clone reuse it; other rows get a fresh item, skipped if the
				// creator marks it invalid. Added items follow bound-list order.
				IDataBoundItem idbItem = (IDataBoundItem)copylist[i];
				if ( null == idbItem )
				{
					bool isValidItem;
					idbItem = this.DataBoundItemCreator( i, bound, out isValidItem );
					if ( !isValidItem )
						continue;
				}
				else
					// We now know that copylist can only contain IDataBoundItems because only
					// they are added in the above for loop.
					// 
					idbItem.DirtyPropertyCache( );

				if ( null != itemListBase )
					itemListBase.Add_FullSynchronization( idbItem );
				else
					itemList.Add( idbItem );
			}
		}

		/// <summary>
		/// Returns the IList underlying the data bound object.
		/// </summary>
		protected IList CurrencyManagerList
		{
			get
			{
				if ( this.bindingManager is CurrencyManager )
					return ((CurrencyManager)this.bindingManager).List;

				return null;
			}
		}

		internal IBindingList BindingList
		{
			get
			{
				return this.CurrencyManagerList as IBindingList;
			}
		}

		/// <summary>
		/// Synchronizes the in-memory bound data object model with the underlying data source. Data that is bound to however is not affected.
		/// </summary>
		/// <remarks>
		/// <p class="body">Call this method to re-sync in-memory bound data object model with underlying data source if the data source does not have IBindingList implemented. Objects based on System.Data.DataSet, System.Data.DataTable implement IBindingList and this method is not needed for them.</p>
		/// <p class="body">To see an example of this in action, check out <a href="ig_schDataBinding.htm">Data Binding</a> topic.</p>
		/// </remarks>
		public void RefreshData( )
		{
			this.SyncListObjects( );
		}

		#region ConvertHelper
		internal object ConvertHelper( object source, Type destinationType )
		{
			// Use InvariantCulture for the conversion.
			// 
			bool haveDefaultValue;
			// InvariantCulture gives the same parse result regardless of the user's regional
			// settings.
			return DataBindingUtils.DataBindConvert( source, destinationType, CultureInfo.InvariantCulture, null, null, out haveDefaultValue );
		}
		#endregion // ConvertHelper

		#region ConvertDateTimeHelper
		internal static object ConvertDateTimeHelper( object source, DateSerializationMode serializationMode, 
			DateDeserializationMode deserializationMode, string formatString, IFormatProvider formatProvider )
		{
			bool haveDefaultValue;
			Type dateTimeType = typeof( DateTime );
			object value = DataBindingUtils.DataBindConvert( source, dateTimeType, CultureInfo.InvariantCulture, formatString, formatProvider, out haveDefaultValue );

			if ( value is DateTime )
			{
				DateTime date = (DateTime)value;

				// Kind is cleared before the UTC check, so a date marked Unspecified is treated as
				// UTC by ToLocalTime when both modes apply.
				if ( deserializationMode == DateDeserializationMode.IgnoreDateTimeKind )
					date = DateTime.SpecifyKind( date, DateTimeKind.Unspecified );

				// Values stored as universal time are converted to local time for the calendar.
				if ( serializationMode == DateSerializationMode.SerializeDatesAsUniversalTime )
					date = date.ToLocalTime( );

				value = date;
			}

			return value;
		}
		#endregion // ConvertDateTimeHelper

		#region SetValueOnPropertyDescriptor
		internal static bool SetValueOnPropertyDescriptor( PropertyDescriptor propDescriptor, object listObject, object value, Enum propId )
		{
			try
			{
				// Null is written as DBNull so data table columns accept a cleared value.
				if ( value == null )
					value = DBNull.Value;

				// Any exception from the setter is swallowed and reported only as a false result
				// and a debug failure.
				propDescriptor.SetValue( listObject, value );
			}
			catch ( Exception ex )
			{
				Debug.Fail( string.Format( "Exception thrown setting property {0}: {1}", propId, ex.Message ) );
				return false;
			}

			return true;
		}
		#endregion // SetValueOnPropertyDescriptor

		internal static void BeginEdit( object listObject )
		{
			// Call BeginEdit on the IEditableObject.
			// 
			if ( listObject is IEditableObject )
				((IEditableObject)listObject).BeginEdit( );			
		}

		internal static void EndEdit( object listObject )
		{
			// Call EndEdit on the IEditableObject.
			// 
			if ( listObject is IEditableObject )
				((IEditableObject)listObject).EndEdit( );			
		}

		/// <summary>
		/// Used internally by the data binding infrastructure to determine if the property should be serialized.
		/// </summary>
		/// <returns>True if the item should be serialized.</returns>
		public virtual bool ShouldSerialize( )
		{
			// Only the fields are checked; member names and other settings are considered by
			// derived classes.
			if ( null != this.dataSource
				|| null != this.dataMember 
				|| null != this.bindingContextControl )
				return true;			

			return false;
		}
        
		internal bool IsInOnBindingListChanged
		{
			get
			{
				return this.isInOnBindingListChanged;
			}
		}

		/// <summary>
		/// Use this method to reset the properties to their default values.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public virtual void Reset( )
		{
			// The context is cleared first; clearing the control afterwards then has nothing left
			// to drop.
			this.BindingContext = null;
			this.BindingContextControl = null;

			// Assigning null stores an empty string here, so dataMember is not null after Reset.
			this.DataMember = null;
			this.DataSource = null;

			this.ResetTag( );
		}

		#region Virtual methods

		internal virtual void ClearKeys( ) { }

		#endregion // Virtual methods

		#endregion // Methods

		#region Base Class Overrides

        #region ItemPropertyDescriptorCreator
        /// <summary>
		/// Returns the property descriptor for the given type and name.
		/// </summary>
		/// <param name="type"></param>
        /// <param name="name"></param>
        /// <returns></returns>
		protected abstract PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name );

        #endregion //ItemPropertyDescriptorCreator

        #region ItemList
        /// <summary>
        /// Derived classes supply the in-memory items kept in step with CurrencyManagerList by
        /// ListIndex.
        /// </summary>
        internal abstract DataBoundItemsBase ItemList
        {
            get;
        }
        #endregion //ItemList

        #region ItemCreator
        /// <summary>
        /// Must set isValidItem to false for rows that should produce no item; callers skip those
        /// rows.
        /// </summary>
        internal abstract IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem );
        #endregion //ItemCreator

		#region OnDataSourceRemoved
		// This needs to be implemented in the derived classes.
		// 
		protected internal abstract void OnDataSourceRemoved( );
		#endregion //OnDataSourceRemoved

		#endregion // Base Class Overrides
	}
}
