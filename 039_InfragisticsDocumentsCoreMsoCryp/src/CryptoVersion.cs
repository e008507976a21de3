using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Infragistics.Documents.Core.MsoCrypto
{
	/// <summary>
	/// The major and minor version pair that heads the encryption and data space streams.
	/// </summary>
	internal sealed class CryptoVersion
	{
		public static readonly CryptoVersion Version1_0 = new CryptoVersion( 1, 0 );
		public static readonly CryptoVersion Standard = new CryptoVersion( 4, 2 );
		public static readonly CryptoVersion Agile = new CryptoVersion( 4, 4 );

		public readonly ushort VMajor;
		public readonly ushort VMinor;

		public CryptoVersion( ushort vMajor, ushort vMinor )
		{
			this.VMajor = vMajor;
			this.VMinor = vMinor;
		}

		public bool IsStandard
		{
			get { return ( this.VMajor == 2 || this.VMajor == 3 || this.VMajor == 4 ) && this.VMinor == 2; }
		}

		public bool IsExtensible
		{
			get { return ( this.VMajor == 3 || this.VMajor == 4 ) && this.VMinor == 3; }
		}

		public bool IsAgile
		{
			get { return this.VMajor == 4 && this.VMinor == 4; }
		}

		public static CryptoVersion Read( BinaryReader reader )
		{
			ushort vMajor = reader.ReadUInt16();
			return new CryptoVersion( vMajor, reader.ReadUInt16() );
		}

		public void Write( BinaryWriter writer )
		{
			writer.Write( this.VMajor );
			writer.Write( this.VMinor );
		}

		public void Write( Stream stream )
		{
			stream.Write( BitConverter.GetBytes( this.VMajor ), 0, 2 );
			stream.Write( BitConverter.GetBytes( this.VMinor ), 0, 2 );
		}
	}

	/// <summary>
	/// Length-prefixed strings of the data space streams, and block transforms.
	/// </summary>
	internal static class CryptoUtilities
	{
		/// <summary>
		/// A UTF-16 string after its byte count, padded to a multiple of 4 bytes.
		/// </summary>
		public static string ReadUnicodeLpP4( BinaryReader reader )
		{
			int length = (int)reader.ReadUInt32();
			string value = Encoding.Unicode.GetString( reader.ReadBytes( length ) );
			SkipPadding( reader, length );
			return value;
		}

		public static void WriteUnicodeLpP4( string value, BinaryWriter writer )
		{
			WriteLpP4( Encoding.Unicode.GetBytes( value ), writer );
		}

		/// <summary>
		/// A UTF-8 string after its byte count, padded to a multiple of 4 bytes; a count of 0 is null.
		/// </summary>
		public static string ReadUTF8LpP4( BinaryReader reader )
		{
			int length = (int)reader.ReadUInt32();
			if ( length == 0 )
				return null;

			byte[] bytes = reader.ReadBytes( length );
			if ( bytes.Length != length )
				throw new EndOfStreamException();

			SkipPadding( reader, length );
			return Encoding.UTF8.GetString( bytes );
		}

		public static void WriteUTF8LpP4( string value, BinaryWriter writer )
		{
			WriteLpP4( value == null ? new byte[0] : Encoding.UTF8.GetBytes( value ), writer );
		}

		/// <summary>
		/// Runs the transform over whole blocks of the buffer, writing the result over them.
		/// </summary>
		public static void TransformInPlace( ICryptoTransform transform, byte[] buffer, int offset, int count )
		{
			for ( int i = 0; i < count; i += transform.InputBlockSize )
				transform.TransformBlock( buffer, offset + i, transform.InputBlockSize, buffer, offset + i );
		}

		private static void WriteLpP4( byte[] bytes, BinaryWriter writer )
		{
			writer.Write( (uint)bytes.Length );
			writer.Write( bytes );
			for ( int i = bytes.Length; i % 4 != 0; i++ )
				writer.Write( (byte)0 );
		}

		private static void SkipPadding( BinaryReader reader, int length )
		{
			if ( length % 4 != 0 )
				reader.ReadBytes( 4 - length % 4 );
		}
	}

	/// <summary>
	/// How a package is encrypted in the compound file.
	/// </summary>
	internal enum OleDataSpacesEncryptionMode
	{
		Agile,
		Standard
	}
}

namespace Infragistics.Documents.Core
{
	/// <summary>
	/// Thrown when an encrypted document is opened without the right password.
	/// </summary>
	public class DocumentEncryptedException : Exception
	{
		public DocumentEncryptedException( string message )
			: base( message )
		{
		}
	}
}
