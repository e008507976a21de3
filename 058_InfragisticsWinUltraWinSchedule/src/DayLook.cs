using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// Day look of calendar
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(DayLook.DayLookTypeConverter))]
	public class DayLook : SubObjectBase, ISerializable
	{
		#region Private members

		// Serialization/De-serialization constants
		//
		private const string serializeTag               = "Tag";
		/// <summary>
		/// These key strings are stored in saved data, so renaming one leaves older saved data
		/// unreadable by this class.
		/// </summary>
		private const string serializeAppearance        = "Appearance";
		private const string serializeHeaderAppearance  = "HeaderAppearance";
		private const string serializeDayNumber         = "DayNumber";

		// Owning calendar 
		//
		private UltraCalendarLook owningCalendarLook = null;

		// Custom appearances
		//
		private AppearanceHolder appearance = null;

		// Custom header appearances
		//
		private AppearanceHolder headerAppearance = null;

		// Day number
		//
		private int dayNumber = 0;

		#endregion Private members

		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dayNumber">Day number</param>
		public DayLook(int dayNumber)
		{
			// Used by designer-generated code. The owner is attached later through
			// InitCalendarLook.
			this.dayNumber = dayNumber;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="owningCalendarLook">Owning calendar look</param>
		/// <param name="dayNumber">Day number</param>
		internal DayLook(UltraCalendarLook owningCalendarLook, int dayNumber)
		{
			this.dayNumber = dayNumber;
			this.owningCalendarLook = owningCalendarLook;
		}

		#endregion Constructors

		#region Protected

		/// <summary>
		/// De-serialization constructor.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected DayLook( SerializationInfo info, StreamingContext context )
		{
			// Reset runs before any entry is read so that fields absent from the stream keep their
			// defaults. GetObjectData omits appearances that are still at default.
			this.Reset();

			// Loop through serialized info and deserialize appropriately
			//
			SerializationInfoEnumerator e = info.GetEnumerator();
			while ( e.MoveNext() )
			{
				SerializationEntry entry = e.Current;

				switch( entry.Name )
				{
					case serializeTag:
						this.DeserializeTag( entry );
						break;
					case serializeDayNumber:
						this.dayNumber = (int)Utils.DeserializeProperty( entry, typeof(int), this.dayNumber );
						break;
					case serializeAppearance:
						this.appearance = 
							(AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), 
							this.appearance );

						break;
					case serializeHeaderAppearance:
						this.headerAppearance = (AppearanceHolder)Utils.DeserializeProperty( entry, typeof(AppearanceHolder), this.headerAppearance );
						break;
					// Unknown entries only fail in debug builds. Release builds skip them.
					default:
					{
						StringBuilder msg = new StringBuilder();
						msg.Append( "Invalid entry in de-serialization constructor.\n\r" );
						msg.Append( "Object being de-serialized:" + this.GetType().Name + "\n\r" );
						msg.Append( "Invalid Entry:" + entry.ObjectType.Name + "\n\r" );
						Debug.Fail( msg.ToString() );
					}
						break;
				}
			}
		}
		#endregion Protected

		#region Implements ISerializable
		/// <summary>
		/// Serialize.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			// The day number is always written, because it identifies the day. Tag and the two
			// appearances are written only when they differ from their defaults.
			Utils.SerializeProperty( info, serializeDayNumber, this.dayNumber );
			
			this.SerializeTag( info );

			if ( this.ShouldSerializeAppearance() )
				Utils.SerializeProperty( info, serializeAppearance, this.appearance );

			if ( this.ShouldSerializeHeaderAppearance() )
				Utils.SerializeProperty( info, serializeHeaderAppearance, this.headerAppearance );
		}
		#endregion Implements ISerializable

		#region Internal methods
		/// <summary>
		/// Initialize calendar look
		/// </summary>
		/// <param name="owningCalendarLook">Owning calendar look</param>
		internal void InitCalendarLook(UltraCalendarLook owningCalendarLook)
		{
			this.owningCalendarLook = owningCalendarLook;

			if (this.owningCalendarLook != null)
			{
				if (this.appearance != null)
				{
					// Holders created before an owner existed, or restored by deserialization, are
					// linked here to the calendar's shared appearance list. When the owner is
					// null, the holders keep whatever collection they had.
					this.appearance.Collection = this.CalendarLook.Appearances;
				}

				if (this.headerAppearance != null)
				{
					this.headerAppearance.Collection = this.CalendarLook.Appearances;
				}
			}
		}
		#endregion Internal methods

		#region Public

		#region CalendarLook

		/// <summary>
		/// Gets the owning calendar look
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraCalendarLook CalendarLook
		{
			get 
			{
				return this.owningCalendarLook;
			}
		}

		#endregion CalendarLook

		#region Appearance
		/// <summary>
		/// Gets or sets the day look appearance
		/// </summary>
		[LocalizedDescription("LD_DayLook_P_Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase Appearance
		{
			get 
			{ 
				// Reading the property creates an empty holder. Callers that only want to test for
				// a custom appearance should use HasAppearance, which does not allocate.
				if ( this.appearance == null )
				{
					this.appearance = new AppearanceHolder();
					this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				// The collection is reassigned on every read, so the holder follows the current
				// owner.
				if ( this.CalendarLook != null )
					this.appearance.Collection = this.CalendarLook.Appearances;

				return this.appearance.Appearance; 
			}

			set 
			{ 
				// The value is skipped only when a non-default appearance already exists and is
				// the same reference. Otherwise it is assigned and a change is raised, even for
				// the first assignment of an equal value.
				if ( !this.HasAppearance || ( value != this.appearance.Appearance ) )
				{
					if ( this.appearance == null )
					{
						this.appearance = new AppearanceHolder();
						this.appearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					// The collection is set before the value, so the holder is already linked to
					// the calendar's list when the appearance arrives.
					if ( this.CalendarLook != null )
						this.appearance.Collection = this.CalendarLook.Appearances;

					this.appearance.Appearance = value;

					NotifyPropChange( PropertyIds.Appearance );
				}
			}
		}

		#endregion Appearance

		#region HeaderAppearance

		/// <summary>
		/// Gets or sets the day look header appearance
		/// </summary>
		[LocalizedDescription("LD_DayLook_P_HeaderAppearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public AppearanceBase HeaderAppearance
		{
			get 
			{ 
				if ( this.headerAppearance == null )
				{
					this.headerAppearance = new AppearanceHolder();
					this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				if ( this.CalendarLook != null )
					this.headerAppearance.Collection = this.CalendarLook.Appearances;

				return this.headerAppearance.Appearance; 
			}

			set 
			{ 
				if ( !this.HasHeaderAppearance || ( value != this.headerAppearance.Appearance ) )
				{
					if ( this.headerAppearance == null )
					{
						this.headerAppearance = new AppearanceHolder();
						this.headerAppearance.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					if ( this.CalendarLook != null )
						this.headerAppearance.Collection = this.CalendarLook.Appearances;

					this.headerAppearance.Appearance = value;

					NotifyPropChange( PropertyIds.HeaderAppearance );
				}
			}
		}
		#endregion HeaderAppearance

		#region HasAppearance
		/// <summary>
		/// Indicates whether there is a non-default appearance associated with this item.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasAppearance
		{
			get { return null != this.appearance && this.appearance.HasAppearance; }
		}
		#endregion HasAppearance

		#region HasHeaderAppearance
		/// <summary>
		/// Indicates whether there is a non-default header appearance associated with this item.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasHeaderAppearance
		{
			get { return null != this.headerAppearance && this.headerAppearance.HasAppearance; }
		}
		#endregion HasHeaderAppearance

		#region ShouldSerializeAppearance
		/// <summary>
		/// Returns true is any prop should be serialized
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			return this.HasAppearance && this.appearance.ShouldSerialize();
		}
		#endregion ShouldSerializeAppearance

		#region ShouldSerializeHeaderAppearance
		/// <summary>
		/// Returns true is any prop should be serialized
		/// </summary>
		protected bool ShouldSerializeHeaderAppearance()
		{
			return this.HasHeaderAppearance && this.headerAppearance.ShouldSerialize();
		}
		#endregion ShouldSerializeHeaderAppearance

		#region ResetAppearance
		/// <summary>
		/// Resets appearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			// A change is raised only when a custom appearance was present. Resetting an empty one
			// is silent.
			if (this.HasAppearance)
			{
				this.appearance.Reset();

				NotifyPropChange( PropertyIds.Appearance );
			}
		}
		#endregion ResetAppearance

		#region ResetHeaderAppearance
		/// <summary>
		/// Resets header appearance
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetHeaderAppearance()
		{
			if (this.HasHeaderAppearance)
			{
				this.headerAppearance.Reset();
				NotifyPropChange( PropertyIds.HeaderAppearance );
			}
		}
		#endregion ResetHeaderAppearance

		#region DayNumber
		/// <summary>
		/// Gets the associated day number
		/// </summary>
		[LocalizedDescription("LD_DayLook_P_DayNumber")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int DayNumber
		{
			get 
			{ 
				return this.dayNumber; 
			}
		}
		#endregion DayNumber

		#region Reset
		/// <summary>
		/// Resets this object to its default values, including its subobjects
		/// </summary>
		public void Reset()
		{
			// Each reset is a no-op when its value is already at default, which is how the
			// deserialization constructor can call this on a fresh object.
			this.ResetTag();
			this.ResetAppearance();
			this.ResetHeaderAppearance();
		}
		#endregion Reset

		#region ShouldSerialize
		/// <summary>
		/// Returns true if the default ctor is not in its original state.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize()
		{
			// DayNumber is left out, so a day with a default tag and default appearances reports
			// nothing to serialize, whatever its number.
			return this.ShouldSerializeTag() || this.ShouldSerializeAppearance() || this.ShouldSerializeHeaderAppearance();
		}
		#endregion ShouldSerialize

		#region OnSubObjectPropChanged

		/// <summary>
		/// Invoked when a notification is received from one of this object's sub objects. 
		/// The notification can be of one of three types, as specified in the PropChangeInfo class: 
		/// 1) Sub object assigned - A sub object was assigned to a property of this object.
		/// 2) Sub object property changed - A property of an assigned sub object was changed.
		/// 3) Sub object disposed - An assigned sub object was disposed by its owner.
		/// The derived class must implement this method in order to determine if any 
		/// action needs to be taken given the notification by any of this object's sub objects. 
		/// Associating (or assigning) sub objects to this object is achieved by setting 
		/// a sub object to a property of this object.
		/// </summary>
		/// <param name="propChange"></param>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			// The source is matched against the root appearance, and the original change info is
			// passed along so listeners can follow the chain.
			if ( this.HasAppearance && propChange.Source == this.appearance.RootAppearance )
				this.NotifyPropChange( PropertyIds.Appearance, propChange );

			if ( this.HasHeaderAppearance && propChange.Source == this.headerAppearance.RootAppearance )
				this.NotifyPropChange( PropertyIds.HeaderAppearance, propChange );
		}
		#endregion OnSubObjectPropChanged

		#region ToString
		/// <summary>
		/// Returns the string representation of the object.
		/// </summary>
		public override string ToString()
		{
			// The number is padded to three characters, e.g. day 5 gives "DayLook[  5]".
			return "DayLook[" +  this.dayNumber.ToString().PadLeft(3) + "]";
		}
		#endregion ToString
		
		#endregion Public

		#region DayLookTypeConverter
		/// <summary>
		/// Customized type converter for the DayLook class.
		/// </summary>
		public sealed class DayLookTypeConverter : ExpandableObjectConverter
		{
			#region CanConvertTo

			/// <summary>
			/// Returns whether this converter can convert an object to the given destination type using the context.
			/// </summary>
			/// <param name="context">Context</param>
			/// <param name="destinationType">Destination type</param>
			/// <returns>True if the destination type is an instance descriptor</returns>
			public override bool CanConvertTo( ITypeDescriptorContext context, Type destinationType )
			{
				// An InstanceDescriptor lets the designer write constructor code for this object.
				if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) 
				{
					return true;
				}

				return base.CanConvertTo(context, destinationType);
			}
			#endregion

			#region ConvertTo

			/// <summary>
			/// Converts the given value object to the specified destination type using the context and culture information.
			/// </summary>
			/// <param name="context">Context</param>
			/// <param name="culture">Culture</param>
			/// <param name="value">Value</param>
			/// <param name="destinationType">Destination type</param>
			/// <returns>Converted object</returns>
			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) 
			{
				if (destinationType == null) 
				{
					throw new ArgumentNullException( SR.GetString("LE_ArgumentNullException_28"));
				}
				
				if ((destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor)) && (value is DayLook)) 
				{
					DayLook dayLook = (DayLook)value;
					// Only the public int constructor is picked up, so designer code is emitted as
					// new DayLook(n) with no owning calendar look. Passing false marks the
					// descriptor incomplete, so the visible Appearance and HeaderAppearance
					// properties are emitted separately.
					ConstructorInfo ctor = typeof(DayLook).GetConstructor(new Type[] {typeof(Int32)});

					if (ctor != null) 
					{
						return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ctor, 
							new object[] {dayLook.DayNumber}, false);
					}
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
			#endregion

		}
		#endregion DayLookTypeConverter
	}
}
