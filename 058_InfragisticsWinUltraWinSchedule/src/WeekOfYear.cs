using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region CLASS: WeekOfYear

	/// <summary>
	/// A week of the year (1 to 53) of an UltraCalendarInfo.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class WeekOfYear : SubObjectBase, ISerializable
	{
		private const int minWeekNumber = 1;
		private const int maxWeekNumber = 53;
		private const bool enabledDefault = true;

		#region Private Vars

		private UltraCalendarInfo	owningCalendarInfo	= null;
		private int					weekNumber		= minWeekNumber;
		private bool				enabled				= enabledDefault;

		#endregion // Private Vars

		#region Constructor

		internal WeekOfYear( UltraCalendarInfo owningCalendarInfo, int weekNumber ) : base()
		{
			if ( weekNumber < minWeekNumber || weekNumber > maxWeekNumber )
				throw new ArgumentOutOfRangeException( "weekNumber", weekNumber, SR.GetString( "LER_Exception_364", minWeekNumber, maxWeekNumber ) );

			this.owningCalendarInfo	= owningCalendarInfo;
			this.weekNumber			= weekNumber;
		}

		#endregion

		#region Deserialization Ctor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected WeekOfYear( SerializationInfo info, StreamingContext context )
		{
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
					case serializeWeekNumber:
						this.weekNumber = (int)Utils.DeserializeProperty( serEntry, typeof(int), this.weekNumber );
						break;
					default :
						Debug.Assert( false, "Invalid entry in WeekOfYear de-serialization ctor" );
						break;
				}
			}
		}

		#endregion  // Deserialization Ctor

		#region ISerializable

		[ SecurityPermission( SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter ) ]
		void ISerializable.GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( this.ShouldSerializeEnabled() )
				Utils.SerializeProperty( info, serializeEnabled, this.enabled );

			this.SerializeTag( info );
			Utils.SerializeProperty( info, serializeWeekNumber, this.weekNumber );
		}

		#endregion  // ISerializable

		#region CalendarInfo

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo )
		{
			this.owningCalendarInfo = calendarInfo;
		}

		/// <summary>
		/// Returns the UltraCalendarInfo that the object belongs to.
		/// </summary>
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		[ Browsable( false ) ]
		public UltraCalendarInfo CalendarInfo
		{
			get { return this.owningCalendarInfo; }
		}

		#endregion CalendarInfo

		#region WeekNumber

		/// <summary>
		/// Returns the number of the week.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int WeekNumber
		{
			get { return this.weekNumber; }
		}

		#endregion // WeekNumber

		#region Enabled

		/// <summary>
		/// Returns or sets whether the days of the week may be selected.
		/// </summary>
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
		/// Returns whether Enabled differs from its default.
		/// </summary>
		protected bool ShouldSerializeEnabled() { return this.enabled != enabledDefault; }

		/// <summary>
		/// Resets Enabled to its default.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public void ResetEnabled() { this.Enabled = enabledDefault; }

		#endregion Enabled

		#region Reset/ShouldSerialize

		/// <summary>
		/// Resets every property to its default.
		/// </summary>
		public void Reset()
		{
			this.ResetTag();
			this.ResetEnabled();
		}

		/// <summary>
		/// Returns whether any property differs from its default.
		/// </summary>
		public bool ShouldSerialize()
		{
			return this.ShouldSerializeTag() || this.ShouldSerializeEnabled();
		}

		#endregion

		#region ToString

		/// <summary>
		/// Returns the type name and the number.
		/// </summary>
		public override string ToString()
		{
			return base.GetType().Name + "[" + this.weekNumber.ToString() + "]";
		}

		#endregion // ToString

		private const string serializeTag       = "Tag";
		private const string serializeEnabled   = "Enabled";
		private const string serializeWeekNumber		= "WeekNumber";
	}

	#endregion // WeekOfYear
}
