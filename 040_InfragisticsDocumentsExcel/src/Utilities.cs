/*
 * Helpers shared by the workbook model: localized message lookup from the embedded strings
 * resource, exception building, a missing-value test and midpoint rounding.
 */
using System;
using System.Globalization;
using System.Resources;

namespace Infragistics.Documents.Excel
{
	/// <summary>
	/// The workbook model's strings and small helpers.
	/// </summary>
	internal static class Utilities
	{
		private static readonly ResourceManager Resources = new ResourceManager( "Infragistics.Documents.Excel.strings", typeof( Utilities ).Assembly );

		public static string GetString( string name, params object[] args )
		{
			// Falls back to the key itself when the resource lacks an entry, so a missing entry
			// shows its name instead of null.
			string format = Resources.GetString( name, CultureInfo.CurrentUICulture ) ?? name;
			// With no arguments the text is returned unformatted, so any braces in it are not
			// parsed as placeholders.
			return args.Length == 0 ? format : string.Format( format, args );
		}

		public static ArgumentOutOfRangeException CreateArgumentOutOfRangeException( string paramName, object actualValue, string message )
		{
			return new ArgumentOutOfRangeException( paramName, actualValue, message );
		}

		/// <summary>
		/// True for a missing value: null or DBNull.
		/// </summary>
		public static bool IsNullResolved( object value )
		{
			return value == null || value is DBNull;
		}
	}

	internal static class MathUtilities
	{
		public static double MidpointRoundingAwayFromZero( double value )
		{
			// Halves round outward: 2.5 gives 3 and -2.5 gives -3, where Math.Round's default
			// would give 2 and -2.
			return Math.Round( value, MidpointRounding.AwayFromZero );
		}
	}
}
