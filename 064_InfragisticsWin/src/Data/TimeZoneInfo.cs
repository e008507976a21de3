using System;

namespace Infragistics.Win
{
	/// <summary>A time zone of this machine, known by its standard name.</summary>
	[Serializable]
	public class TimeZoneInfo
	{
		private readonly System.TimeZoneInfo zone;

		internal TimeZoneInfo( System.TimeZoneInfo zone )
		{
			this.zone = zone;
		}

		/// <summary>The zone this machine runs in.</summary>
		public static TimeZoneInfo CurrentTimeZone
		{
			get { return new TimeZoneInfo( System.TimeZoneInfo.Local ); }
		}

		/// <summary>
		/// The zone whose standard name is <paramref name="standardName"/>; null when none is, unless
		/// <paramref name="throwIfNotFound"/>, which throws then.
		/// </summary>
		public static TimeZoneInfo FromStandardName( string standardName, bool throwIfNotFound )
		{
			foreach ( System.TimeZoneInfo zone in System.TimeZoneInfo.GetSystemTimeZones( ) )
			{
				if ( string.Equals( zone.StandardName, standardName, StringComparison.OrdinalIgnoreCase ) )
					return new TimeZoneInfo( zone );
			}

			if ( throwIfNotFound )
				throw new ArgumentException( standardName, "standardName" );

			return null;
		}

		/// <summary>The zone's name outside daylight saving time.</summary>
		public string StandardName
		{
			get { return this.zone.StandardName; }
		}

		/// <summary>The zone's offset from UTC now.</summary>
		public TimeSpan UtcOffset
		{
			get { return this.zone.GetUtcOffset( DateTime.UtcNow ); }
		}

		/// <summary>The time in this zone of <paramref name="date"/>, read as a time of the kind <paramref name="kind"/>.</summary>
		public DateTime ToLocalTime( DateTime date, DateTimeKind kind )
		{
			DateTime utc = kind == DateTimeKind.Utc ? DateTime.SpecifyKind( date, DateTimeKind.Utc ) : DateTime.SpecifyKind( date, DateTimeKind.Local ).ToUniversalTime( );
			return DateTime.SpecifyKind( System.TimeZoneInfo.ConvertTimeFromUtc( utc, this.zone ), DateTimeKind.Unspecified );
		}

		public override string ToString( )
		{
			return this.zone.DisplayName;
		}
	}
}
