/*
 * Handles standard password encryption of a document. A 16 byte random salt and the password give
 * an AES key through SHA-1, and an encrypted verifier with its encrypted SHA-1 hash lets a
 * password be checked later. Create makes a new session for writing, LoadFromStream reads the
 * binary header for reading, and WriteToStream writes the same fields in the same order. Create or
 * UnlockWithPassword must set the key before CreateEncryptor or CreateDecryptor is used. Concat
 * and RandomBytes are shared with the agile session.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Infragistics.Documents.Core.MsoCrypto
{
	/// <summary>
	/// Standard encryption: AES in ECB mode with a key derived from the password by SHA-1, and a
	/// verifier that tells whether a password is right.
	/// </summary>
	internal sealed class StandardEncryptionSession
	{
		private const uint FlagsCryptoApiAes = 0x24;
		private const uint AlgIdAes128 = 0x660E;
		private const uint AlgIdAes256 = 0x6610;
		private const uint AlgIdHashSha1 = 0x8004;
		private const uint ProviderTypeAes = 0x18;
		private const int SpinCount = 50000;
		private const string CspName = "Microsoft Enhanced RSA and AES Cryptographic Provider";

		private uint _flags = FlagsCryptoApiAes;
		private uint _algId = AlgIdAes128;
		private uint _algIdHash = AlgIdHashSha1;
		private uint _keySize = 128;
		private uint _providerType = ProviderTypeAes;
		private string _cspName = CspName;
		private byte[] _salt;
		private byte[] _encryptedVerifier;
		private uint _verifierHashSize = 20;
		private byte[] _encryptedVerifierHash;
		private byte[] _key;

		private StandardEncryptionSession()
		{
		}

		/// <summary>
		/// A session with a new salt and verifier for the password.
		/// </summary>
		public static StandardEncryptionSession Create( byte[] passwordUnicode )
		{
			StandardEncryptionSession session = new StandardEncryptionSession();
			session._salt = RandomBytes( 16 );
			session._key = session.DeriveKey( passwordUnicode );

			byte[] verifier = RandomBytes( 16 );
			// The 20 byte SHA-1 hash sits in a 32 byte buffer with zero fill, making its length a
			// multiple of the 16 byte AES block, which the unpadded cipher needs.
			byte[] verifierHash = new byte[32];
			using ( SHA1 sha1 = SHA1.Create() )
				Buffer.BlockCopy( sha1.ComputeHash( verifier ), 0, verifierHash, 0, 20 );

			// One ECB encryptor serves both arrays, since ECB carries no state from block to
			// block.
			ICryptoTransform encryptor = session.CreateEncryptor();
			CryptoUtilities.TransformInPlace( encryptor, verifier, 0, verifier.Length );
			CryptoUtilities.TransformInPlace( encryptor, verifierHash, 0, verifierHash.Length );
			// The arrays passed in are stored as the encrypted values, so the transform is relied
			// on to work in place.
			session._encryptedVerifier = verifier;
			session._encryptedVerifierHash = verifierHash;
			return session;
		}

		/// <summary>
		/// Reads the flags, the encryption header and the verifier that follow the version.
		/// </summary>
		public static StandardEncryptionSession LoadFromStream( BinaryReader reader )
		{
			StandardEncryptionSession session = new StandardEncryptionSession();
			session._flags = reader.ReadUInt32();
			uint headerSize = reader.ReadUInt32();

			// The header is read whole and parsed from its own buffer. Its first 32 bytes are
			// eight 4 byte fields, and the rest is the provider name.
			BinaryReader header = new BinaryReader( new MemoryStream( reader.ReadBytes( (int)headerSize ) ) );
			header.ReadUInt32(); // flags again
			header.ReadUInt32(); // size extra
			session._algId = header.ReadUInt32();
			session._algIdHash = header.ReadUInt32();
			session._keySize = header.ReadUInt32();
			session._providerType = header.ReadUInt32();
			header.ReadUInt32(); // reserved
			header.ReadUInt32(); // reserved
			// The name is UTF-16 with a terminating zero, which TrimEnd drops. For example, a 10
			// character name plus terminator is 22 bytes, giving a header size of 32 + 22 = 54.
			session._cspName = Encoding.Unicode.GetString( header.ReadBytes( (int)( headerSize - 32 ) ) ).TrimEnd( '\0' );

			uint saltSize = reader.ReadUInt32();
			session._salt = reader.ReadBytes( (int)saltSize );
			session._encryptedVerifier = reader.ReadBytes( 16 );
			session._verifierHashSize = reader.ReadUInt32();
			// The verifier and its hash are read at fixed lengths of 16 and 32 bytes, whatever the
			// size field says.
			session._encryptedVerifierHash = reader.ReadBytes( 32 );
			return session;
		}

		public void WriteToStream( BinaryWriter writer )
		{
			byte[] cspName = Encoding.Unicode.GetBytes( _cspName + "\0" );

			writer.Write( _flags );
			// The header size counts the eight 4 byte fields plus the name with its terminator;
			// LoadFromStream uses this value to find the name's length.
			writer.Write( (uint)( 32 + cspName.Length ) );
			writer.Write( _flags );
			writer.Write( 0u );
			writer.Write( _algId );
			writer.Write( _algIdHash );
			writer.Write( _keySize );
			writer.Write( _providerType );
			writer.Write( 0u );
			writer.Write( 0u );
			// BinaryWriter writes byte arrays raw, with no length prefix, as the reader expects.
			writer.Write( cspName );

			writer.Write( (uint)_salt.Length );
			writer.Write( _salt );
			writer.Write( _encryptedVerifier );
			writer.Write( _verifierHashSize );
			writer.Write( _encryptedVerifierHash );
		}

		/// <summary>
		/// Derives the key and checks it against the verifier. An algorithm other than AES with
		/// SHA-1 calls the not-supported action.
		/// </summary>
		public bool UnlockWithPassword( byte[] passwordUnicode, Action throwEncryptionAlgorithmNotSupportedException )
		{
			// Only algorithm ids from AlgIdAes128 to AlgIdAes256 inclusive, together with SHA-1,
			// pass. Otherwise the caller's action runs, and false is returned if that action does
			// not throw.
			if ( _algId < AlgIdAes128 || _algId > AlgIdAes256 || _algIdHash != AlgIdHashSha1 )
			{
				throwEncryptionAlgorithmNotSupportedException();
				return false;
			}

			// The key is kept even when the check below fails, so the session holds a usable key
			// only after a true result.
			_key = this.DeriveKey( passwordUnicode );

			// Working on copies leaves the stored encrypted verifier as it was read, so a wrong
			// password can be retried and WriteToStream still writes the original.
			byte[] verifier = (byte[])_encryptedVerifier.Clone();
			byte[] verifierHash = (byte[])_encryptedVerifierHash.Clone();
			ICryptoTransform decryptor = this.CreateDecryptor();
			CryptoUtilities.TransformInPlace( decryptor, verifier, 0, verifier.Length );
			CryptoUtilities.TransformInPlace( decryptor, verifierHash, 0, verifierHash.Length );

			byte[] expected;
			using ( SHA1 sha1 = SHA1.Create() )
				expected = sha1.ComputeHash( verifier );

			// Only the 20 hash bytes are compared; the 12 bytes of zero fill are ignored.
			for ( int i = 0; i < expected.Length; i++ )
			{
				if ( expected[i] != verifierHash[i] )
					return false;
			}

			return true;
		}

		public ICryptoTransform CreateEncryptor()
		{
			return this.CreateAes().CreateEncryptor();
		}

		public ICryptoTransform CreateDecryptor()
		{
			return this.CreateAes().CreateDecryptor();
		}

		private Aes CreateAes()
		{
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.ECB;
			// Without padding, every input must be a whole number of 16 byte blocks; ECB needs no
			// IV.
			aes.Padding = PaddingMode.None;
			aes.KeySize = (int)_keySize;
			aes.Key = _key;
			return aes;
		}

		/// <summary>
		/// H0 = SHA1(salt + password), then 50,000 rounds of SHA1(round + H), then SHA1(H + block 0),
		/// stretched through the 0x36 and 0x5C pads to the key size.
		/// </summary>
		private byte[] DeriveKey( byte[] passwordUnicode )
		{
			using ( SHA1 sha1 = SHA1.Create() )
			{
				// The salt goes before the password, and each round prepends its number as four
				// BitConverter bytes.
				byte[] hash = sha1.ComputeHash( Concat( _salt, passwordUnicode ) );
				for ( int i = 0; i < SpinCount; i++ )
					hash = sha1.ComputeHash( Concat( BitConverter.GetBytes( i ), hash ) );
				// The final step appends the four bytes of block number 0.
				hash = sha1.ComputeHash( Concat( hash, BitConverter.GetBytes( 0 ) ) );

				// Each 64 byte pad buffer hashes to 20 bytes, giving 40 bytes in all. The key
				// takes the first 16 of them for 128 bits or the first 32 for 256 bits.
				byte[] x1 = sha1.ComputeHash( Pad( hash, 0x36 ) );
				byte[] x2 = sha1.ComputeHash( Pad( hash, 0x5C ) );
				byte[] key = new byte[_keySize / 8];
				Buffer.BlockCopy( Concat( x1, x2 ), 0, key, 0, key.Length );
				return key;
			}
		}

		private static byte[] Pad( byte[] hash, byte value )
		{
			// Builds 64 bytes: the hash XORed with value as far as the hash reaches, and value
			// alone beyond that. A 20 byte hash therefore leaves 44 bytes equal to value.
			byte[] buffer = new byte[64];
			for ( int i = 0; i < buffer.Length; i++ )
				buffer[i] = (byte)( value ^ ( i < hash.Length ? hash[i] : 0 ) );
			return buffer;
		}

		internal static byte[] Concat( byte[] first, byte[] second )
		{
			byte[] result = new byte[first.Length + second.Length];
			Buffer.BlockCopy( first, 0, result, 0, first.Length );
			Buffer.BlockCopy( second, 0, result, first.Length, second.Length );
			return result;
		}

		internal static byte[] RandomBytes( int count )
		{
			byte[] bytes = new byte[count];
			using ( RandomNumberGenerator random = RandomNumberGenerator.Create() )
				random.GetBytes( bytes );
			return bytes;
		}
	}
}
