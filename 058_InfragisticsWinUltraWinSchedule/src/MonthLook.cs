using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region MonthLook

	/// <summary>
	/// The look of a month of the year: the appearances of the month, its header and its days, and the looks of its days.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class MonthLook : CalendarLookItemBase, ISerializable
	{
		private int monthNumber;
		private AppearanceHolder appearance = null;
		private AppearanceHolder headerAppearance = null;
		private AppearanceHolder dayAppearance = null;
		private DaysOfMonthLookCollection daysOfMonth = null;

		internal MonthLook( UltraCalendarLook owningCalendarLook, int monthNumber ) : base( owningCalendarLook )
		{
			this.monthNumber = monthNumber;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected MonthLook( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "MonthNumber":
						this.monthNumber = (int)Utils.DeserializeProperty( entry, typeof( int ), this.monthNumber );
						break;
					case "Tag":
						this.DeserializeTag( entry );
						break;
					case "Appearance":
						this.appearance = this.DeserializeAppearance( entry );
						break;
					case "HeaderAppearance":
						this.headerAppearance = this.DeserializeAppearance( entry );
						break;
					case "DayAppearance":
						this.dayAppearance = this.DeserializeAppearance( entry );
						break;
					case "DaysOfMonth":
						this.daysOfMonth = (DaysOfMonthLookCollection)Utils.DeserializeProperty( entry, typeof( DaysOfMonthLookCollection ), null );
						if ( this.daysOfMonth != null )
							this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
						break;
					default:
						Debug.Assert( false, "Invalid entry in MonthLook de-serialization ctor" );
						break;
				}
			}
		}

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "MonthNumber", this.monthNumber );
			this.SerializeTag( info );
			SerializeAppearance( info, "Appearance", this.appearance );
			SerializeAppearance( info, "HeaderAppearance", this.headerAppearance );
			SerializeAppearance( info, "DayAppearance", this.dayAppearance );
			if ( this.daysOfMonth != null && this.daysOfMonth.ShouldSerialize( ) )
				Utils.SerializeProperty( info, "DaysOfMonth", this.daysOfMonth );
		}

		/// <summary>
		/// Returns the number (1 to 12) of the month.
		/// </summary>
		public int MonthNumber
		{
			get { return this.monthNumber; }
		}

		/// <summary>
		/// Returns or sets the Appearance of the month look.
		/// </summary>
		public AppearanceBase Appearance
		{
			get { return this.GetAppearance( ref this.appearance ); }
			set { this.SetAppearance( ref this.appearance, value, PropertyIds.Appearance ); }
		}

		/// <summary>
		/// Returns whether the Appearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasAppearance
		{
			get { return HasAppearance( this.appearance ); }
		}

		/// <summary>
		/// Returns or sets the HeaderAppearance of the month look.
		/// </summary>
		public AppearanceBase HeaderAppearance
		{
			get { return this.GetAppearance( ref this.headerAppearance ); }
			set { this.SetAppearance( ref this.headerAppearance, value, PropertyIds.HeaderAppearance ); }
		}

		/// <summary>
		/// Returns whether the HeaderAppearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasHeaderAppearance
		{
			get { return HasAppearance( this.headerAppearance ); }
		}

		/// <summary>
		/// Returns or sets the DayAppearance of the month look.
		/// </summary>
		public AppearanceBase DayAppearance
		{
			get { return this.GetAppearance( ref this.dayAppearance ); }
			set { this.SetAppearance( ref this.dayAppearance, value, PropertyIds.DayAppearance ); }
		}

		/// <summary>
		/// Returns whether the DayAppearance has been set, without creating one.
		/// </summary>
		[ Browsable( false ) ]
		public bool HasDayAppearance
		{
			get { return HasAppearance( this.dayAppearance ); }
		}

		/// <summary>
		/// Returns the looks of the days of the month.
		/// </summary>
		public DaysOfMonthLookCollection DaysOfMonth
		{
			get
			{
				if ( this.daysOfMonth == null )
				{
					this.daysOfMonth = new DaysOfMonthLookCollection( this.CalendarLook );
					this.daysOfMonth.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.daysOfMonth;
			}
		}

		internal override void InitCalendarLook( UltraCalendarLook calendarLook )
		{
			base.InitCalendarLook( calendarLook );
			if ( this.appearance != null && calendarLook != null )
				this.appearance.Collection = calendarLook.Appearances;
			if ( this.headerAppearance != null && calendarLook != null )
				this.headerAppearance.Collection = calendarLook.Appearances;
			if ( this.dayAppearance != null && calendarLook != null )
				this.dayAppearance.Collection = calendarLook.Appearances;
			if ( this.daysOfMonth != null )
				this.daysOfMonth.InitCalendarLook( calendarLook );
		}

		/// <summary>
		/// Resets every appearance of the look.
		/// </summary>
		public void Reset( )
		{
			this.ResetTag( );
			this.ResetAppearance( ref this.appearance, PropertyIds.Appearance );
			this.ResetAppearance( ref this.headerAppearance, PropertyIds.HeaderAppearance );
			this.ResetAppearance( ref this.dayAppearance, PropertyIds.DayAppearance );
			if ( this.daysOfMonth != null )
				this.daysOfMonth.ResetExistingItems( );
		}

		/// <summary>
		/// Returns whether the look has an appearance or a tag to save.
		/// </summary>
		public bool ShouldSerialize( )
		{
			return this.ShouldSerializeTag( ) || HasAppearance( this.appearance ) || HasAppearance( this.headerAppearance ) || HasAppearance( this.dayAppearance ) || ( this.daysOfMonth != null && this.daysOfMonth.ShouldSerialize( ) );
		}

		/// <summary>
		/// Returns the type name and the number.
		/// </summary>
		public override string ToString( )
		{
			return base.GetType( ).Name + "[" + this.monthNumber.ToString( ) + "]";
		}
	}

	#endregion // MonthLook
}
