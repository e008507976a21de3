using System;

namespace Infragistics.Win.UltraWinListView.Serialization
{
	/// <summary>
	/// Custom SerializationBinder used to specify the assembly name for this component group.
	/// </summary>    
	/// <seealso cref="Serialization"/>
	public class Binder : Infragistics.Win.Serialization.Binder
	{
        /// <summary>
        /// Controls the binding of a serialized object to a type.
        /// </summary>
        /// <param name="assemblyName">Specifies the assembly name of the serialized object.</param>
        /// <param name="typeName">Specifies the type name of the serialized object.</param>
        /// <returns>The type of the object the formatter creates a new instance of.
        /// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="typeName">TypeName</paramref> is a null reference (Nothing in Visual Basic).</exception>
		/// <exception cref="System.Security.SecurityException">The caller does not have the correct permissions.</exception>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public override Type BindToType( string assemblyName, string typeName )
		{
            // Only stored references whose assembly name starts with this prefix are remapped;
            // null names and all other assemblies are left to the base binder.
            if (assemblyName == null || !assemblyName.StartsWith("Infragistics.Win.UltraWinListView"))
                return base.BindToType(assemblyName, typeName);

			Type tp = null;

			try
			{
                // Use the current assembly so that renamed or re-versioned
                // assemblies still resolve the serialized types.
                assemblyName = typeof( Infragistics.Win.UltraWinListView.UltraListView ).Assembly.FullName;
			}
            catch
            {
				assemblyName = AssemblyRef.BinderAssemblyName;
			}

			// Type.GetType returns null rather than throwing when the type cannot be found in the
			// assembly.
			tp = Type.GetType( String.Format( "{0}, {1}", typeName, assemblyName ) );

			if ( tp == null )
			{
				// if the type still cannot be found, get the type using the
				// default binder
				return base.BindToType( assemblyName, typeName );
			}

			return tp;
		}
	}
}
