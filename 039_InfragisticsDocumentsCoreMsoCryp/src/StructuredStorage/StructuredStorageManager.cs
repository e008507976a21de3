using System;
using System.IO;
using OpenMcdf;

namespace Infragistics.Documents.Core.StructuredStorage
{
	/// <summary>
	/// Reads and writes the files of a compound (structured storage) file. A path names storages
	/// and the stream in them, separated by backslashes. The store itself is OpenMcdf's.
	/// </summary>
	internal sealed class StructuredStorageManager : IDisposable
	{
		private static readonly byte[] Signature = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };

		private RootStorage _root;

		public StructuredStorageManager( Stream stream, bool readOnly )
		{
			_root = readOnly
				? RootStorage.Open( stream, StorageModeFlags.LeaveOpen )
				: RootStorage.Create( stream, OpenMcdf.Version.V3, StorageModeFlags.LeaveOpen );
		}

		/// <summary>
		/// Tells whether the stream starts (at its position) with the compound file signature;
		/// the position is restored.
		/// </summary>
		public static bool IsStructuredStorageStream( Stream stream )
		{
			long position = stream.Position;
			byte[] header = new byte[Signature.Length];
			int read = stream.Read( header, 0, header.Length );
			stream.Position = position;

			if ( read != header.Length )
				return false;

			for ( int i = 0; i < header.Length; i++ )
			{
				if ( header[i] != Signature[i] )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the stream at the path, or null when a storage or the stream is missing.
		/// </summary>
		public Stream GetFileStream( string path )
		{
			string[] names = path.Split( '\\' );
			Storage storage = _root;

			for ( int i = 0; i < names.Length - 1; i++ )
			{
				if ( !storage.TryOpenStorage( names[i], out storage ) )
					return null;
			}

			CfbStream stream;
			return storage.TryOpenStream( names[names.Length - 1], out stream ) ? stream : null;
		}

		/// <summary>
		/// Creates the stream at the path, and the storages on the way that do not exist yet.
		/// </summary>
		public Stream AddFile( string path )
		{
			string[] names = path.Split( '\\' );
			Storage storage = _root;

			for ( int i = 0; i < names.Length - 1; i++ )
			{
				Storage child;
				storage = storage.TryOpenStorage( names[i], out child ) ? child : storage.CreateStorage( names[i] );
			}

			return storage.CreateStream( names[names.Length - 1] );
		}

		public void Dispose()
		{
			if ( _root != null )
			{
				_root.Dispose();
				_root = null;
			}
		}
	}
}
