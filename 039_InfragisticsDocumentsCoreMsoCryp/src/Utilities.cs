using System;

namespace Infragistics.Documents.Core
{
	/// <summary>
	/// Argument checks shared by the document libraries.
	/// </summary>
	internal static class Utilities
	{
		public static void VerifyNotNull( object value, string paramName )
		{
			if ( value == null )
				throw new ArgumentNullException( paramName );
		}
	}
}
