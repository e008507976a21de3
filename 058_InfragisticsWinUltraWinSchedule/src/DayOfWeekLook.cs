using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Security.Permissions;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Diagnostics;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Represents the appearance and header appearance overrides used to format day of week(s) in an UltraCalendarInfo object.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(DayOfWeekLookTypeConverter))]
	public class DayOfWeekLook : SubObjectBase, ISerializable
	{
		#region Base Class Overrides

		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when a property has changed on a sub-object attached to this
		/// </summary>
		/// <param name="propChange">Propert change notification information</param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// Only changes raised by the root appearance of a holder that actually has an
			// appearance are forwarded, tagged with the matching property id so listeners can tell
			// body and header changes apart.
			if ( this.HasAppearance && propChange.Source == this.appearance.RootAppearance )
				this.NotifyPropChange( (Enum)PropertyIds.Appearance, propChange);

			if (this.HasHeaderAppearance && propChange.Source == this.headerAppearance.RootAppearance )
				this.NotifyPropChange( (Enum)PropertyIds.HeaderAppearance, propChange);
		}

		#endregion OnSubObjectPropChanged

		#region ToString
		/// <summary>
		/// Returns a string representing the DayOfWeekLook.
		/// </summary>
		public override string ToString()
		{
			// The stored DayOfWeekEnum is cast straight to System.DayOfWeek, so both enums must
			// share numeric values, Sunday being 0; for example 1 prints "DayOfWeekLook [1] -
			// Monday" under an English culture.
			return string.Format( "DayOfWeekLook [{0}] - {1}", ((int)this.dayOfWeek).ToString("d1"), CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((System.DayOfWeek)this.dayOfWeek)  );
		}

		#endregion ToString

		#endregion Base Class Overrides

		#region IsExpandableTypeConverter

		/// <summary>
		/// Type converter for DayOfWeekLook objects that supports conversion to an InstanceDescriptor.
		/// </summary>
		public sealed class DayOfWeekLookTypeConverter : ExpandableObjectConverter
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
				// Declaring InstanceDescriptor support lets the form designer generate constructor
				// code for this object instead of only expanding its properties.
				if (destinationType == typeof(InstanceDescriptor))
				{
					return true;
				}
                return base.CanConvertTo(context, destinationType);
			} 

			#endregion CanConvertTo
                            
			#region ConvertTo

			/// <summary>
			/// Convert to the specified type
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

				// The descriptor targets the public constructor taking a System.DayOfWeek, so
				// generated code rebuilds only the day; the false flag tells the designer the
				// instance is incomplete and its remaining properties must be written separately.
				if (destinationType == typeof(InstanceDescriptor) && value is DayOfWeekLook)
				{
                    DayOfWeekLook look = (DayOfWeekLook)value;
                    ConstructorInfo ctor = typeof(DayOfWeekLook).GetConstructor(new Type[] {typeof(System.DayOfWeek)});
                    if (ctor != null)
                    {
                        return new InstanceDescriptor(ctor, new object[] { (System.DayOfWeek)look.dayOfWeek }, false);
                    }
				}

				// Any other value or target type falls through to the expandable converter's
				// default handling.
				return base.ConvertTo(context, culture, value, destinationType);
			} 

			#endregion ConvertTo

		}

		#endregion IsExpandableTypeConverter

		#region Private/Internal Members

		/// <summary>
		/// These entry names form the persisted format; renaming one means data saved earlier will
		/// no longer match its case in the deserialization constructor.
		/// </summary>
		private const string serializeTag = "Tag";
		private const string serializeAppearance = "Appearance";
		private const string serializeHeaderAppearance = "HeaderAppearance";
		private const string serializeDayOfWeek = "DayOfWeek";

	    /// <summary>
	    /// Stays null when built through the public constructor until InitCalendarLook attaches an
	    /// owner; appearances then have no shared collection.
	    /// </summary>
	    private UltraCalendarLook owningCalendarLook = null;

		private AppearanceHolder appearance = null;
		private AppearanceHolder headerAppearance = null;
		private DayOfWeekEnum dayOfWeek = DayOfWeekEnum.Sunday;

		/// <summary>
		/// The day of the week of the look; its position in the DaysOfWeekLookCollection.
		/// </summary>
		internal DayOfWeekEnum DayOfTheWeek
		{
			get { return this.dayOfWeek; }
		}

		#endregion Private/Internal Members

		#region Constructors/Destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public DayOfWeekLook( System.DayOfWeek dayOfWeek ) : base()
		{
			// The cast keeps the numeric value, so System.DayOfWeek and DayOfWeekEnum must stay
			// aligned.
			this.dayOfWeek = (DayOfWeekEnum)dayOfWeek;
		}

		internal DayOfWeekLook( UltraCalendarLook owningCalendarLook, DayOfWeekEnum dayOfWeek ) : base()
		{
			this.dayOfWeek = dayOfWeek;
			this.owningCalendarLook = owningCalendarLook;
		}

        #region Serialization Ctor

        /// <summary>
		/// Deserialization constructor.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		protected DayOfWeekLook( SerializationInfo info, StreamingContext context )
		{
			// Reset runs first so entries absent from the stream keep their default values.
			this.Reset();

			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while ( enumerator.MoveNext() )
			{
				SerializationEntry serEntry = enumerator.Current;

				switch ( serEntry.Name )
				{
					
					case DayOfWeekLook.serializeDayOfWeek:
						// The stored value is passed as the fallback, so an unreadable entry
						// leaves the day unchanged.
						this.dayOfWeek = (DayOfWeekEnum)Utils.DeserializeProperty( serEntry, typeof(DayOfWeekEnum), this.dayOfWeek );
						break;
					case DayOfWeekLook.serializeAppearance:
						this.appearance = (AppearanceHolder)Utils.DeserializeProperty( serEntry, typeof(AppearanceHolder), this.appearance );
						break;
					case DayOfWeekLook.serializeHeaderAppearance:
						this.headerAppearance = (AppearanceHolder)Utils.DeserializeProperty( serEntry, typeof(AppearanceHolder), this.headerAppearance );
						break;
					case DayOfWeekLook.serializeTag:
						this.DeserializeTag( serEntry );
						break;
					// Unknown entries only raise a debug failure and are skipped, so release
					// builds load data that has extra entries.
					default :		
						StringBuilder message = new StringBuilder();
						message.Append( "Invalid entry in de-serialization constructor.\n\r" );
						message.Append( "Object being de-serialized:" + this.GetType().Name + "\n\r" );
						message.Append( "Invalid Entry:" + serEntry.ObjectType.Name + "\n\r" );
						Debug.Fail( message.ToString() );
						break;
				}
			}
		}

		#endregion Serialization Ctor

		#endregion Constructors/Destructor

		#region ISerializable

		#region GetObjectData

		/// <summary>
		/// Implements ISerializable
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The day is always written, even when nothing else is, so a restored object knows
			// which weekday it formats.
			Utils.SerializeProperty( info, serializeDayOfWeek, (int)this.dayOfWeek );
			this.SerializeTag( info );

			if ( this.ShouldSerializeAppearance() )
				Utils.SerializeProperty( info, serializeAppearance, appearance );

			if (this.ShouldSerializeHeaderAppearance() )
				Utils.SerializeProperty( info, serializeHeaderAppearance, headerAppearance );

		}

		#endregion GetObjectData

		#endregion ISerializable

		#region CalendarLook

		/// <summary>
		/// Call after the look is attached or deserialized so existing appearance holders resolve
		/// against the owner's shared Appearances collection; passing null only clears the owner.
		/// </summary>
		internal void InitCalendarLook( UltraCalendarLook owningCalendarLook )
		{
			this.owningCalendarLook = owningCalendarLook;

			if ( (object)this.owningCalendarLook != null )
			{
				if (appearance != null)
				{
					appearance.Collection = this.CalendarLook.Appearances;
				}
				if (headerAppearance != null)
				{
					headerAppearance.Collection = this.CalendarLook.Appearances;
				}
			}
		}

		#region CalendarLook

		/// <summary>
		/// Gets the associated UltraCalendarLook this object is associated with.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ Browsable( false )]
		public UltraCalendarLook CalendarLook
		{ 
			get { return this.owningCalendarLook; }
		}

		#endregion CalendarLook

		#endregion CalendarLook

		#region Public Properties

		#region Appearance

		/// <summary>
		/// Returns or sets a structure containing attributes defining the default appearance.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[ LocalizedDescription("LD_DayOfWeekLook_P_Appearance") ]
		public AppearanceBase Appearance 
		{ 
			get
			{
				// The holder is created lazily on first read and subscribed so later changes
				// inside it bubble up through OnSubObjectPropChanged.
				if ( null == this.appearance )
				{
					this.appearance = new AppearanceHolder();
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The collection is set again on every read so a holder made before an owner was
				// attached still resolves to the owner's appearances.
				if (this.CalendarLook != null)
					this.appearance.Collection = this.CalendarLook.Appearances;

				return this.appearance.Appearance;
			}

			set
			{
				// Assignment is skipped and no notification raised only when a holder exists,
				// already has an appearance, and the value is the same one.
				if ( this.appearance == null || !this.appearance.HasAppearance || value != this.appearance.Appearance )	
				{
					if (this.appearance == null)
					{
						this.appearance = new AppearanceHolder();
						this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.CalendarLook != null)
						this.appearance.Collection = this.CalendarLook.Appearances;

					this.appearance.Appearance = value;

					NotifyPropChange( PropertyIds.Appearance );		
				}
			}
		}

		/// <summary>
		/// Returns true if Appearance is not to the default value.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ Browsable( false ) ]
		public bool HasAppearance 
		{ 
			get 
			{ 
				return this.appearance != null && this.appearance.HasAppearance ; 
			}
		}

		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeAppearance()
		{
			// Both checks are required: a holder may exist and hold an appearance whose own
			// settings are all default.
			return this.HasAppearance && this.appearance.ShouldSerialize();
		}
		
		/// <summary>
		/// Resets Appearance to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetAppearance() 
		{
			// With no appearance nothing is reset and no change notification fires.
			if ( this.HasAppearance )
			{
				this.appearance.Reset();

				this.NotifyPropChange( PropertyIds.Appearance );		
			}
		}

		#endregion Appearance

		#region HeaderAppearance

		/// <summary>
		/// Returns or sets a structure containing attributes defining the header appearance.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[ LocalizedDescription("LD_DayOfWeekLook_P_HeaderAppearance") ]
		public AppearanceBase HeaderAppearance 
		{ 
			get
			{
				if ( null == this.headerAppearance )
				{
					this.headerAppearance = new AppearanceHolder();
					// As in the Appearance getter and the setters, this subscribes on the
					// holder itself rather than on the holder's Appearance.
					this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if (this.CalendarLook != null)
					this.headerAppearance.Collection = this.CalendarLook.Appearances;

				return this.headerAppearance.Appearance;
			}

			set
			{
				if ( this.headerAppearance == null || !this.headerAppearance.HasAppearance || value != this.headerAppearance.Appearance )	
				{
					if (this.headerAppearance == null)
					{
						this.headerAppearance = new AppearanceHolder();
						this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if (this.CalendarLook != null)
						this.headerAppearance.Collection = this.CalendarLook.Appearances;

					this.headerAppearance.Appearance = value;

					NotifyPropChange( PropertyIds.HeaderAppearance );		
				}
			}
		}

		/// <summary>
		/// Returns true if HeaderAppearance is not to the default value.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ Browsable( false ) ]
		public bool HasHeaderAppearance 
		{ 
			get 
			{ 
				return this.headerAppearance != null && headerAppearance.HasAppearance; 
			}
		}

		[ Browsable( false ) ]
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		protected bool ShouldSerializeHeaderAppearance()
		{
			// Same rule as ShouldSerializeAppearance, applied to the header holder.
			return this.HasHeaderAppearance && this.headerAppearance.ShouldSerialize();
		}
		
		/// <summary>
		/// Resets HeaderAppearance to its default value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetHeaderAppearance()
		{
			if ( this.HasHeaderAppearance )
			{
				this.headerAppearance.Reset();

				this.NotifyPropChange( PropertyIds.HeaderAppearance );		
			}
		}

		#endregion HeaderAppearance

		#region DayOfWeek

		/// <summary>
		/// Gets the day of week.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[ LocalizedDescription("LD_DayOfWeekLook_P_DayOfWeek") ]
		public DayOfWeekEnum DayOfWeek
		{
			get { return this.dayOfWeek; }
		}

		#endregion DayOfWeek

		#endregion Public Properties

		#region Public Methods

		#region Reset

		/// <summary>
		/// Returns all properties to their default values.
		/// </summary>
		public void Reset() 
		{
			// The day of week is not reset because it identifies which weekday this object
			// formats.
			this.ResetTag();
			this.ResetAppearance();
			this.ResetHeaderAppearance();
		}

		#endregion Reset

		#region ShouldSerialize

		/// <summary>
		/// Returns true if any properties should be persisted.
		/// </summary>
		public bool ShouldSerialize() 
		{
			// Returns true when at least one of tag, appearance or header appearance differs from
			// its default; the day number alone never counts.
			return 
				this.ShouldSerializeTag() || 
				this.ShouldSerializeAppearance()
				|| this.ShouldSerializeHeaderAppearance()
				;
		}
		#endregion ShouldSerialize

		#endregion Public Methods
	}
}
