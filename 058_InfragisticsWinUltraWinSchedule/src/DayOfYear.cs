using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Reflection;
using System.Globalization;


namespace Infragistics.Win.UltraWinSchedule
{

	#region CLASS: DayOfYear

    /// <summary>
    /// Stores scheduling information for a specified day of year.
    /// </summary>
	[Serializable]
	[TypeConverter(typeof(DayOfYearTypeConverter))]
	public class DayOfYear : SubObjectBase, ISerializable
	{
		/// <summary>
		/// Day numbers run 1 to 366 so a leap year's last day fits.
		/// </summary>
		private const int minDayNumber = 1;
		private const int maxDayNumber = 366;
		private const bool enabledDefault = true;

		#region Sub-Class

		/// <summary>
		/// Type converter for DayOfYear objects that supports conversion to an InstanceDescriptor.
		/// </summary>
		public sealed class DayOfYearTypeConverter : ExpandableObjectConverter
		{
			#region CanConvertTo

			/// <summary>
			/// Determines whether the converter can convert to the specified type
			/// </summary>
			/// <param name="context">Provides a format context.</param>
			/// <param name="destinationType">A Type that represents the type you want to convert to.</param>
			/// <returns>True if the specified type can be converted. False otherwise.</returns>
			public override bool CanConvertTo(ITypeDescriptorContext context, System.Type destinationType)
			{
                if (destinationType == typeof(InstanceDescriptor)) 
                {
                    return true;
                }
                return base.CanConvertTo(context, destinationType);
			} 

			#endregion CanConvertTo
                            
			#region ConvertTo

			/// <summary>
			/// Converts to the specified type
			/// </summary>
			/// <param name="context">Provides a format context.</param>
			/// <param name="culture">A CultureInfo object. If null is passed, the current culture is assumed.</param>
			/// <param name="value">The Object to convert.</param>
			/// <param name="destinationType">The Type to convert the value parameter to.</param>
			/// <returns>An Object that represents the converted value.</returns>
			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
			{
                if (destinationType == null) 
                {
                    throw new ArgumentNullException(SR.GetString("LE_ArgumentNullException_28"));
                }

                if (destinationType == typeof(InstanceDescriptor) && value is DayOfYear)
				{
					DayOfYear day = (DayOfYear)value;
					// The designer rebuilds through the day number constructor with an incomplete
					// descriptor, so properties are written out afterwards.
					ConstructorInfo ctor = typeof(DayOfYear).GetConstructor(new Type[] { typeof(int) });
					if (ctor != null)
					{
						return new InstanceDescriptor(ctor, new object[]{ day.DayNumber }, false);
					}
				}

                return base.ConvertTo(context, culture, value, destinationType);
			} 

			#endregion ConvertTo

		}

		#endregion

		#region Private Vars

		private UltraCalendarInfo	owningCalendarInfo	= null;
		
		private int					dayNumber			= minDayNumber;
		private bool				enabled				= enabledDefault;					

		#endregion // Private Vars		

		#region Constructor

		/// <summary>
		/// ctor
		/// </summary>
		/// <param name="dayNumber"></param>
		public DayOfYear( int dayNumber) : base()
		{			
			// This public constructor does not check the 1 to 366 range that the internal
			// constructor enforces.
			this.dayNumber	= dayNumber;
		}

		internal DayOfYear( UltraCalendarInfo owningCalendarInfo, int dayNumber) : base()
		{			
			// Example: 0 or 367 throws here, while 1 and 366 are accepted.
			if ( dayNumber < minDayNumber || dayNumber > maxDayNumber )
				throw new ArgumentOutOfRangeException( SR.GetString("LER_Exception_365"), dayNumber, SR.GetString("LER_Exception_364",minDayNumber,maxDayNumber) );

			this.owningCalendarInfo	= owningCalendarInfo;
			this.dayNumber			= dayNumber;
		}

		#endregion
 
		#region  Base class overrides
		/// <summary>
		/// Resets all repsective properties.
		/// </summary>
		public void Reset()
		{
			this.ResetTag();

			// ResetEnabled goes through the Enabled setter, so a property change fires only when
			// the value actually changes.
			this.ResetEnabled();
		}

        #endregion

        #region CalendarInfo

        internal void InitCalendarInfo(UltraCalendarInfo calendarInfo)
        {
            this.owningCalendarInfo = calendarInfo;
        }

        /// <summary>
        /// Gets the associated UltraCalendarInfo that this object belongs.
        /// </summary>
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        [ Browsable( false ) ]
        [ EditorBrowsable( EditorBrowsableState.Advanced ) ]
        public UltraCalendarInfo CalendarInfo
        { 
            get { return this.owningCalendarInfo; }
        }
        #endregion CalendarInfo

		#region GetHashCode

		/// <summary>
		/// Returns the day number as the hash code.
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The day number is unique within a year, so it serves directly as the hash.
			return this.dayNumber;
		}

		#endregion // GetHashCode

		#region Public Properties
		/// <summary>
		/// Gets the day number.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public	int  DayNumber 
		{ 
			get { return this.dayNumber; } 
		}		
        #endregion


        #region ShouldSerialize

        /// <summary>
        /// Returns true if any properties should be persisted.
        /// </summary>
        public bool ShouldSerialize()
        {
            return 
                this.ShouldSerializeTag() || 
                this.ShouldSerializeEnabled()
                ;
        }
    #endregion ShouldSerialize

		#region Deserialization Ctor
		
		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
        protected DayOfYear(SerializationInfo info, StreamingContext context)
        {
			// Defaults are applied first so missing entries such as Enabled, which is only written
			// when false, come back as true.
			this.Reset();

			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while ( enumerator.MoveNext() )
			{
				SerializationEntry serEntry = enumerator.Current;

				switch ( serEntry.Name )
				{
					case serializeTag:
						this.DeserializeTag( serEntry );

						break;

					case serializeEnabled:
						this.enabled = (bool)Utils.DeserializeProperty( serEntry, typeof(bool), this.enabled );

						break;

					case serializeDayNumber:
						// The deserialized day number is not range checked here.
						this.dayNumber =  (int)Utils.DeserializeProperty( serEntry, typeof(int), this.dayNumber );

						break;


					default :		
						// Unknown entries are asserted in debug builds and otherwise ignored.
						Debug.Assert( false, "Invalid entry in DayOfYear de-serialization ctor" );
						break;
				}
    		}
		}
		#endregion  // Deserialization Ctor
	
		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// Enabled is stored only when it differs from its default of true, keeping saved data
			// small.
			if ( this.ShouldSerializeEnabled() )
				Utils.SerializeProperty( info, serializeEnabled, this.enabled );

			this.SerializeTag( info );

			// The day number is always written so the entry can be placed back at its position.
			Utils.SerializeProperty( info, serializeDayNumber, this.dayNumber );

		}
		#endregion  // ISerializable

		#region Enabled

		/// <summary>
		/// Gets or sets whether this ScheduleInfo should be taking into consideration for retrieving schedule entries.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		public bool Enabled 
		{ 
			get { return this.enabled; } 
			
			set 
			{
				if ( value != this.enabled )
				{
					this.enabled = value;

					this.NotifyPropChange( PropertyIds.Enabled );		
				}
			}
		}

		/// <summary>
		/// Returns true if Enabled is not to the default value.
		/// </summary>
		protected bool ShouldSerializeEnabled() { return this.enabled != enabledDefault; }

		/// <summary>
		/// Resets Enabled to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetEnabled()	{ this.Enabled = enabledDefault; }

		#endregion Enabled

		#region ToString

		/// <summary>
		/// Returns a string representing this object.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return base.GetType().Name + "[" + this.dayNumber.ToString().PadLeft( 3 ) + "]";
		}

		#endregion // ToString			
		
        #region serializeTag

        // serialization support
        private const string serializeTag       = "Tag";
        private const string serializeEnabled   = "Enabled";
        private const string serializeDayNumber = "DayNumber";
        #endregion // serializeTag

	}
    #endregion // DayOfYear class

	#region DaysCollection

	/// <summary>
	/// Represents a strongly typed collection of Day objects.
	/// </summary>
	public class DaysCollection : SubObjectsCollectionBase
	{
		/// <summary>
		/// Only the starting size of the backing storage; the collection can grow beyond it.
		/// </summary>
		private const int initialCapacity = 50;
	
		#region Private vars

		private UltraCalendarInfo owningCalendarInfo = null; 
	

		#endregion // Private vars

		#region Constructors/Destructor
		internal DaysCollection(UltraCalendarInfo owningCalendarInfo) : base()
		{
			this.owningCalendarInfo = owningCalendarInfo;
		}
		#endregion // Constructors/Destructor

		#region Public Methods
		internal void Add( Day day )
		{
			this.InternalAdd( day );
		}
		#endregion // Public Methods		

		#region Base Class Overrides
        /// <summary>
        /// Returns the initial capacity of the collection.
        /// </summary>
        [ Browsable( false ) ]
		protected override int InitialCapacity
		{
			get { return initialCapacity; }
		}

		/// <summary>
		/// Returns true always.
		/// </summary>
		public override bool IsReadOnly
		{
			// Reported read only to callers; items are added only through the internal Add.
			get {return true;}
		}

		#endregion // Base Class Overrides		

		#region Indexer
		/// <summary>
		/// Gets the Day object at the specified index.
		/// </summary>
		public Day this[ int index ]
		{
			// An item that is not a Day comes back as null instead of throwing.
			get { return this.GetItem( index ) as Day; }
		}
		#endregion // Indexer

		/// <summary>
		/// Returns an enumerator object that can enumerate the members of this collection.
		/// </summary>
		/// <returns></returns>
		public DayEnumerator GetEnumerator()
		{
			return new DayEnumerator( this );
		}

        /// <summary>
        /// Copies the items of the collection to the specified array.
        /// </summary>
        /// <param name="array">Destination array.</param>
        /// <param name="index">Destination index.</param>
        public void CopyTo(Day[] array, int index)
        {
            base.CopyTo(array, index);
        }
	}

	#endregion // DaysCollection

	#region DayEnumerator

	/// <summary>
	/// Provides the ability to iterate over a collection of Day objects.
	/// </summary>
	/// <remarks>
	/// <p class="body">An enumerator is an object used to iterate over the members of a collection. 
	/// Enumerators only allow reading the data in the collection, they cannot be used to modify the underlying collection. 
	/// Initially, an enumerator is conceptually positioned immediately before the first item in the collection. 
	/// The MoveNext and Reset methods can be called to position the enumerator to a specific item in the collection, 
	/// and the Current property can be called to retrieve that item. Most programmers will never need to explicitly use 
	/// an enumerator, since the foreach control structure in many programming languages provides a simpler way to iterate 
	/// through the members of a collection.</p>
	/// <p class="body">The DayEnumerator type implements the IEnumerator and 
	/// IDictionaryEnumerator interface.</p>
	/// </remarks>
	public class DayEnumerator : DisposableObjectEnumeratorBase
    {
        #region Constructor

        internal DayEnumerator( DaysCollection days ) : base( days )
		{
		}

		#endregion // Constructor	
	
		#region Base class overridees

		#region Current

		/// <summary>
		/// Gets the current Day in the <see cref="DaysCollection"/>.
		/// </summary>
		public Day Current
		{
			get { return (Day)((IEnumerator)this).Current; }
		}
		#endregion // Current

		#endregion // Base class overridees	
	}

	#endregion // DayEnumerator Class
}
