using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base of the objects that are disposed once: Dispose calls OnDispose the first time only.
	/// </summary>
	[Serializable()]
	public abstract class DisposableObject : IDisposable
	{
		#region Member Variables

		[NonSerialized()]
		private bool disposed;

		#endregion // Member Variables

		#region Properties

		/// <summary>
		/// True once the object has been disposed.
		/// </summary>
		[System.ComponentModel.Browsable( false )]
		public bool Disposed
		{
			get { return this.disposed; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Disposes the object; calls <see cref="OnDispose"/> the first time.
		/// </summary>
		public virtual void Dispose()
		{
			if ( this.disposed )
				return;

			this.disposed = true;
			this.OnDispose();
		}

		/// <summary>
		/// Called when the object is disposed, to release what it holds.
		/// </summary>
		protected virtual void OnDispose()
		{
		}

		/// <summary>
		/// True when the assembly of <paramref name="type"/> carries the same public key as this assembly.
		/// </summary>
		public static bool HasSamePublicKey( Type type )
		{
			byte[] own = typeof( DisposableObject ).Assembly.GetName().GetPublicKey();
			byte[] other = type.Assembly.GetName().GetPublicKey();

			if ( own == null || other == null )
				return ( own == null || own.Length == 0 ) && ( other == null || other.Length == 0 );

			if ( own.Length != other.Length )
				return false;

			for ( int i = 0; i < own.Length; i++ )
			{
				if ( own[i] != other[i] )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns a copy of <paramref name="obj"/> made by serializing it and reading it back through <paramref name="binder"/>.
		/// </summary>
		public static object CloneSerializableObject( object obj, SerializationBinder binder )
		{
			BinaryFormatter formatter = new BinaryFormatter();

			using ( MemoryStream stream = new MemoryStream() )
			{
				formatter.Serialize( stream, obj );
				stream.Position = 0;
				formatter.Binder = binder;
				return formatter.Deserialize( stream );
			}
		}

		#endregion // Methods
	}
}
