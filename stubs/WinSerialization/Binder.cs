// Stand-in for Infragistics.Win.Serialization.Binder, the base of the parts' serialization binders (011, 058);
// no part of this repository declares its namespace. Types saved under one of the library's own assembly
// names bind to the type of that name in the assembly that is loaded now; any other name is left to the
// formatter (null).
using System;
using System.Runtime.Serialization;

namespace Infragistics.Win.Serialization
{
	public class Binder : SerializationBinder
	{
		public override Type BindToType( string assemblyName, string typeName )
		{
			if ( assemblyName != null && ( assemblyName.StartsWith( "Infragistics.Win" ) || assemblyName.StartsWith( "Infragistics.Shared" ) ) )
				return typeof( Binder ).Assembly.GetType( typeName );

			return null;
		}
	}
}
