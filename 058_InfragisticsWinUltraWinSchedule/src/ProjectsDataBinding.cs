using System;
using Infragistics.Win;
using Infragistics.Shared;

using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Infragistics.Win.UltraMessageBox;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Describes the DataMember column for a project list.
	/// </summary>
    [TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ) )]
	[InfragisticsFeature(Version = "10.1", FeatureName = "UltraGanttView")]
	public class ProjectsDataBinding :
        DataBindingsBase
	{
		private ProjectsAdapter projectsAdapter = null;

        #region CTOR
        /////////////////////////////////////////////////////////////////////
		internal ProjectsDataBinding( UltraCalendarInfo calendarInfo )
            : base( calendarInfo, 5 )
		{
		}
        #endregion // CTOR

        #region Base class overrides
		/////////////////////////////////////////////////////////////////////
		internal override DataBoundItemsBase ItemList
		{
			get
			{
				if ( null == this.projectsAdapter )
					this.projectsAdapter = new ProjectsAdapter( this.OwnerCalendarInfo.Projects );
				return this.projectsAdapter;
			}
		}

		/////////////////////////////////////////////////////////////////////
		protected override PropertyDescriptor ItemPropertyDescriptorCreator( Type type, string name )
		{
			// Projects bind only through the fixed members below, so any request for an extra
			// descriptor fails.
			throw new Exception( SR.GetString( "LE_AppointmentsDataBinding_CannotBind" ) );
		}

		/////////////////////////////////////////////////////////////////////
		internal override IDataBoundItem DataBoundItemCreator( int listIndex, object listObject, out bool isValidItem )
		{
			Project Project = new Project( listIndex, listObject );
			IDataBoundItem dataBoundProject = Project as IDataBoundItem;
			// DirtyItem loads the values from listObject and returns false when that load fails,
			// which keeps the invalid project out of the bindings list.
			isValidItem = dataBoundProject.DirtyItem( this.OwnerCalendarInfo, true );
			// Note that DirtyItem method may return false, indicating that the item is invalid.
			// It will do so if the initial load fails, but the item was added during the load,
			// calling this virutal method. If an item is invalid, the base implementation will
			// not add it to the Bindings list. That is why DataBoundItemCreator takes an 
			// out parameter, and we set it during the call above.
			//

			return dataBoundProject;
		}
        #endregion // Base class overrides

		#region Wire/Unwire DataSource

		/////////////////////////////////////////////////////////////////////
		internal protected override void OnDataSourceRemoved()
		{
			UltraCalendarInfo oci = this.OwnerCalendarInfo;
			if ( null != oci )
				oci.Projects.Clear( false, false, false );
		}
		#endregion // Wire/Unwire DataSource

		#region FullSynchronization
		/////////////////////////////////////////////////////////////////////
		protected override void FullSynchronization( System.Collections.IList itemList, System.Collections.IList boundList )
		{
			base.FullSynchronization( itemList, boundList );
		}
		#endregion // FullSynchronization

		#region ProjectsCollection
		/// <summary>
		/// Used internally.
		/// </summary>
		internal ProjectsCollection ProjectsCollection
		{
			get
			{
				return this.OwnerCalendarInfo.Projects;
			}
		}
		#endregion // ProjectsCollection

		#region Properties

		#region AllPropertiesMember

        // Renamed each of the members to have Member at the end because of backwards
        // compatibility without which the code serialization won't work.
        // 

		/// <summary>
		/// Gets or sets the BoundColumnName value, which containts the column name of the DataSource object which will provide binary saved projects (in a byte array).
		/// </summary>
		[DefaultValue( null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		[LocalizedCategory("LC_Data")]
		[LocalizedDescription("ProjectsDataBinding_AllPropertiesMember")]
		public string AllPropertiesMember
		{
			get
			{
				return this.GetPropertyName( ProjectsDataBindingPropertyIds.AllPropertiesMember );
			}
			set
			{
				this.SetPropertyName( value, ProjectsDataBindingPropertyIds.AllPropertiesMember );
			}
		}
		#endregion // AllPropertiesMember

		#region StartDateMember

        // Renamed each of the members to have Member at the end because of backwards
        // compatibility without which the code serialization won't work.
        // 

		/// <summary>
		/// Gets or sets the BoundColumnName value, which containts the column name of the DataSource object which will provide start date of the project.
		/// </summary>
		[DefaultValue( null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("ProjectsDataBinding_StartDateMember")]
		public string StartDateMember
		{
			get
			{
				return this.GetPropertyName( ProjectsDataBindingPropertyIds.StartDateMember );
			}
			set
			{
				this.SetPropertyName( value, ProjectsDataBindingPropertyIds.StartDateMember );
			}
		}
		#endregion // StartDateMember

		#region NameMember

        // Renamed each of the members to have Member at the end because of backwards
        // compatibility without which the code serialization won't work.
        // 

		/// <summary>
		/// Gets or sets the BoundColumnName value, which containts the column name of the DataSource object which will provide name of the project.
		/// </summary>
		[DefaultValue( null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("ProjectsDataBinding_NameMember")]
		public string NameMember
		{
			get
			{
				return this.GetPropertyName( ProjectsDataBindingPropertyIds.NameMember );
			}
			set
			{
				this.SetPropertyName( value, ProjectsDataBindingPropertyIds.NameMember );
			}
		}
		#endregion // NameMember

		#region IdMember

        // Renamed each of the members to have Member at the end because of backwards
        // compatibility without which the code serialization won't work.
        // 

		/// <summary>
		/// Gets or sets the BoundColumnName value, which containts the column name of the DataSource object which will provide Id of the project.
		/// </summary>
		[DefaultValue( null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		[LocalizedCategory("LC_Data")]
	    [LocalizedDescription("ProjectsDataBinding_IdMember")]
		public string IdMember
		{
			get
			{
				return this.GetPropertyName( ProjectsDataBindingPropertyIds.IdMember );
			}
			set
			{
				this.SetPropertyName( value, ProjectsDataBindingPropertyIds.IdMember );
			}
		}
		#endregion // IdMember

		#region KeyMember

        // Renamed each of the members to have Member at the end because of backwards
        // compatibility without which the code serialization won't work.
        // 

		/// <summary>
		/// Gets or sets the BoundColumnName value, which containts the column name of the DataSource object which will provide Key of the project.
		/// </summary>
		[DefaultValue( null )]
		[Editor( "System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing" )]
		[LocalizedCategory("LC_Data")]
        [LocalizedDescription("ProjectsDataBinding_KeyMember")]
		public string KeyMember
		{
			get
			{
				return this.GetPropertyName( ProjectsDataBindingPropertyIds.KeyMember );
			}
			set
			{
				this.SetPropertyName( value, ProjectsDataBindingPropertyIds.KeyMember );
			}
		}
		#endregion // KeyMember

		#region IsMemberPropertySet
		/////////////////////////////////////////////////////////////////////
		private bool IsMemberPropertySet
		{
			get
			{
				string[] propertyNames = this.PropertyNames;
				// The loop bound i is the array length, or 0 when PropertyNames is null. Any one
				// non-empty member name is enough to make the settings worth serializing.
				for ( int i = null == propertyNames ? 0 : propertyNames.Length, j = 0; j < i; j++ )
				{
					if ( ! string.IsNullOrEmpty( propertyNames[j] ) )
						return true;
				}

				return false;
			}
		}
		#endregion // IsMemberPropertySet

		#endregion // Properties

		#region Acess to internal data
		#region IsRequired
		/////////////////////////////////////////////////////////////////////
		internal bool IsRequired( ProjectsDataBindingPropertyIds propId )
		{
			switch ( propId )
			{
				case ProjectsDataBindingPropertyIds.NameMember:
				case ProjectsDataBindingPropertyIds.StartDateMember:
					return true;
			}

			return false;
		}
		#endregion // IsRequired

		#region GetPropertyName
		/////////////////////////////////////////////////////////////////////
		private string GetPropertyName( ProjectsDataBindingPropertyIds propId )
		{
			return this.PropertyNames[ (int)propId ];
		}
		#endregion // GetPropertyName

		#region SetPropertyName
		/////////////////////////////////////////////////////////////////////
		private void SetPropertyName( string name, ProjectsDataBindingPropertyIds propId )
		{
            string strippedName = DataBindingUtils.StripMember( name );

            string oldPropertyName = this.PropertyNames[ (int)propId ];

            // Names compare case-insensitively after stripping, so changing only the case of a
            // member is treated as no change.
            if ( ! String.Equals( strippedName, oldPropertyName, StringComparison.InvariantCultureIgnoreCase ) )
            {
				bool hadOldPropertyName = ! string.IsNullOrEmpty( oldPropertyName );
                this.PropertyNames[ (int)propId ] = strippedName;
				this.InitializePropertyDescriptors( );

				// When one of the member properties is set for the first time, it doesn't
				// necessarily mean that something has been bonud. So in that case, don't
				// do the dirtying.
				// 
				if ( hadOldPropertyName && null != OwnerCalendarInfo )
				{
					ProjectsCollection projects = this.OwnerCalendarInfo.Projects;
					for ( int i = 0; i < projects.Count; i++ )
					{
						// Index 0 here is the unassigned project, since the collection adds it
						// first.
						if ( i == 0 ) // RootCollection
						{
							Debug.Fail( "This only hits the root projects, we need to iterate a flattened out list here." );
						}
						Project project = projects[i];
						project.DirtyBoundPropertyValue( propId );
					}
				}

                this.NotifyPropChange( propId );
            }
		}
		#endregion // SetPropertyName

		#region FromBoundPropId
		/////////////////////////////////////////////////////////////////////
		internal static ProjectBoundPropertyIds FromBoundPropId( ProjectsDataBindingPropertyIds propId )
		{
			switch ( propId )
			{
				case ProjectsDataBindingPropertyIds.AllPropertiesMember:
					return ProjectBoundPropertyIds.All;
				case ProjectsDataBindingPropertyIds.IdMember:
					return ProjectBoundPropertyIds.Id;
				case ProjectsDataBindingPropertyIds.KeyMember:
					return ProjectBoundPropertyIds.Key;
				case ProjectsDataBindingPropertyIds.NameMember:
					return ProjectBoundPropertyIds.Name;
				case ProjectsDataBindingPropertyIds.StartDateMember:
					return ProjectBoundPropertyIds.StartDate;
			}

            Debug.Fail( "Unrecognized constant in FromBoundPropId" );
            return ProjectBoundPropertyIds.None;
		}
		#endregion // FromBoundPropId

		#region BoundPropertyGet
		/////////////////////////////////////////////////////////////////////
		internal bool BoundPropertyGet( Project project, ProjectsDataBindingPropertyIds propId, out object value )
		{
			value = DBNull.Value;
			// Out-of-range or unbound cases return false with value set to DBNull.
			if ( null == this.BindingList )
				return false;

            IDataBoundItem dataBoundProject = project as IDataBoundItem;
            object listObj = dataBoundProject != null ? dataBoundProject.ListObject : null;

            UltraCalendarInfo calendarInfo = this.OwnerCalendarInfo;
            
            // This code always gets a PropertyDescriptor and calls GetValue. This allows us to get
            // the value if user binds to a dataset or a custom object.
            PropertyDescriptor propertyDescriptor = this.PropertyDescriptors[ (int)propId ];
            if ( null == propertyDescriptor )
                return false;

			object rawValue = null;
			try
			{
				// A descriptor that throws, for example on a detached row, is treated as an
				// unreadable value rather than crashing the caller.
				rawValue = propertyDescriptor.GetValue( listObj );
			}
			catch
			{ 
				return false;
			}

			if ( null == rawValue || DBNull.Value == rawValue )
			{
				// Only show the error for those members that are required.
				// 
				if ( ! project.usedAllProperties && this.IsRequired( propId ) )
				{
					string message = SR.GetString( "ProjectsDataBinding_ProjectDataError_DialogMessage" );
					
					ProjectDataErrorEventArgs errArgs = new ProjectDataErrorEventArgs( project, propId, this.ShowErrorMessageBox, this.PropertyNames[ (int)propId ], rawValue, message );

					this.OwnerCalendarInfo.OnProjectDataError( errArgs );

					if ( errArgs.ShowMessageBox )
					{
						// The message box is shown at most once per binding. After the first time
						// it is turned off, although the error event keeps being raised.
						this.ShowErrorMessageBox = false;

						UltraMessageBoxManager.Show( message, SR.GetString( "ProjectsDataBinding_ProjectDataError_DialogTitle" ) );
					}
				}
			}

			// See if we can convert the value to something that's acceptable for this property.
			//
			return this.Convert( rawValue, propId, out value );
		}
		#endregion // BoundPropertyGet

		#region Convert
		/// <summary>
		/// Helper function for "converting" the raw value found on the column that is
		/// data bound to the given Project property.
		/// </summary>
		/// <param name="rawValue">The raw value from the data source column</param>
		/// <param name="propId">The Project property that this is for</param>
		/// <param name="value">The value that was converted, or DBNull if conversion was not successful</param>
		/// <returns>Whether or not the conversion was successful</returns>
		internal bool Convert( object rawValue, ProjectsDataBindingPropertyIds propId, out object value )
		{
			value = DBNull.Value;
			bool result = false;

			CultureInfo culture = null;
			String format = null;
			IFormatProvider formatProvider = null;

            // Null and DBNull return false with value left as DBNull, so empty cells never
            // convert.
            if ( rawValue != DBNull.Value && rawValue != null )
			{
				switch ( propId )
				{
						case ProjectsDataBindingPropertyIds.StartDateMember:
						// Dates are read as local time; success requires an actual DateTime
						// result.
						value = DataBindingsBase.ConvertDateTimeHelper( rawValue, DateSerializationMode.SerializeDatesAsLocalTime, DateDeserializationMode.Default, format, formatProvider );
						result = value is DateTime;
						break;
					case ProjectsDataBindingPropertyIds.IdMember:
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( Guid ), culture, format, formatProvider, out result );
						break;
					case ProjectsDataBindingPropertyIds.NameMember:
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( String ), culture, format, formatProvider, out result );
						break;
					case ProjectsDataBindingPropertyIds.KeyMember:
						value = DataBindingUtils.DataBindConvert( rawValue, typeof( String ), culture, format, formatProvider, out result );
						break;
					case ProjectsDataBindingPropertyIds.AllPropertiesMember:
						byte[] data = rawValue as byte[];
						// Bytes that fail to deserialize produce a non-Project result, so the call
						// returns false.
						value = data != null ? Project.FromBytes( data ) : null;
						result = value is Project;
						break;
				}
			}

			return result;
		}
		#endregion // Convert
		#region BoundPropertySet
		/////////////////////////////////////////////////////////////////////
		internal bool BoundPropertySet( Project project, ProjectsDataBindingPropertyIds propId, object value )
		{
			if ( null == project || project.Disposed )
				return false;

            IDataBoundItem dataBoundProject = project as IDataBoundItem;
            object listObj = dataBoundProject.ListObject;
			if ( null == listObj )
				return false;

			// ------------------------------------------------------------------
			//
			PropertyDescriptor propertyDescriptor = this.PropertyDescriptors[ (int)propId ];
			if ( null != propertyDescriptor )
			{
				this.WireDataSource( false );

				ProjectsDataBinding.BeginEdit( listObj );
				try
				{
					// A null value is stored as DBNull, which data tables accept for an empty
					// cell.
					if ( null == value )
						value = DBNull.Value;
					
					try
					{
						propertyDescriptor.SetValue( listObj, value );
					}
					catch
					{ 
						return false;
					}
				}
				finally
				{
					ProjectsDataBinding.EndEdit( listObj );
					this.WireDataSource( true );
				}

				return true;
			}
			// ------------------------------------------------------------------

			return false;
		}
		#endregion // BoundPropertySet

		#region ShouldSerialize
		/////////////////////////////////////////////////////////////////////
		public override bool ShouldSerialize( )
		{
			return this.IsMemberPropertySet || base.ShouldSerialize( );
		}
		#endregion // ShouldSerialize

		#region Reset
		/////////////////////////////////////////////////////////////////////
		public override void Reset( )
		{
			base.Reset( );
		}
		#endregion // Reset

		#region SaveProject
		/// <summary>
		/// Provides a byte array containing all of the project information.
		/// </summary>
		/// <param name="project"></param>
		/// <returns></returns>
		internal byte[] SaveProject( Project project )
		{
			return project.Save( );
		}
		#endregion // SaveActivity
		#endregion // Acess to internal data

		#region ProjectsAdapter Class
        /////////////////////////////////////////////////////////////////////
		private class ProjectsAdapter : DataBoundItemsBase
		{
			private ProjectsCollection projects;

            #region CTOR
            /////////////////////////////////////////////////////////////////////
            public ProjectsAdapter( ProjectsCollection projects )
			{
				this.projects = projects;
			}
            #endregion // CTOR
			
			#region Base class overrides

			#region DirtyList
			/////////////////////////////////////////////////////////////////////
			public override void DirtyList( bool dirtyEveryItem )
			{
				if ( dirtyEveryItem )
					this.projects.DirtyAllProjects( false );

				// Raised even when no item was dirtied, so listeners always refresh after a list
				// reset.
				this.projects.NotifyPropChange( PropertyIds.Projects );
			}
			#endregion // DirtyList

			#region Clear
			/////////////////////////////////////////////////////////////////////
			public override void Clear()
			{
				this.projects.Clear( false, false, false );
			}
			#endregion // Clear

			#region Add
			/////////////////////////////////////////////////////////////////////
			public override int Add(object value)
			{
				// The index is read before the add. AddHelper skips duplicate keys, so the
				// returned index may not hold this project.
				int index = this.projects.Count;
				// No notification and no write-back, because this adapter path mirrors rows that
				// already exist in the data source.
				this.projects.AddHelper( value as Project, false, false, false );

				return index;
			}
			#endregion // Add

			#region Count
			/////////////////////////////////////////////////////////////////////
			public override int Count
			{
				get 
				{
					return this.projects.Count;
				}
			}
			#endregion // Count

			#region RemoveAt
			/////////////////////////////////////////////////////////////////////
			public override void RemoveAt(int index)
			{
				// Never writes back to the source, since the source drives this removal. Index 0
				// is the unassigned project and RemoveHelper ignores it.
				this.projects.RemoveHelper( this.projects[index], false, false, false );
			}
			#endregion // RemoveAt

			#region this[int index]
			/////////////////////////////////////////////////////////////////////
			public override object this[int index]
			{
				get 
				{
					return this.projects[index];
				}
			}
			#endregion // this[int index]

			#region GetEnumerator
			/////////////////////////////////////////////////////////////////////
			public override System.Collections.IEnumerator GetEnumerator()
			{
				System.Collections.IEnumerable enumerable = this.projects;
				return enumerable.GetEnumerator();
			}
			#endregion // GetEnumerator

			#endregion // Base class overrides
		}
		#endregion // ProjectsAdapter Class
	}

	#region ProjectDataInitializedEventArgs Class

	/// <summary>
	/// Provides data for the ProjectDataInitialized event.
	/// </summary>
	public class ProjectDataInitializedEventArgs : EventArgs
	{
		private Project project;

        #region CTOR
        /////////////////////////////////////////////////////////////////////
        internal ProjectDataInitializedEventArgs( Project project )
			: base()
		{
			this.project = project;
		}
        #endregion // CTOR

        #region Properties

        #region Project
        /////////////////////////////////////////////////////////////////////
        /// <summary>
		/// Gets the project that was ProjectDataInitialized.
		/// </summary>
		public Project Project
		{
			get
			{
				return this.project;
			}
		}
        #endregion // Project

        #endregion // Properties
    }
	#endregion // ProjectDataInitializedEventArgs Class

	#region ProjectDataErrorEventArgs Class

	/// <summary>
	/// Provides data for the ProjectDataError event.
	/// </summary>
	public class ProjectDataErrorEventArgs : DataErrorEventArgsBase
	{
		private Project project = null;
		private ProjectsDataBindingPropertyIds propertyId = ProjectsDataBindingPropertyIds.None;

		internal ProjectDataErrorEventArgs( Project project, ProjectsDataBindingPropertyIds propertyId, bool showMessageBox, string memberName, object boundValue, string message )
			: base( showMessageBox, memberName, boundValue, message )
		{
			this.project = project;
			this.propertyId = propertyId;
		}

		/// <summary>
		/// Gets the project that caused the date error.
		/// </summary>
		public Project Project
		{
			get
			{
				return this.project;
			}
		}

		/// <summary>
		/// Gets the ProjectsDataBindingPropertyIds id of the property that caused the date error.
		/// </summary>
		public ProjectsDataBindingPropertyIds PropertyId
		{
			get
			{
				return this.propertyId;
			}
		}
	}
	#endregion // ProjectDataErrorEventArgs Class

}
