using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;


namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The base class use to bind <see cref="UltraCalendarInfo"/>'s <see cref="Activity"/> and <see cref="Task"/> data bound	properties.
	/// </summary>
	/// <seealso cref="ActivitiesDataBinding"/>
	/// <seealso cref="ResourcesDataBinding"/>
	public abstract class ActivitiesDataBindingBase : DataBindingsBase
	{
		#region Private Members

		/// <summary>
		/// This default differs from DateSerializationMode.Default, which
		/// ShouldSerializeDateMembersSerializationMode compares against instead.
		/// </summary>
		private const DateSerializationMode defaultDateMembersSerializationMode = DateSerializationMode.SerializeDatesAsLocalTime;
		private const DateSerializationMode defaultAllPropertiesMemberSerializationMode = DateSerializationMode.SerializeDatesAsUniversalTime;

		private string dateTimeFormatString = null;
        private IFormatProvider dateTimeFormatInfo = null;
		private DateSerializationMode allPropertiesMemberSerializationMode = 
			DateSerializationMode.SerializeDatesAsUniversalTime;
		private DateSerializationMode dateMembersSerializationMode = 
			DateSerializationMode.SerializeDatesAsLocalTime;
		private DateDeserializationMode dateMembersDeserializationMode = DateDeserializationMode.Default;

		#endregion // Private Members

		#region Constructor

		internal ActivitiesDataBindingBase( UltraCalendarInfo ownerCalendarInfo, int size ) : base(ownerCalendarInfo, size)
		{
			
		}
		
		#endregion //Constructor

		#region Methods

				#region ConvertDateTimeHelper
		internal object ConvertDateTimeHelper( object source, DateSerializationMode serializationMode, 
			DateDeserializationMode deserializationMode )
		{
			return DataBindingsBase.ConvertDateTimeHelper( source, serializationMode, deserializationMode, this.DateTimeFormatString, this.DateTimeFormatInfo );
		}
		#endregion // ConvertDateTimeHelper

		#region ShouldSerialize
		/// <summary>
		/// Used internally by the data binding infrastructure to determine if the property should be serialized.
		/// </summary>
		/// <returns>Returns true if the item should be serialized</returns>
		public override bool ShouldSerialize( )
		{
			// Any non-empty bound member name or non-default date setting forces serialization
			// before the base checks run.
			if ( this.IsMemberPropertySet
				|| this.ShouldSerializeAllPropertiesMemberSerializationMode( )
				|| this.ShouldSerializeDateMembersSerializationMode( )
				|| this.ShouldSerializeDateMembersDeserializationMode( )
				|| this.ShouldSerializeDateTimeFormatInfo()
				|| this.ShouldSerializeDateTimeFormatString() )
				return true;

			return base.ShouldSerialize( );
		}
		#endregion // ShouldSerialize

		#region Reset
		/// <summary>
		/// Use this method to reset the date serialization and formatting properties to their default values. The base class's Reset is invoked as well.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public override void Reset( )
		{
			this.ResetAllPropertiesMemberSerializationMode( );

			this.ResetDateMembersSerializationMode( );
			this.ResetDateMembersDeserializationMode( );
			this.ResetDateTimeFormatString( );
			this.ResetDateTimeFormatInfo( );

			base.Reset( );
		}
		#endregion // Reset

		#region ShouldSerialize methods

		// Returns true if any of the member property names is set.
		// 
		private bool IsMemberPropertySet
		{
			get
			{
				string[] props = this.PropertyNames;
				int len = null == props ? 0 : props.Length;
				bool set = false;
				for ( int i = 0; i < len; i++ )
				{
					// A null or empty slot means that calendar property is not bound.
					if ( ! string.IsNullOrEmpty( props[i] ) )
					{
						set = true;
						break;
					}
				}

				return set;
			}
		}
		#endregion // ShouldSerialize methods

		#endregion // Methods

		#region Properties

			#region Public Properties

				#region DateMembersSerializationMode
		/// <summary>
		/// Gets or sets the serialization mode to use for serializing DateTime types used 
		/// for the bound members of the UltraCalendar. This applies the following properties on 
		/// UltraCalendarInfo: StartDate, EndDate, EffectiveDate, ExpirationDate, and
		/// various other date time values on objects of type Activity, Task, Resource, DayOfWeek and
		/// HourForDayOfWeek based on their data bindings. This also applies at design-time since
		/// at design-time data bound values are serialized as well. Default is
		/// <see cref="DateSerializationMode.SerializeDatesAsLocalTime"/>.
		/// </summary>
		/// <seealso cref="AllPropertiesMemberSerializationMode"/>
		/// <seealso cref="DateMembersDeserializationMode"/>
		public virtual DateSerializationMode DateMembersSerializationMode
		{
			get
			{
				return this.dateMembersSerializationMode;
			}
			set
			{
				if ( ! (value == this.dateMembersSerializationMode ) )
				{
					this.dateMembersSerializationMode = value;
					this.NotifyPropChange( PropertyIds.DateMembersSerializationMode );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns>True if its not equal to the default value</returns>
		protected bool ShouldSerializeDateMembersSerializationMode( )
		{
			// Compared with DateSerializationMode.Default, not with the default used by
			// ResetDateMembersSerializationMode, so after a reset the value may still be reported
			// as needing serialization.
			return DateSerializationMode.Default != this.DateMembersSerializationMode;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateMembersSerializationMode( )
		{
			this.DateMembersSerializationMode = defaultDateMembersSerializationMode;
		}

				#endregion // DateMembersSerializationMode

				#region DateMembersDeserializationMode

		/// <summary>
		/// Gets or sets the deserialization mode to use for deserializing DateTime values used 
		/// for the bound members of the UltraCalendar. This applies the following properties on 
		/// UltraCalendarInfo: StartDate, EndDate, EffectiveDate, ExpirationDate, and
		/// various other date time values on objects of type Activity, Task, Resource, DayOfWeek and
		/// HourForDayOfWeek based on their data bindings. This also applies at design-time since
		/// at design-time data bound values are serialized as well.
		/// </summary>
		/// <seealso cref="AllPropertiesMemberSerializationMode"/>
		/// <seealso cref="DateMembersSerializationMode"/>
		[ LocalizedDescription("ActivitiesDataBindingBase_P_DateMembersDeserializationMode") ] 
		[ LocalizedCategory("LC_Behavior") ]
		public DateDeserializationMode DateMembersDeserializationMode
		{
			get
			{
				return this.dateMembersDeserializationMode;
			}

			set
			{
				if ( value != this.dateMembersDeserializationMode )
				{
					this.dateMembersDeserializationMode = value;
					this.NotifyPropChange( PropertyIds.DateMembersDeserializationMode );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns>True if its not equal to the default value</returns>
		protected bool ShouldSerializeDateMembersDeserializationMode( )
		{
			return DateDeserializationMode.Default != this.DateMembersDeserializationMode;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDateMembersDeserializationMode( )
		{
			this.DateMembersDeserializationMode = DateDeserializationMode.Default;
		}
				#endregion // DateMembersDeserializationMode

				#region AllPropertiesMemberSerializationMode
		/// <summary>
		/// Gets or sets the serialization mode to use for serializing day time types used for the bound members
		/// of the UltraCalendar that aren't specified by properties in UltraCalendarInfo. For example, properties 
		/// on Activity, Task, Resource, DayOfWeek and other bound objects usually have an option to specify the 
		/// serialization mode as well, but when members of those objects are not applicable to a specific UltraCalendar 
		/// object, they default to this value. Default is 
		/// <see cref="DateSerializationMode.SerializeDatesAsUniversalTime"/>.
		/// </summary>
		/// <seealso cref="DateMembersSerializationMode"/>
		public virtual DateSerializationMode AllPropertiesMemberSerializationMode
		{
			get
			{
				return this.allPropertiesMemberSerializationMode;
			}
			set
			{
				if ( ! (value == this.allPropertiesMemberSerializationMode ) )
				{
					this.allPropertiesMemberSerializationMode = value;
					this.NotifyPropChange( PropertyIds.AllPropertiesMemberSerializationMode );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns>True if its not equal to the default value</returns>
		protected bool ShouldSerializeAllPropertiesMemberSerializationMode( )
		{
			return defaultAllPropertiesMemberSerializationMode != this.AllPropertiesMemberSerializationMode;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAllPropertiesMemberSerializationMode( )
		{
			this.AllPropertiesMemberSerializationMode = defaultAllPropertiesMemberSerializationMode;
		}
				#endregion // AllPropertiesMemberSerializationMode

				#region DateTimeFormatString

		/// <summary>
		/// Gets or sets the formatting of the DateTime values. The default value is null.
		/// </summary>
		public virtual string DateTimeFormatString
		{
			get
			{
				return this.dateTimeFormatString;
			}

			set
			{
				// Compared with the string inequality operator, so an equal string with a
				// different reference raises no notification.
				if (value != this.dateTimeFormatString)
				{
					this.dateTimeFormatString = value;
					this.NotifyPropChange( PropertyIds.DateTimeFormatString );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns>True if its not equal to the default value</returns>
		protected bool ShouldSerializeDateTimeFormatString()
		{
			return null != this.DateTimeFormatString;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDateTimeFormatString()
		{
			this.DateTimeFormatString = null;
		}
				#endregion // DateTimeFormatString

				#region DateTimeFormatInfo

		/// <summary>
		/// Gets or sets the format provider used for the DateTime values.
		/// </summary>
		public virtual IFormatProvider DateTimeFormatInfo
		{
			get
			{
				return this.dateTimeFormatInfo;
			}

			set
			{

				// IFormatProvider is compared by reference, so an equivalent but distinct provider
				// still raises a change notification.
				if (value != this.dateTimeFormatInfo)
				{
					this.dateTimeFormatInfo = value;
					this.NotifyPropChange( PropertyIds.DateTimeFormatInfo );
				}
			}
		}

		/// <summary>
		/// Returns true if the property should be serialized
		/// </summary>
		/// <returns>True if its not equal to the default value</returns>
		protected bool ShouldSerializeDateTimeFormatInfo()
		{
			return null != this.DateTimeFormatInfo;
		}

		/// <summary>
		/// Resets the property to its default value
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDateTimeFormatInfo()
		{
			this.DateTimeFormatInfo = null;
		}
				#endregion // DateTimeFormatInfo
			#endregion // Public Properties
		#endregion // Properties
	}
}
