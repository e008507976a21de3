using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	#region NotesDataBinding

	/// <summary>
	/// Binds the notes of an UltraCalendarInfo to a data source: each member property names
	/// the field of the data source's items that a note property is read from and written to.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class NotesDataBinding : ActivitiesDataBindingBase
	{
		#region Private Members

		private NotesAdapter notesAdapter = null;

		#endregion // Private Members

		#region Constructor

		internal NotesDataBinding( UltraCalendarInfo ownerCalendarInfo )
			: base( ownerCalendarInfo, Enum.GetNames( typeof( NotesDataBindingPropertyId ) ).Length )
		{
			this.notesAdapter = new NotesAdapter( this.OwnerCalendarInfo.Notes );
		}

		#endregion // Constructor

		#region DataBindingsBase overrides

		internal override DataBoundItemsBase ItemList
		{
			get { return this.notesAdapter; }
		}

		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			throw new Exception( SR.GetString( "LE_NotesDataBinding_CannotBind" ) );
		}

		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Note note = new Note( this.OwnerCalendarInfo, listIndex, listObject );
			isValidItem = ( (IDataBoundItem)note ).DirtyItem( this.OwnerCalendarInfo, true );
			return note;
		}

		protected internal override void OnDataSourceRemoved( )
		{
			UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
			if ( null != calendarInfo )
				calendarInfo.Notes.Clear( );
		}

		internal override void ClearKeys( )
		{
			for ( int i = 0; i < this.notesAdapter.Count; i++ )
			{
				Note note = this.notesAdapter[i] as Note;
				if ( note != null )
					note.DataKey = null;
			}
		}

		#endregion // DataBindingsBase overrides

		#region Property Mapping

		private string GetPropertyName( NotesDataBindingPropertyId propId )
		{
			return this.PropertyNames[ (int)propId ];
		}

		private void SetPropertyName( string name, NotesDataBindingPropertyId propId )
		{
			string newName = DataBindingUtils.StripMember( name );

			if ( ! String.Equals( newName, this.PropertyNames[ (int)propId ], StringComparison.InvariantCultureIgnoreCase ) )
			{
				bool hadOldName = ! string.IsNullOrEmpty( this.PropertyNames[ (int)propId ] );

				this.PropertyNames[ (int)propId ] = newName;
				this.InitializePropertyDescriptors( );

				// the notes read their values again from the newly mapped fields
				if ( hadOldName )
					this.notesAdapter.DirtyList( true );

				this.NotifyPropChange( PropertyIds.AllPropertiesMember );
			}
		}

		/// <summary>
		/// The field that holds the date of a note.
		/// </summary>
		[LocalizedDescription( "LD_NotesDataBinding_P_DateMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string DateMember
		{
			get { return this.GetPropertyName( NotesDataBindingPropertyId.DateMember ); }
			set { this.SetPropertyName( value, NotesDataBindingPropertyId.DateMember ); }
		}

		/// <summary>
		/// The field that holds the text of a note.
		/// </summary>
		[LocalizedDescription( "LD_NotesDataBinding_P_DescriptionMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string DescriptionMember
		{
			get { return this.GetPropertyName( NotesDataBindingPropertyId.DescriptionMember ); }
			set { this.SetPropertyName( value, NotesDataBindingPropertyId.DescriptionMember ); }
		}

		/// <summary>
		/// The field that holds the key of a note's owner.
		/// </summary>
		[LocalizedDescription( "LD_NotesDataBinding_P_OwnerKeyMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string OwnerKeyMember
		{
			get { return this.GetPropertyName( NotesDataBindingPropertyId.OwnerKeyMember ); }
			set { this.SetPropertyName( value, NotesDataBindingPropertyId.OwnerKeyMember ); }
		}

		/// <summary>
		/// The field that holds the key of a note's record.
		/// </summary>
		[LocalizedDescription( "LD_NotesDataBinding_P_DataKeyMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string DataKeyMember
		{
			get { return this.GetPropertyName( NotesDataBindingPropertyId.DataKeyMember ); }
			set { this.SetPropertyName( value, NotesDataBindingPropertyId.DataKeyMember ); }
		}

		/// <summary>
		/// The field that holds the whole note, as bytes.
		/// </summary>
		[LocalizedDescription( "LD_NotesDataBinding_P_AllPropertiesMember" )]
		[LocalizedCategory( "LC_Data" )]
		[DefaultValue( (string)null )]
		public string AllPropertiesMember
		{
			get { return this.GetPropertyName( NotesDataBindingPropertyId.AllPropertiesMember ); }
			set { this.SetPropertyName( value, NotesDataBindingPropertyId.AllPropertiesMember ); }
		}

		#endregion // Property Mapping

		#region Serialization Related

		/// <summary>
		/// Returns whether any member is mapped or a setting differs from its default.
		/// </summary>
		public override bool ShouldSerialize( )
		{
			return base.ShouldSerialize( );
		}

		/// <summary>
		/// Clears every member mapping and resets the settings.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public override void Reset( )
		{
			foreach ( NotesDataBindingPropertyId propId in Enum.GetValues( typeof( NotesDataBindingPropertyId ) ) )
				this.SetPropertyName( null, propId );

			base.Reset( );
		}

		#endregion // Serialization Related

		#region NotesAdapter

		private class NotesAdapter : DataBoundItemsBase
		{
			private NotesCollection notes;

			public NotesAdapter( NotesCollection notes )
			{
				this.notes = notes;
			}

			public override void DirtyList( bool dirtyEveryItem )
			{
				for ( int i = 0; i < this.notes.Count; i++ )
					( (IDataBoundItem)this.notes[i] ).DirtyPropertyCache( );

				this.notes.NotifyPropChange( PropertyIds.Note );
			}

			public override void Clear( )
			{
				this.notes.Clear( );
			}

			public override int Add( object value )
			{
				Note note = value as Note;
				return note == null ? -1 : this.notes.AddNoteHelper( note );
			}

			public override int Count
			{
				get { return this.notes.Count; }
			}

			public override void RemoveAt( int index )
			{
				this.notes.Remove( this.notes[ index ] );
			}

			public override object this[ int index ]
			{
				get { return this.notes[ index ]; }
			}

			public override IEnumerator GetEnumerator( )
			{
				return this.notes.GetEnumerator( );
			}
		}

		#endregion // NotesAdapter
	}

	#endregion // NotesDataBinding
}
