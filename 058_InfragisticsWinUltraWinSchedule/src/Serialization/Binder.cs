#region Using directives
using System;

using Infragistics.Shared;
using System.Security.Permissions;
#endregion //Using directives

namespace Infragistics.Win.UltraWinSchedule.Serialization
{
	/// <summary>
	/// Derived from Infragistics.Win.Serialization.Binder . To be used in serialization and deserialization.
	/// </summary>
	public class Binder : Infragistics.Win.Serialization.Binder
	{
		/// <summary>
		/// Resolves the type for the given assembly and type names.
		/// </summary>
		[SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
		public override Type BindToType(string assemblyName, string typeName)
		{
			// A null assembly name or any other assembly is passed to the base binder; only names
			// starting with this prefix are remapped.
			if ( assemblyName == null || ! assemblyName.StartsWith( "Infragistics.Win.UltraWinSchedule" ) )
				return base.BindToType( assemblyName, typeName );

			Type type = null;
			try 
			{
				// Any stored assembly name with the prefix is bound to the assembly that is
				// currently loaded, so data saved under a different assembly name can still load.
				assemblyName = typeof(Infragistics.Win.UltraWinSchedule.UltraCalendarInfo).Assembly.FullName;
			}
			catch ( Exception )
			{
				// Used only if the loaded assembly's name cannot be read.
				assemblyName = "Infragistics4.Win.UltraWinSchedule.v17.1";
			}	
			// An assembly-qualified name of the form "Type, Assembly".
			type = Type.GetType( string.Format( "{0}, {1}", typeName, assemblyName ) );
			// If the type is not found here, the base binder gets the rewritten assembly name, not
			// the original one.
			if ( type == null )
				return base.BindToType( assemblyName, typeName );

			return type;
		}
	}
}
