using System;
using System.ComponentModel;
using System.Collections;
using System.Security.Permissions;

using Infragistics.Win.UltraWinEditors;

using Infragistics.Shared;

namespace Infragistics.Win.UltraWinSchedule
{
	#region OwnersDataBinding



	/// <summary>
	/// Provides information on how an <see cref="Owner"/> list should be bound to a data source.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class OwnersDataBinding : DataBindingsBase
	{



		#region Private Instance Members
        
		private OwnersAdapter ownersAdapter = null;

		#endregion // Private Instance Members



		#region Constructor 

		/// <summary>
		/// Internal, so only an UltraCalendarInfo creates a binding for itself. The slot count
		/// passed to the base is the number of OwnersDataBindingPropertyId names, so each id
		/// indexes PropertyNames directly.
		/// </summary>
		internal OwnersDataBinding( UltraCalendarInfo ownerCalendarInfo ) 
			: base( ownerCalendarInfo, Enum.GetNames( typeof( OwnersDataBindingPropertyId ) ).Length )
		{
			// The adapter wraps the calendar's own Owners collection, so binding adds and removes
			// owners in that collection and not in a copy.
			this.ownersAdapter = new OwnersAdapter( this.OwnerCalendarInfo.Owners );
		}

		#endregion // Constructor 



		#region ItemList

		/// <summary>
		/// Returns an IList object that adapts the OwnersCollection to the right API for
		/// DataBinding 
		/// </summary>
		internal override DataBoundItemsBase ItemList
		{
			get
			{
                return this.ownersAdapter;
			}
		}

		#endregion ItemList



		#region ItemPropertyDescriptorCreator

		/// <summary>
		/// Creates a PropertyDescriptor for the item.
		/// </summary>
		/// <param name="type">The type of the item retrieved by using the member name specified.</param>
		/// <param name="name">The member name of the item or <b>null</b> if the item name is ""</param>
		/// <returns>A new PropertyDescriptor base on the specified meta data.</returns>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			// Owners cannot be bound through a per-item property descriptor, so any request for
			// one throws.
			throw new System.Exception( SR.GetString("LE_OwnersDataBinding_CannotBind") );
		}

		#endregion // ItemPropertyDescriptorCreator

		#region FullSynchronization

		/// <summary>
		/// Synchronizes the bound list with the items in the ItemList.
		/// </summary>
		/// <param name="itemList">The list of items.</param>
		/// <param name="boundList">The bound list.</param>
		protected override void FullSynchronization( System.Collections.IList itemList, System.Collections.IList boundList )
		{
			// The base synchronization runs first so the owners list is rebuilt before the
			// appointment and note links are cleared and re-filtered below.
			base.FullSynchronization( itemList, boundList );

			// Remove all the associations with the existing owners.
			//
			this.OwnerCalendarInfo.Appointments.RemoveAllAppointmentsForOwnerInternal( null );
			// Appointments are cleared above and notes here, both called with null, before every
			// appointment is dirtied against the rebuilt owners.
			this.OwnerCalendarInfo.Notes.RemoveAllNotesForOwnerInternal( null );

			// Dirty all the appointments so they may apply the filters
			// to these newly created owners. 
			//
			this.OwnerCalendarInfo.Appointments.DirtyAllAppointments( true );
		}

		#endregion // FullSynchronization

		// Added DataBoundItemCreator which will be used instead of ItemList.
		// 
		#region DataBoundItemCreator
		
		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			// The list index and the source row object are handed to the new Owner, which reads
			// its mapped values from them.
			Owner newOwner = new Owner( this.OwnerCalendarInfo, listIndex, listObject );

			// Dirty the item to initialize its cached property values and get the
			// validation status for it.
			// 
			isValidItem = ( (IDataBoundItem)newOwner ).DirtyItem( this.OwnerCalendarInfo, true );

			// The owner listens to its own sub-object changes, so a change inside one of its
			// sub-objects is raised through the owner as well.
			newOwner.SubObjectPropChanged += new SubObjectPropChangeEventHandler( newOwner.OnThisObjectChanged );

			return newOwner;
		}

		#endregion // DataBoundItemCreator



		#region Property Mapping

		private string GetPropertyName( OwnersDataBindingPropertyId currentPropertyId )
		{
			return this.PropertyNames[ (int)currentPropertyId ];
		}



		private void SetPropertyName( string name, OwnersDataBindingPropertyId currentPropertyId )
		{
			string newName = DataBindingUtils.StripMember( name );

			// The name is compared after StripMember, so setting a name that strips to the current
			// one changes nothing and raises no notification.
			if ( newName != this.PropertyNames[ (int)currentPropertyId ] )
			{
				string existingName = this.PropertyNames[ (int)currentPropertyId ];

				// A null or empty previous name means no field was mapped yet, and then the
				// existing owners hold no bound value that needs to be dirtied.
				bool ownersBound = null != existingName && existingName.Length > 0;

				// Set the new name before revising the property descriptors
				this.PropertyNames[ (int)currentPropertyId ] = newName;

				// Revise PropertyDescriptors collection
				this.InitializePropertyDescriptors();

				// If we're switching the datasource, not just going from null to something,
				// then dirty the bound value of every owner.
				if ( ownersBound && this.OwnerCalendarInfo != null )
				{
					OwnersCollection owners = this.OwnerCalendarInfo.Owners;

					for ( int i = 0; i < owners.Count; i++ )
					{
						Owner owner = owners[i];
						owner.DirtyBoundPropertyValue( currentPropertyId );
					}
				}

				// notificationMapping is indexed by the same enum value as PropertyNames, so its
				// entry order must match OwnersDataBindingPropertyId.
				this.NotifyPropChange( notificationMapping[(int)currentPropertyId] );
			}
		}

		/// <summary>
		/// Gets or sets a value specifying the item of the bound data source whose value is used as the key of an <see cref="Owner"/>.
		/// </summary>
		[LocalizedDescription( "LD_OwnersDataBinding_P_KeyMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		public string KeyMember
		{
			get
			{
				return this.GetPropertyName( OwnersDataBindingPropertyId.KeyMember );
			}
			set
			{
				this.SetPropertyName( value, OwnersDataBindingPropertyId.KeyMember );
			}
		}

		/// <summary>
		/// Gets or sets a value specifying the item of the bound data source whose value is used as the displayed name of an <see cref="Owner"/>.
		/// </summary>
		[LocalizedDescription( "LD_OwnersDataBinding_P_NameMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		public string NameMember
		{
			get
			{
				return this.GetPropertyName( OwnersDataBindingPropertyId.NameMember );
			}
			set
			{
				this.SetPropertyName( value, OwnersDataBindingPropertyId.NameMember );
			}
		}

		/// <summary>
		/// Gets or sets a value specifying the item of the bound data source whose value is used as an <see cref="Owner"/>'s email address.
		/// </summary>
		[LocalizedDescription( "LD_OwnersDataBinding_P_EmailAddressMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		public string EmailAddressMember
		{
			get
			{
				return this.GetPropertyName( OwnersDataBindingPropertyId.EmailAddressMember );
			}
			set
			{
				this.SetPropertyName( value, OwnersDataBindingPropertyId.EmailAddressMember );
			}
		}						

		/// <summary>
		/// Gets or sets a value specifying the item of the bound data source whose value determines whether an <see cref="Owner"/> is visible.
		/// </summary>
		[LocalizedDescription( "LD_OwnersDataBinding_P_VisibleMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		public string VisibleMember
		{
			get
			{
				return this.GetPropertyName( OwnersDataBindingPropertyId.VisibleMember );
			}
			set
			{
				this.SetPropertyName( value, OwnersDataBindingPropertyId.VisibleMember );
			}
		}

		/// <summary>
		/// Gets or sets a value specifying the item of the bound data source whose value contains all the properties of an <see cref="Owner"/>.
		/// </summary>
		[LocalizedDescription( "LD_OwnersDataBinding_P_AllPropertiesMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		public string AllPropertiesMember
		{
			get
			{
				return this.GetPropertyName( OwnersDataBindingPropertyId.AllPropertiesMember );
			}
			set
			{
				this.SetPropertyName( value, OwnersDataBindingPropertyId.AllPropertiesMember );
			}
		}	

		#endregion Property Mapping


		#region OwnersAdapter

		private class OwnersAdapter : DataBoundItemsBase
		{
			public OwnersAdapter ( OwnersCollection owners ) 
				: base( )
			{
				this.owners = owners;
			}

			/// <summary>
			/// BumpVersion and the Owner notification always run, whether or not every owner was
			/// dirtied first.
			/// </summary>
			public override void DirtyList(bool dirtyEveryItem)
			{
				if ( dirtyEveryItem )
					owners.DirtyAllOwners();
				owners.BumpVersion();
				owners.NotifyPropChange( PropertyIds.Owner );
			}

			private OwnersCollection owners;

			public override void Clear()
			{
				owners.ClearHelper( false );
			}

			public override int Add(object value)
			{
				return owners.AddOwnerHelper( value as Owner );
			}

			public override int Count
			{
				get
				{
					return owners.Count;
				}
			}

			public override void RemoveAt(int index)
			{
				// RemoveAt looks up the owner at the index and removes that owner object, so the
				// index must be valid for the collection.
				this.owners.RemoveHelper(this.owners[index]);
			}

			public override object this[ int index ]
			{
				get 
				{
					return this.owners[ index ];
				}
			}

			public override System.Collections.IEnumerator GetEnumerator()
			{
				return this.owners.GetEnumerator();
			}
		}

		#endregion // OwnersAdapter
		
	
        #region notificationMapping


        /// <summary>
        /// The order must follow OwnersDataBindingPropertyId, because SetPropertyName indexes this
        /// array with that enum. The ToolTipMember entry sits between VisibleMember and
        /// AllPropertiesMember, so the enum is expected to have a value there too.
        /// </summary>
        private static PropertyIds[] notificationMapping = new PropertyIds[] {
                                                                                 PropertyIds.KeyMember,
                                                                                 PropertyIds.NameMember,
                                                                                 PropertyIds.EmailAddressMember,
                                                                                 PropertyIds.VisibleMember,
                                                                                 PropertyIds.ToolTipMember,
                                                                                 PropertyIds.AllPropertiesMember
                                                                             };
		#endregion //notificationMapping

		#region Serialization Related
		
		/// <summary>
		/// Determines whether the data binding object should be serialized. Returns false if any of the mapping properties are un-initialized.
		/// </summary>
		/// <returns>true if any one of the mapping properties is initialized. Otherwise false.</returns>
		public bool ShouldSerialize( )
		{
			// An empty string counts as set here because only null is tested, so after Reset these
			// checks still return true.
			if (this.KeyMember               != null ||
				this.NameMember              != null ||
				this.EmailAddressMember      != null ||
				this.VisibleMember           != null ||
				this.AllPropertiesMember != null ||
				base.ShouldSerialize() )
				return true;
			return false;
		}

		/// <summary>
		/// Resets the data binding object to its uninitialized state.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset()
		{
			// Each setter goes through SetPropertyName, so every mapping that had a value dirties
			// the owners' bound values and raises its own notification before the base reset.
			AllPropertiesMember = string.Empty;
			EmailAddressMember = string.Empty;
			KeyMember = string.Empty;
			NameMember = string.Empty;
			VisibleMember = string.Empty;

			base.Reset();
		}

		#endregion // Serialization Related

		#region OnDataSourceRemoved

		protected internal override void OnDataSourceRemoved( )
		{
			UltraCalendarInfo calInfo = this.OwnerCalendarInfo;

			if ( null != calInfo )
			{
				// Removing the data source empties the Owners collection by calling ClearHelper
				// with false.
				calInfo.Owners.ClearHelper( false );
			}
		}

		#endregion // OnDataSourceRemoved
		
		  
		#region ClearKeys

		// Added ClearKeys.
		// 
		internal override void ClearKeys( )
		{
			// Owners that are unassigned, or that are not Owner objects, keep their key. Every
			// other owner gets a fresh random key from a new Guid string, so keys stay distinct
			// after the source's keys are dropped.
			if ( null != this.ownersAdapter )
			{
				for ( int i = 0; i < this.ownersAdapter.Count; i++ )
				{
					Owner owner = this.ownersAdapter[i] as Owner;
					if ( null == owner || owner.IsUnassigned )
						continue;

					Guid key = Guid.NewGuid(  );
					owner.SetKeyHelper( key.ToString( ), false );
				}
			}
		}

		#endregion // ClearKeys
	}


    #endregion // OwnersDataBinding
}
