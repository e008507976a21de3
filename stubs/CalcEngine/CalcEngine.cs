// Stand-in for the calculation engine (namespace Infragistics.Win.CalcEngine), which no part holds: only the
// reference interfaces and the reference-name escaping that the grid parts (030, 053) call.
using System;
using System.Collections;
using System.Text;

namespace Infragistics.Win.CalcEngine
{
	/// <summary>A reference that formulas can name.</summary>
	public interface IUltraCalcReference
	{
		bool ContainsReference( IUltraCalcReference reference );
	}

	/// <summary>A collection of references that a reference enumerates.</summary>
	public interface IUltraCalcReferenceCollection : IEnumerable
	{
	}

	/// <summary>Parses and builds reference names.</summary>
	public class RefParser
	{
		private const string SpecialChars = "/\\[](){},.:;\"' ";

		/// <summary>Escapes the characters of a name that the reference syntax reserves with a backslash.</summary>
		public static string EscapeString( string name, bool escapeAll )
		{
			StringBuilder sb = new StringBuilder( name.Length );
			foreach ( char c in name )
			{
				if ( escapeAll ? !char.IsLetterOrDigit( c ) : SpecialChars.IndexOf( c ) >= 0 )
					sb.Append( '\\' );
				sb.Append( c );
			}
			return sb.ToString( );
		}
	}
}
