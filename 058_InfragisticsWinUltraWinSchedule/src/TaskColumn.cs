using System;
using System.Globalization;

using System.Diagnostics;
using System.Text;
using System.ComponentModel;
using System.Runtime.Serialization;

using System.Resources;

using System.Reflection;
using System.Security.Permissions;

namespace Infragistics.Win.UltraWinSchedule
{
    #region TaskColumn Class
    /// <summary>
    /// Defines a custom column for tasks.
    /// </summary>
    [Serializable()]
    [Infragistics.InfragisticsFeatureAttribute(Version = "11.2", FeatureName = "GanttView Custom Columns")]
    [TypeConverter( typeof( TaskColumn.TaskColumnTypeConverter ) )]
    public class TaskColumn :
        Infragistics.Shared.KeyedSubObjectBase,
        ISerializable,
        IDeserializationCallback
    {
        /// <summary>
        /// The default DataType
        /// </summary>
        private static readonly Type DEFAULT_DataType = typeof( string );

        /// <summary>
        /// The default IsPersisted value.
        /// </summary>
        private static readonly bool DEFAULT_IsPersisted = true;

        /// <summary>
        /// The default DefaultValue.
        /// </summary>
        private static readonly object DEFAULT_DefaultValue = DBNull.Value;


        /// <summary>
        /// Provides a TypeConvert class for <c>TaskColumn</c>.
        /// </summary>
        public sealed class TaskColumnTypeConverter : ExpandableObjectConverter
        {
            #region Constructor

            /// <summary>
            /// Constructor
            /// </summary>
            public TaskColumnTypeConverter()
                : base()
            {
            }

            #endregion Constructor

            #region Base Class Overrides

            #region CanConvertTo

            /// <summary>
            /// Returns whether or not conversion to the specified <paramref name="destinationType"/> is supported.
            /// </summary>
            /// <param name="context">Context information</param>
            /// <param name="destinationType">Destination <see cref="Type"/>.</param>
            /// <returns>Boolean indicating whether or not the destination <see cref="Type"/> is supported.</returns>
            public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
            {
                // Designer code generation needs an InstanceDescriptor so a column can be emitted
                // as a constructor call.
                if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) )
                {
                    return true;
                }

                return base.CanConvertTo( context, destinationType );
            }

            #endregion CanConvertTo

            #region ConvertTo

            /// <summary>
            /// Converts <paramref name="value"/> to the specified <paramref name="destinationType"/>.
            /// </summary>
            /// <param name="context">Context information</param>
            /// <param name="culture">CultureInfo class</param>
            /// <param name="value">Value to convert.</param>
            /// <param name="destinationType">Destination <see cref="Type"/>.</param>
            public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
            {
                if ( destinationType == null )
                {
                    throw new ArgumentNullException( Infragistics.Shared.SR.GetString( "LE_ArgumentNullException_28" ) );
                }
                if ( destinationType == typeof( System.ComponentModel.Design.Serialization.InstanceDescriptor ) && value is TaskColumn )
                {
                    TaskColumn taskColumn = (TaskColumn)value;
                    // The descriptor uses the single-string constructor, so the generated code
                    // recreates the column from its key alone.
                    ConstructorInfo constructorInfo = typeof( TaskColumn ).GetConstructor( new Type[] { typeof( string ) } );
                    if ( constructorInfo != null )
                    {
                        // The false flag marks the description as incomplete, so the designer also
                        // emits the other serializable properties separately.
                        return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
                            constructorInfo, new object[] { taskColumn.Key }, false );
                    }
                }

                return base.ConvertTo( context, culture, value, destinationType );
            }

            #endregion ConvertTo

            #endregion Base Class Overrides
        }


        #region Constructor


        /// <summary>
        /// Initializes a new instance of the TaskColumn class.
        /// </summary>
        /// <param name="key">The key to be assigned to the column.</param>
        public TaskColumn( string key )
            : this( key, DEFAULT_DataType, DEFAULT_IsPersisted )
        {
        }


        /// <summary>
        /// Initializes a new instance of the TaskColumn class.
        /// </summary>
        /// <param name="key">The key to be assigned to the column.</param>
        /// <param name="dataType">Type of the column.</param>
        /// <param name="isPersisted">Indictaes whether or not this column is to be persisted.</param>
        public TaskColumn( string key, Type dataType, bool isPersisted )
            : this( key, dataType, isPersisted, DEFAULT_DefaultValue )
        {
        }


        /// <summary>
        /// Initializes a new instance of the TaskColumn class.
        /// </summary>
        /// <param name="key">The key to be assigned to the column.</param>
        /// <param name="dataType">Type of the column.</param>
        /// <param name="isPersisted">Indictaes whether or not this column is to be persisted.</param>
        /// <param name="defaultValue">Default Value</param>
        public TaskColumn( string key, Type dataType, bool isPersisted, Object defaultValue )
            : base( key )
        {
            // The name of TaskField.Custom is reserved and cannot be used as a key. The comparison
            // is case-sensitive, so only an exact match is refused.
            TaskField field = TaskField.Custom;

            if ( string.Compare( key, field.ToString() ) == 0 )
                throw new System.ArgumentException( "Parameter 'key' may not be 'Custom'. This key is reserved for internal use.", "key" );

            // Checked after the base constructor has taken the key, so a key error is raised
            // before a null type error.
            if ( dataType == null )
                throw new System.ArgumentNullException( "type" );

            // Fields are set directly, so constructing a column raises no property-change
            // notifications.
            this.dataType = dataType;
            this.isPersisted = isPersisted;
            this.defaultValue = defaultValue;
        }

        #endregion Constructor

        #region Public Methods

        #region Reset

        /// <summary>
        /// Restores the property to its default value.
        /// </summary>
        public void Reset()
        {
            // Each reset goes through its property setter, so only values that actually differ
            // raise a notification.
            this.ResetDataType();
            this.ResetDefaultValue();
            this.ResetIsPersisted();

        }

        #endregion // Reset

        #region ShouldSerialize

        /// <summary>
        /// Indicates whether the the specified properties should be persisted.
        /// </summary>
        public bool ShouldSerialize()
        {
            return true;
        }

        #endregion // ShouldSerialize

        #endregion Public Methods

        #region Properties


        /// <summary>
        ///  DataType property get/set.
        /// </summary>
        [Editor( typeof( Win.Design.DataTypeUITypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [Infragistics.Shared.LocalizedDescription( "LD_TaskColumn_P_DataType" )]
        [Infragistics.Shared.LocalizedCategory( "LC_Behavior" )]
        public Type DataType
        {
            get
            {
                return this.dataType;
            }
            set
            {
                // Equal types return early, so no notification is raised and the owning collection
                // reports no Change.
                if ( this.dataType == value )
                    return;

                this.dataType = value;

                this.NotifyPropChange( TaskColumnPropertyIds.DataType );
            }
        }

        /// <summary>
        /// Indicates whether the user has modified the DataType.
        /// </summary>		
        protected internal bool ShouldSerializeDataType()
        {
            return this.dataType != DEFAULT_DataType;
        }

        /// <summary>
        /// <see cref="TaskColumn.DataType"/>
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetDataType()
        {
            this.DataType = DEFAULT_DataType;
        }

        /// <summary>
        /// DefaultValue property.
        /// </summary>
        [Editor( typeof( Shared.PrimitiveTypeUITypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
        [TypeConverter( typeof( Infragistics.Shared.PrimitiveTypeConverter ) )]
        [Infragistics.Shared.LocalizedDescription( "LD_TaskColumn_P_DefaultValue" )]
        [Infragistics.Shared.LocalizedCategory( "LC_Behavior" )]
        public Object DefaultValue
        {
            get
            {
                return this.defaultValue;
            }
            set
            {
                // This is reference comparison on object. Two separately boxed 5s count as
                // different, so assigning one over the other still notifies.
                if ( this.defaultValue == value )
                    return;

                this.defaultValue = value;

                this.NotifyPropChange( TaskColumnPropertyIds.DefaultValue );
            }
        }

        /// <summary>
        /// Indicates whether the user has modified the DefaultValue.
        /// </summary>		
        protected internal bool ShouldSerializeDefaultValue()
        {
            // Also a reference comparison against the DBNull.Value singleton. Any other value,
            // even an equal boxed one, is serialized.
            return this.defaultValue != DEFAULT_DefaultValue;
        }

        /// <summary>
        /// <see cref="TaskColumn.DefaultValue"/>
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetDefaultValue()
        {
            this.DefaultValue = DEFAULT_DefaultValue;
        }


        /// <summary>
        /// Indicates whether or not this column is to be persisted.
        /// </summary>
        [Infragistics.Shared.LocalizedDescription( "LD_UltraDataColumn_P_IsPersisted" )]
        [Infragistics.Shared.LocalizedCategory( "LC_Behavior" )]
        public bool IsPersisted
        {
            get
            {
                return this.isPersisted;
            }
            set
            {
                if ( this.isPersisted == value )
                    return;

                this.isPersisted = value;

                this.NotifyPropChange( TaskColumnPropertyIds.IsPersisted );
            }
        }

        /// <summary>
        /// Indicates whether the user has modified the IsPersisted state.
        /// </summary>		
        protected internal bool ShouldSerializeIsPersisted()
        {
            return this.isPersisted != DEFAULT_IsPersisted;
        }

        /// <summary>
        /// <see cref="TaskColumn.IsPersisted"/>
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetIsPersisted()
        {
            this.IsPersisted = DEFAULT_IsPersisted;
        }

        /// <summary>
        /// The key property ot the item.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public override string Key		// IKeyedSubObject
        {
            set
            {
                base.Key = value;
            }
            get
            {
                return base.Key;
            }
        }

        #endregion Properties

        #region SerializeProperties

        #region ToString

        /// <summary>
        /// Shows only the key, for example Key: "Cost".
        /// </summary>
        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.AppendFormat( "Key: \"{0}\"", this.Key );
            return s.ToString();
        }

        #endregion // ToString

        #region ISerializable Implementation

        [SecurityPermission( SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter )]
        void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // Only non-default values are written. Deserialization resets to defaults first, so an
            // absent entry means the default.
            if ( this.ShouldSerializeDataType() )
            {
                Shared.Serialization.Utils.SerializeProperty( info, "DataType", this.DataType );
            }

            if ( this.ShouldSerializeDefaultValue() )
            {
                Shared.Serialization.Utils.SerializeProperty( info, "DefaultValue", this.DefaultValue );
            }

            if ( this.ShouldSerializeIsPersisted() )
            {
                Shared.Serialization.Utils.SerializeProperty( info, "IsPersisted", this.IsPersisted );
            }

            if ( this.ShouldSerializeKey() )
            {
                Shared.Serialization.Utils.SerializeProperty( info, "Key", this.Key );
            }

            if ( this.ShouldSerializeTag() )
            {
                this.SerializeTag( info, "Tag" );
            }

            // The virtual overload runs last so derived classes can add their own entries.
            this.GetObjectData( info, context );
        }


        protected TaskColumn( SerializationInfo info, StreamingContext context )
        {
            this.DeserializationConstructorHelper( info, context );
        }

        internal void DeserializationConstructorHelper( SerializationInfo info, StreamingContext context )
        {
            // Whenever a KeyedSubObject is constructed using the default constructor, 
            // the stub key is set. Since we're deserializing, we'll want to reset
            //
            this.Reset();

            SerializationInfoEnumerator infoEnum = info.GetEnumerator();

            while ( infoEnum.MoveNext() )
            {
                SerializationEntry entry = infoEnum.Current;

                switch ( entry.Name )
                {
                    case "DataType":
                        // Fields are assigned directly, so reading the stream raises no
                        // property-change notifications.
                        this.dataType = (Type)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Type ), this.dataType );
                        break;
                    case "DefaultValue":
                        this.defaultValue = Shared.Serialization.Utils.DeserializeProperty( entry, typeof( Object ), this.DefaultValue );
                        break;
                    case "IsPersisted":
                        this.isPersisted = (bool)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( bool ), this.isPersisted );
                        break;
                    case "Key":
                        // Key is set through the property, unlike the other fields, so the base
                        // key handling applies to the restored value.
                        this.Key = (string)Shared.Serialization.Utils.DeserializeProperty( entry, typeof( string ), this.Key );
                        break;
                    case "Tag":
                        this.DeserializeTag( info, "Tag" );
                        break;
                    default:
                        // Unrecognised entry names trip the assert in debug builds and are skipped
                        // otherwise.
                        Debug.Assert( false, "Invalid entry in UltraTreeColumnSet de-serialization ctor" );
                        break;
                }
            }
        }


        [System.Security.Permissions.SecurityPermission( System.Security.Permissions.SecurityAction.LinkDemand, SerializationFormatter = true )]
        protected virtual void GetObjectData( SerializationInfo info, StreamingContext context )
        {
        }

        #endregion // ISerializable Implementation

        #region IDeserializationCallback Members

        void IDeserializationCallback.OnDeserialization( object sender )
        {
            this.OnDeserialization();
        }

        protected virtual void OnDeserialization()
        {
        }

        #endregion

        #endregion // SerializeProperties

        #region Private Members

        // the data type of the column
        private Type dataType = DEFAULT_DataType;

        // the IsPersisted of the column
        private bool isPersisted = true;

        // the DefaultValue of the column
        private Object defaultValue = DEFAULT_DefaultValue;




        #endregion Private Members



    }
    #endregion // TaskColumn Class
}
