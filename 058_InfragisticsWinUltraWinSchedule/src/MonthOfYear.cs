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
	#region CLASS: MonthOfYear

	/// <summary>
	/// A month of the year (1 to 12) of an UltraCalendarInfo, with the names shown for it.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class MonthOfYear : SubObjectBase, ISerializable
	{
		private const int minMonthNumber = 1;
		private const int maxMonthNumber = 12;
		private const bool enabledDefault = true;

		#region Private Vars

		private UltraCalendarInfo	owningCalendarInfo	= null;
		private int					monthNumber		= minMonthNumber;
		private bool				enabled				= enabledDefault;
		private string				longDescription		= string.Empty;
		private string				shortDescription	= string.Empty;

		#endregion // Private Vars

		#region Constructor

		internal MonthOfYear( UltraCalendarInfo owningCalendarInfo, int monthNumber ) : base()
		{
			if ( monthNumber < minMonthNumber || monthNumber > maxMonthNumber )
				throw new ArgumentOutOfRangeException( "monthNumber", monthNumber, SR.GetString( "LER_Exception_364", minMonthNumber, maxMonthNumber ) );

			this.owningCalendarInfo	= owningCalendarInfo;
			this.monthNumber			= monthNumber;
		}

		#endregion

		#region Deserialization Ctor

		/// <summary>
		/// Deserialization constructor.
		/// </summary>
		protected MonthOfYear( SerializationInfo info, StreamingContext context )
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
					case serializeMonthNumber:
						this.monthNumber = (int)Utils.DeserializeProperty( serEntry, typeof(int), this.monthNumber );
						break;
					case serializeLongDesc:
						this.longDescription = (string)Utils.DeserializeProperty( serEntry, typeof(string), this.longDescription );
						break;
					case serializeShortDesc:
						this.shortDescription = (string)Utils.DeserializeProperty( serEntry, typeof(string), this.shortDescription );
						break;
					default :
						Debug.Assert( false, "Invalid entry in MonthOfYear de-serialization ctor" );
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
			if ( this.ShouldSerializeLongDescription() )
				Utils.SerializeProperty( info, serializeLongDesc, this.longDescription );
			if ( this.ShouldSerializeShortDescription() )
				Utils.SerializeProperty( info, serializeShortDesc, this.shortDescription );

			this.SerializeTag( info );
			Utils.SerializeProperty( info, serializeMonthNumber, this.monthNumber );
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

		#region MonthNumber

		/// <summary>
		/// Returns the number of the month.
		/// </summary>
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
		public int MonthNumber
		{
			get { return this.monthNumber; }
		}

		#endregion // MonthNumber

		#region Enabled

		/// <summary>
		/// Returns or sets whether the days of the month may be selected.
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

		#region LongDescription

		/// <summary>
		/// Returns or sets the full name shown for the month; empty for the culture's name.
		/// </summary>
		public string LongDescription
		{
			get { return this.longDescription; }
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value != this.longDescription )
				{
					this.longDescription = value;
					this.NotifyPropChange( PropertyIds.LongDescription );
				}
			}
		}

		/// <summary>
		/// Returns the full name of the month: LongDescription, or the current culture's name.
		/// </summary>
		[ Browsable( false ) ]
		public string LongDescriptionResolved
		{
			get
			{
				if ( this.longDescription.Length == 0 )
					return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName( this.monthNumber );

				return this.longDescription;
			}
		}

		/// <summary>
		/// Returns whether LongDescription has been set.
		/// </summary>
		protected bool ShouldSerializeLongDescription() { return this.longDescription.Length > 0; }

		/// <summary>
		/// Clears LongDescription.
		/// </summary>
		public void ResetLongDescription() { this.LongDescription = string.Empty; }

		#endregion // LongDescription

		#region ShortDescription

		/// <summary>
		/// Returns or sets the abbreviated name shown for the month; empty for the culture's name.
		/// </summary>
		public string ShortDescription
		{
			get { return this.shortDescription; }
			set
			{
				if ( value == null )
					value = string.Empty;

				if ( value != this.shortDescription )
				{
					this.shortDescription = value;
					this.NotifyPropChange( PropertyIds.ShortDescription );
				}
			}
		}

		/// <summary>
		/// Returns the abbreviated name of the month: ShortDescription, or the current culture's name.
		/// </summary>
		[ Browsable( false ) ]
		public string ShortDescriptionResolved
		{
			get
			{
				if ( this.shortDescription.Length == 0 )
					return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName( this.monthNumber );

				return this.shortDescription;
			}
		}

		/// <summary>
		/// Returns whether ShortDescription has been set.
		/// </summary>
		protected bool ShouldSerializeShortDescription() { return this.shortDescription.Length > 0; }

		/// <summary>
		/// Clears ShortDescription.
		/// </summary>
		public void ResetShortDescription() { this.ShortDescription = string.Empty; }

		#endregion // ShortDescription

		#region Reset/ShouldSerialize

		/// <summary>
		/// Resets every property to its default.
		/// </summary>
		public void Reset()
		{
			this.ResetTag();
			this.ResetEnabled();
			this.ResetLongDescription();
			this.ResetShortDescription();
		}

		/// <summary>
		/// Returns whether any property differs from its default.
		/// </summary>
		public bool ShouldSerialize()
		{
			return this.ShouldSerializeTag() || this.ShouldSerializeEnabled() ||
				this.ShouldSerializeLongDescription() || this.ShouldSerializeShortDescription();
		}

		#endregion

		#region ToString

		/// <summary>
		/// Returns the type name and the number.
		/// </summary>
		public override string ToString()
		{
			return base.GetType().Name + "[" + this.monthNumber.ToString() + "]";
		}

		#endregion // ToString

		private const string serializeTag       = "Tag";
		private const string serializeEnabled   = "Enabled";
		private const string serializeMonthNumber		= "MonthNumber";
		private const string serializeLongDesc  = "LongDescription";
		private const string serializeShortDesc = "ShortDescription";
	}

	#endregion // MonthOfYear
}
