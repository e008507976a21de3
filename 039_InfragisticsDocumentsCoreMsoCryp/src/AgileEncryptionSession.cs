/*
 * Carries out agile password encryption of a document package. A session is either made new by
 * SetPassword, or read by LoadFromStream and then opened by UnlockWithPassword; both paths leave
 * the secret key and HMAC key in memory, and every later step needs them. Package bytes pass
 * through AgileEncryptedStream, which encrypts them segment by segment through CryptSegment.
 * Writing runs SetPassword, then writing and disposing the encrypted stream, then
 * AddIntegrityCheck over the result, then WriteToStream. Reading runs LoadFromStream,
 * UnlockWithPassword, DoIntegrityCheck and then the stream.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Infragistics.Documents.Core.MsoCrypto
{
	/// <summary>
	/// Holds cipher settings. Block size is kept in bits here, although the XML carries it in
	/// bytes.
	/// </summary>
	internal sealed class CipherConfig
	{
		public int BlockBits { get; set; }
		public int KeyBits { get; set; }
		public string Mode { get; set; }
		public string Name { get; set; }
	}

	internal sealed class HashConfig
	{
		public int HashBits { get; set; }
		public string Name { get; set; }
	}

	/// <summary>
	/// Holds the settings of the password key encryptor, which may differ from the data settings.
	/// SpinCount is how many extra hash rounds PasswordCrypt runs.
	/// </summary>
	internal sealed class PasswordKeyEncryptorConfig
	{
		public CipherConfig CipherConfig { get; set; }
		public HashConfig HashConfig { get; set; }
		public int SaltSize { get; set; }
		public int SpinCount { get; set; }
	}

	internal sealed class AgileEncryptionConfig
	{
		public CipherConfig CipherConfig { get; set; }
		public HashConfig HashConfig { get; set; }
		public PasswordKeyEncryptorConfig PasswordKeyEncryptorConfig { get; set; }
		public int SaltSize { get; set; }
	}

	/// <summary>
	/// Agile encryption: the package is encrypted in 4096 byte segments with a random key, which
	/// is kept encrypted under a key derived from the password; an HMAC guards the package. The
	/// settings travel as XML in the EncryptionInfo stream.
	/// </summary>
	internal sealed class AgileEncryptionSession
	{
		private const string EncryptionNamespace = "http://schemas.microsoft.com/office/2006/encryption";
		private const string PasswordNamespace = "http://schemas.microsoft.com/office/2006/keyEncryptor/password";

		/// <summary>
		/// Fixed block keys, one for each derived value, so the same password or salt yields a
		/// different key or IV for each purpose.
		/// </summary>
		private static readonly byte[] VerifierHashInputBlockKey = { 0xfe, 0xa7, 0xd2, 0x76, 0x3b, 0x4b, 0x9e, 0x79 };
		private static readonly byte[] VerifierHashValueBlockKey = { 0xd7, 0xaa, 0x0f, 0x6d, 0x30, 0x61, 0x34, 0x4e };
		private static readonly byte[] KeyValueBlockKey = { 0x14, 0x6e, 0x0b, 0xe7, 0xab, 0xac, 0xd0, 0xd6 };
		private static readonly byte[] HmacKeyBlockKey = { 0x5f, 0xb2, 0xad, 0x01, 0x0c, 0xb9, 0xe1, 0xf6 };
		private static readonly byte[] HmacValueBlockKey = { 0xa0, 0x67, 0x7f, 0x02, 0xb2, 0x2c, 0x84, 0x33 };

		private readonly AgileEncryptionConfig _config;
		/// <summary>
		/// _keyDataSalt feeds every BlockIv and _passwordSalt feeds every PasswordCrypt; both are
		/// written to and read back from the XML.
		/// </summary>
		private byte[] _keyDataSalt;
		private byte[] _passwordSalt;
		private byte[] _encryptedVerifierHashInput;
		private byte[] _encryptedVerifierHashValue;
		private byte[] _encryptedKeyValue;
		private byte[] _encryptedHmacKey;
		private byte[] _encryptedHmacValue;
		/// <summary>
		/// The plain keys, set only by SetPassword or by a successful UnlockWithPassword; data
		/// encryption and the HMAC depend on them.
		/// </summary>
		private byte[] _secretKey;
		private byte[] _hmacKey;

		public AgileEncryptionSession( AgileEncryptionConfig config )
		{
			_config = config;
		}

		private PasswordKeyEncryptorConfig KeyEncryptor
		{
			get { return _config.PasswordKeyEncryptorConfig; }
		}

		/// <summary>
		/// Makes a new secret key and HMAC key and locks them under the password.
		/// </summary>
		public void SetPassword( byte[] passwordUnicode )
		{
			// Salts and keys are made first, because the encryptions below read them through
			// BlockIv and DataCrypt.
			_keyDataSalt = StandardEncryptionSession.RandomBytes( _config.SaltSize );
			_passwordSalt = StandardEncryptionSession.RandomBytes( this.KeyEncryptor.SaltSize );
			_secretKey = StandardEncryptionSession.RandomBytes( _config.CipherConfig.KeyBits / 8 );
			_hmacKey = StandardEncryptionSession.RandomBytes( _config.HashConfig.HashBits / 8 );

			// The verifier input is random and as long as the password salt. Its hash, stored
			// encrypted beside it, lets UnlockWithPassword recognise a right password without
			// touching the data.
			byte[] verifierHashInput = StandardEncryptionSession.RandomBytes( this.KeyEncryptor.SaltSize );
			byte[] verifierHashValue;
			using ( HashAlgorithm hash = CreateHash( this.KeyEncryptor.HashConfig ) )
				verifierHashValue = hash.ComputeHash( verifierHashInput );

			_encryptedVerifierHashInput = this.PasswordCrypt( passwordUnicode, VerifierHashInputBlockKey, verifierHashInput, true );
			_encryptedVerifierHashValue = this.PasswordCrypt( passwordUnicode, VerifierHashValueBlockKey, verifierHashValue, true );
			_encryptedKeyValue = this.PasswordCrypt( passwordUnicode, KeyValueBlockKey, _secretKey, true );
			// The HMAC key is locked under the secret key rather than the password, so it can only
			// be recovered after the key value is.
			_encryptedHmacKey = this.DataCrypt( this.BlockIv( HmacKeyBlockKey ), _hmacKey, true );
		}

		/// <summary>
		/// Checks the password against the verifier and, when right, takes the secret key.
		/// </summary>
		public bool UnlockWithPassword( byte[] passwordUnicode )
		{
			// Decryption returns whole cipher blocks, so the input is cut back to the salt size
			// before hashing; with a 16 byte salt and 16 byte blocks, nothing is cut.
			byte[] verifierHashInput = this.PasswordCrypt( passwordUnicode, VerifierHashInputBlockKey, _encryptedVerifierHashInput, false );
			byte[] verifierHashValue = this.PasswordCrypt( passwordUnicode, VerifierHashValueBlockKey, _encryptedVerifierHashValue, false );

			byte[] expected;
			using ( HashAlgorithm hash = CreateHash( this.KeyEncryptor.HashConfig ) )
				expected = hash.ComputeHash( Truncate( verifierHashInput, this.KeyEncryptor.SaltSize ) );

			// This is a prefix test because the stored hash was zero padded to whole blocks. For
			// example, a 20 byte SHA-1 hash is stored as 32 bytes, and only the first 20 are
			// compared.
			if ( !StartsWith( verifierHashValue, expected ) )
				return false;

			// Truncation drops the block padding. A 256 bit key is 32 bytes, already a whole
			// number of 16 byte blocks; a 20 byte HMAC key comes back as 32 bytes and is cut to
			// 20.
			_secretKey = Truncate( this.PasswordCrypt( passwordUnicode, KeyValueBlockKey, _encryptedKeyValue, false ), _config.CipherConfig.KeyBits / 8 );
			_hmacKey = Truncate( this.DataCrypt( this.BlockIv( HmacKeyBlockKey ), _encryptedHmacKey, false ), _config.HashConfig.HashBits / 8 );
			return true;
		}

		/// <summary>
		/// A stream over the package: what is written to it goes encrypted into the given stream;
		/// what is read from it is the given stream decrypted.
		/// </summary>
		public AgileEncryptedStream GetEncryptedStream( Stream stream )
		{
			return new AgileEncryptedStream( this, stream );
		}

		/// <summary>
		/// Computes the HMAC of the whole encrypted package stream and keeps it, encrypted, for the
		/// EncryptionInfo stream.
		/// </summary>
		public void AddIntegrityCheck( Stream encryptedPackageStream )
		{
			// Needs the HMAC key and the finished encrypted package. WriteToStream encodes the
			// value set here, so this has to run before it.
			_encryptedHmacValue = this.DataCrypt( this.BlockIv( HmacValueBlockKey ), this.ComputeHmac( encryptedPackageStream ), true );
		}

		public bool DoIntegrityCheck( Stream encryptedPackageStream )
		{
			// The decrypted stored value carries block padding, so the freshly computed HMAC is
			// tested as its prefix.
			byte[] expected = this.DataCrypt( this.BlockIv( HmacValueBlockKey ), _encryptedHmacValue, false );
			return StartsWith( expected, this.ComputeHmac( encryptedPackageStream ) );
		}

		public void WriteToStream( Stream stream )
		{
			CipherConfig cipher = _config.CipherConfig;
			HashConfig hash = _config.HashConfig;
			PasswordKeyEncryptorConfig encryptor = this.KeyEncryptor;

			StringBuilder xml = new StringBuilder();
			xml.Append( "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n" );
			// The XML is built by hand, with block and hash sizes in bytes and key size in bits,
			// matching what ReadCipher and ReadHash read back.
			xml.AppendFormat( "<encryption xmlns=\"{0}\" xmlns:p=\"{1}\">", EncryptionNamespace, PasswordNamespace );
			xml.AppendFormat( "<keyData {0} saltValue=\"{1}\"/>", Attributes( _config.SaltSize, cipher, hash ), Convert.ToBase64String( _keyDataSalt ) );
			xml.AppendFormat( "<dataIntegrity encryptedHmacKey=\"{0}\" encryptedHmacValue=\"{1}\"/>", Convert.ToBase64String( _encryptedHmacKey ), Convert.ToBase64String( _encryptedHmacValue ) );
			xml.AppendFormat( "<keyEncryptors><keyEncryptor uri=\"{0}\">", PasswordNamespace );
			xml.AppendFormat( "<p:encryptedKey spinCount=\"{0}\" {1} saltValue=\"{2}\" encryptedVerifierHashInput=\"{3}\" encryptedVerifierHashValue=\"{4}\" encryptedKeyValue=\"{5}\"/>",
				encryptor.SpinCount, Attributes( encryptor.SaltSize, encryptor.CipherConfig, encryptor.HashConfig ), Convert.ToBase64String( _passwordSalt ),
				Convert.ToBase64String( _encryptedVerifierHashInput ), Convert.ToBase64String( _encryptedVerifierHashValue ), Convert.ToBase64String( _encryptedKeyValue ) );
			xml.Append( "</keyEncryptor></keyEncryptors></encryption>" );

			byte[] bytes = Encoding.UTF8.GetBytes( xml.ToString() );
			// Four BitConverter bytes go before the XML; LoadFromStream reads and skips four bytes
			// in the same place.
			stream.Write( BitConverter.GetBytes( 0x40u ), 0, 4 );
			stream.Write( bytes, 0, bytes.Length );
		}

		/// <summary>
		/// Reads the settings after the version. A cipher other than AES in CBC mode, or a hash that
		/// is not served, throws InvalidOperationException.
		/// </summary>
		public static AgileEncryptionSession LoadFromStream( Stream stream )
		{
			byte[] reserved = new byte[4];
			// These four bytes are not checked.
			stream.Read( reserved, 0, 4 );

			XmlDocument document = new XmlDocument();
			document.Load( stream );
			XmlNamespaceManager namespaces = new XmlNamespaceManager( document.NameTable );
			namespaces.AddNamespace( "e", EncryptionNamespace );
			namespaces.AddNamespace( "p", PasswordNamespace );

			XmlElement keyData = (XmlElement)document.SelectSingleNode( "/e:encryption/e:keyData", namespaces );
			XmlElement dataIntegrity = (XmlElement)document.SelectSingleNode( "/e:encryption/e:dataIntegrity", namespaces );
			XmlElement encryptedKey = (XmlElement)document.SelectSingleNode( "/e:encryption/e:keyEncryptors/e:keyEncryptor/p:encryptedKey", namespaces );
			// If any of the three elements is missing, this throws InvalidOperationException
			// before any attribute is read.
			if ( keyData == null || dataIntegrity == null || encryptedKey == null )
				throw new InvalidOperationException();

			// ReadCipher and ReadHash throw for settings the session cannot use, so a session is
			// only ever built from usable settings.
			AgileEncryptionSession session = new AgileEncryptionSession( new AgileEncryptionConfig
			{
				CipherConfig = ReadCipher( keyData ),
				HashConfig = ReadHash( keyData ),
				SaltSize = int.Parse( keyData.GetAttribute( "saltSize" ) ),
				PasswordKeyEncryptorConfig = new PasswordKeyEncryptorConfig
				{
					CipherConfig = ReadCipher( encryptedKey ),
					HashConfig = ReadHash( encryptedKey ),
					SaltSize = int.Parse( encryptedKey.GetAttribute( "saltSize" ) ),
					SpinCount = int.Parse( encryptedKey.GetAttribute( "spinCount" ) )
				}
			} );

			// Only salts and encrypted values are loaded; the plain keys stay unset until
			// UnlockWithPassword succeeds.
			session._keyDataSalt = Convert.FromBase64String( keyData.GetAttribute( "saltValue" ) );
			session._encryptedHmacKey = Convert.FromBase64String( dataIntegrity.GetAttribute( "encryptedHmacKey" ) );
			session._encryptedHmacValue = Convert.FromBase64String( dataIntegrity.GetAttribute( "encryptedHmacValue" ) );
			session._passwordSalt = Convert.FromBase64String( encryptedKey.GetAttribute( "saltValue" ) );
			session._encryptedVerifierHashInput = Convert.FromBase64String( encryptedKey.GetAttribute( "encryptedVerifierHashInput" ) );
			session._encryptedVerifierHashValue = Convert.FromBase64String( encryptedKey.GetAttribute( "encryptedVerifierHashValue" ) );
			session._encryptedKeyValue = Convert.FromBase64String( encryptedKey.GetAttribute( "encryptedKeyValue" ) );
			return session;
		}

		/// <summary>
		/// Encrypts or decrypts one 4096 byte segment of the package; its IV comes from its index.
		/// </summary>
		internal byte[] CryptSegment( int index, byte[] data, bool encrypt )
		{
			// Using the segment index in place of a block key gives every segment its own IV, so
			// segments can be handled one at a time. For example, segment 2 uses the hash of the
			// key data salt followed by the four bytes BitConverter gives for 2.
			return this.DataCrypt( this.BlockIv( BitConverter.GetBytes( index ) ), data, encrypt );
		}

		internal int BlockSize
		{
			get { return _config.CipherConfig.BlockBits / 8; }
		}

		private byte[] ComputeHmac( Stream stream )
		{
			// Rewinds before hashing so the whole stream counts, and again afterwards so the
			// caller can read it from the start.
			stream.Position = 0;
			using ( HMAC hmac = HMAC.Create( "HMAC" + _config.HashConfig.Name ) )
			{
				hmac.Key = _hmacKey;
				byte[] result = hmac.ComputeHash( stream );
				stream.Position = 0;
				return result;
			}
		}

		private byte[] BlockIv( byte[] blockKey )
		{
			using ( HashAlgorithm hash = CreateHash( _config.HashConfig ) )
				return Fit( hash.ComputeHash( StandardEncryptionSession.Concat( _keyDataSalt, blockKey ) ), this.BlockSize, 0x36 );
		}

		private byte[] DataCrypt( byte[] iv, byte[] data, bool encrypt )
		{
			return Crypt( _config.CipherConfig, _secretKey, iv, data, encrypt );
		}

		/// <summary>
		/// H0 = H(salt + password), spinCount rounds of H(round + H), then H(H + block key), fitted
		/// to the key size; the salt is the IV.
		/// </summary>
		private byte[] PasswordCrypt( byte[] passwordUnicode, byte[] blockKey, byte[] data, bool encrypt )
		{
			PasswordKeyEncryptorConfig config = this.KeyEncryptor;
			byte[] key;
			using ( HashAlgorithm hash = CreateHash( config.HashConfig ) )
			{
				// The salt goes before the password. Each round then prepends its round number as
				// four BitConverter bytes to the previous hash.
				byte[] h = hash.ComputeHash( StandardEncryptionSession.Concat( _passwordSalt, passwordUnicode ) );
				for ( int i = 0; i < config.SpinCount; i++ )
					h = hash.ComputeHash( StandardEncryptionSession.Concat( BitConverter.GetBytes( i ), h ) );
				// The block key makes each purpose's key differ; a 64 byte hash fitted to a 256
				// bit key keeps its first 32 bytes.
				key = Fit( hash.ComputeHash( StandardEncryptionSession.Concat( h, blockKey ) ), config.CipherConfig.KeyBits / 8, 0x36 );
			}

			// The password salt, fitted to one block, serves as the IV.
			return Crypt( config.CipherConfig, key, Fit( _passwordSalt, config.CipherConfig.BlockBits / 8, 0x36 ), data, encrypt );
		}

		private static byte[] Crypt( CipherConfig cipher, byte[] key, byte[] iv, byte[] data, bool encrypt )
		{
			using ( Aes aes = Aes.Create() )
			{
				aes.Mode = CipherMode.CBC;
				// Without a padding mode, the length is made a block multiple by hand below, and
				// the output keeps the padded length.
				aes.Padding = PaddingMode.None;
				aes.KeySize = cipher.KeyBits;
				aes.Key = key;
				aes.IV = iv;

				int blockSize = cipher.BlockBits / 8;
				// Rounds the length up with zero bytes: 20 bytes with 16 byte blocks gives (20 +
				// 15) / 16 * 16 = 32. Decryption therefore returns the padded length, and callers
				// cut it back.
				byte[] buffer = Fit( data, ( data.Length + blockSize - 1 ) / blockSize * blockSize, 0 );
				using ( ICryptoTransform transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor() )
					return transform.TransformFinalBlock( buffer, 0, buffer.Length );
			}
		}

		private static HashAlgorithm CreateHash( HashConfig config )
		{
			// The configured name goes straight to HashAlgorithm.Create. A name it does not know
			// gives null, which becomes InvalidOperationException.
			HashAlgorithm hash = HashAlgorithm.Create( config.Name );
			if ( hash == null )
				throw new InvalidOperationException();
			return hash;
		}

		private static CipherConfig ReadCipher( XmlElement element )
		{
			CipherConfig cipher = new CipherConfig
			{
				BlockBits = int.Parse( element.GetAttribute( "blockSize" ) ) * 8,
				KeyBits = int.Parse( element.GetAttribute( "keyBits" ) ),
				Mode = element.GetAttribute( "cipherChaining" ),
				Name = element.GetAttribute( "cipherAlgorithm" )
			};

			// Only AES with CBC chaining is accepted, the one cipher Crypt uses.
			if ( cipher.Name != "AES" || cipher.Mode != "ChainingModeCBC" )
				throw new InvalidOperationException();

			return cipher;
		}

		private static HashConfig ReadHash( XmlElement element )
		{
			HashConfig hash = new HashConfig
			{
				HashBits = int.Parse( element.GetAttribute( "hashSize" ) ) * 8,
				Name = element.GetAttribute( "hashAlgorithm" )
			};
			// Creating and disposing a hash here checks, at load time, that the named algorithm
			// exists.
			CreateHash( hash ).Dispose();
			return hash;
		}

		private static string Attributes( int saltSize, CipherConfig cipher, HashConfig hash )
		{
			return string.Format( "saltSize=\"{0}\" blockSize=\"{1}\" keyBits=\"{2}\" hashSize=\"{3}\" cipherAlgorithm=\"{4}\" cipherChaining=\"{5}\" hashAlgorithm=\"{6}\"",
				saltSize, cipher.BlockBits / 8, cipher.KeyBits, hash.HashBits / 8, cipher.Name, cipher.Mode, hash.Name );
		}

		/// <summary>
		/// Copies up to length bytes and fills the rest with pad, so it both truncates and extends.
		/// For example, a 10 byte array fitted to 16 gains six pad bytes.
		/// </summary>
		private static byte[] Fit( byte[] bytes, int length, byte pad )
		{
			byte[] result = new byte[length];
			for ( int i = 0; i < length; i++ )
				result[i] = i < bytes.Length ? bytes[i] : pad;
			return result;
		}

		private static byte[] Truncate( byte[] bytes, int length )
		{
			// Never lengthens, because the length is capped at the array's own.
			return Fit( bytes, Math.Min( length, bytes.Length ), 0 );
		}

		private static bool StartsWith( byte[] bytes, byte[] prefix )
		{
			// A shorter array cannot hold the prefix.
			if ( bytes.Length < prefix.Length )
				return false;

			for ( int i = 0; i < prefix.Length; i++ )
			{
				if ( bytes[i] != prefix[i] )
					return false;
			}

			return true;
		}
	}

	/// <summary>
	/// The package of an agile session. Written to, it keeps the plain package and, when disposed,
	/// writes its size and its encrypted segments to the underlying stream. Read from, it gives the
	/// decrypted package of the underlying stream.
	/// </summary>
	internal sealed class AgileEncryptedStream : Stream
	{
		/// <summary>
		/// The number of plain bytes per segment; each segment is encrypted on its own, with its
		/// index as the source of its IV.
		/// </summary>
		private const int SegmentLength = 4096;

		private readonly AgileEncryptionSession _session;
		private readonly Stream _underlying;
		/// <summary>
		/// Holds the whole plain package in memory, in both modes.
		/// </summary>
		private readonly MemoryStream _plain = new MemoryStream();
		private readonly bool _writing;

		public AgileEncryptedStream( AgileEncryptionSession session, Stream underlying )
		{
			_session = session;
			_underlying = underlying;
			// An empty underlying stream means a new package is being written; anything else is
			// read and decrypted at once.
			_writing = underlying.Length == 0;

			if ( _writing )
				return;

			BinaryReader reader = new BinaryReader( underlying );
			// The first eight bytes hold the plain size, which tells where the last segment's
			// block padding begins.
			long size = (long)reader.ReadUInt64();
			for ( int index = 0; _plain.Length < size; index++ )
			{
				byte[] segment = reader.ReadBytes( SegmentLength );
				// The underlying stream ended before the stated size was reached.
				if ( segment.Length == 0 )
					throw new EndOfStreamException();
				segment = _session.CryptSegment( index, segment, false );
				// Keeps only as many bytes as are still missing. With size 5000, segment 0 gives
				// 4096 bytes; segment 1 is read as the 912 encrypted bytes that remain, and only
				// 904 are kept.
				_plain.Write( segment, 0, (int)Math.Min( segment.Length, size - _plain.Length ) );
			}
			// Rewinds so reading starts at the beginning of the package.
			_plain.Position = 0;
		}

		public override bool CanRead { get { return !_writing; } }
		public override bool CanSeek { get { return true; } }
		public override bool CanWrite { get { return _writing; } }
		public override long Length { get { return _plain.Length; } }

		public override long Position
		{
			get { return _plain.Position; }
			set { _plain.Position = value; }
		}

		public override void Flush()
		{
		}

		public override int Read( byte[] buffer, int offset, int count )
		{
			return _plain.Read( buffer, offset, count );
		}

		public override long Seek( long offset, SeekOrigin origin )
		{
			return _plain.Seek( offset, origin );
		}

		public override void SetLength( long value )
		{
			_plain.SetLength( value );
		}

		public override void Write( byte[] buffer, int offset, int count )
		{
			_plain.Write( buffer, offset, count );
		}

		protected override void Dispose( bool disposing )
		{
			// All encryption happens here, so the underlying stream holds nothing until dispose,
			// and AddIntegrityCheck must come after it.
			if ( disposing && _writing )
			{
				byte[] plain = _plain.ToArray();
				_underlying.Write( BitConverter.GetBytes( (ulong)plain.Length ), 0, 8 );
				for ( int index = 0; index * SegmentLength < plain.Length; index++ )
				{
					// The last segment takes only what is left: 5000 bytes give 4096 and then 904,
					// which CryptSegment pads to 912.
					byte[] segment = new byte[Math.Min( SegmentLength, plain.Length - index * SegmentLength )];
					Buffer.BlockCopy( plain, index * SegmentLength, segment, 0, segment.Length );
					segment = _session.CryptSegment( index, segment, true );
					_underlying.Write( segment, 0, segment.Length );
				}
			}

			base.Dispose( disposing );
		}
	}
}
