using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region WeekLook

	/// <summary>
	/// The look of a week of the year: the appearances of the week, its header and its days.
	/// </summary>
	[Serializable]
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public class WeekLook : CalendarLookItemBase, ISerializable
	{
		private int weekNumber;
		private AppearanceHolder appearance = null;
		private AppearanceHolder headerAppearance = null;
		private AppearanceHolder dayAppearance = null;

		internal WeekLook( UltraCalendarLook owningCalendarLook, int weekNumber ) : base( owningCalendarLook )
		{
			this.weekNumber = weekNumber;
		}

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected WeekLook( SerializationInfo info, StreamingContext context )
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator( );
			while ( enumerator.MoveNext( ) )
			{
				SerializationEntry entry = enumerator.Current;
				switch ( entry.Name )
				{
					case "WeekNumber":
						this.weekNumber = (int)Utils.DeserializeProperty( entry, typeof( int ), this.weekNumber );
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
					default:
						Debug.Assert( false, "Invalid entry in WeekLook de-serialization ctor" );
						break;
				}
			}
		}

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			Utils.SerializeProperty( info, "WeekNumber", this.weekNumber );
			this.SerializeTag( info );
			SerializeAppearance( info, "Appearance", this.appearance );
			SerializeAppearance( info, "HeaderAppearance", this.headerAppearance );
			SerializeAppearance( info, "DayAppearance", this.dayAppearance );
		}

		/// <summary>
		/// Returns the number (1 to 53) of the week.
		/// </summary>
		public int WeekNumber
		{
			get { return this.weekNumber; }
		}

		/// <summary>
		/// Returns or sets the Appearance of the week look.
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
		/// Returns or sets the HeaderAppearance of the week look.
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
		/// Returns or sets the DayAppearance of the week look.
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

		internal override void InitCalendarLook( UltraCalendarLook calendarLook )
		{
			base.InitCalendarLook( calendarLook );
			if ( this.appearance != null && calendarLook != null )
				this.appearance.Collection = calendarLook.Appearances;
			if ( this.headerAppearance != null && calendarLook != null )
				this.headerAppearance.Collection = calendarLook.Appearances;
			if ( this.dayAppearance != null && calendarLook != null )
				this.dayAppearance.Collection = calendarLook.Appearances;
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
		}

		/// <summary>
		/// Returns whether the look has an appearance or a tag to save.
		/// </summary>
		public bool ShouldSerialize( )
		{
			return this.ShouldSerializeTag( ) || HasAppearance( this.appearance ) || HasAppearance( this.headerAppearance ) || HasAppearance( this.dayAppearance );
		}

		/// <summary>
		/// Returns the type name and the number.
		/// </summary>
		public override string ToString( )
		{
			return base.GetType( ).Name + "[" + this.weekNumber.ToString( ) + "]";
		}
	}

	#endregion // WeekLook
}
