/*
 * Reads and writes password-protected structured storage containers that wrap a package, choosing
 * between agile and standard encryption. On save, WriteDataSpaceFiles first writes the data space
 * metadata streams (version, map, definition and transform info). The package is then serialized
 * by the caller's callback and stored encrypted, followed by the EncryptionInfo stream. On load,
 * TryDecrypt parses the same metadata to find the protected stream. It reads the version at the
 * start of EncryptionInfo, unlocks the matching session with the caller's password and hands the
 * decrypted package to a callback. The nested types are small binary records with paired Read and
 * Write methods; some Write methods patch a uint length afterwards, so the target stream must be
 * seekable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Infragistics.Documents.Core.StructuredStorage;

namespace Infragistics.Documents.Core.MsoCrypto
{
    //  https://msdn.microsoft.com/en-us/library/dd907538(v=office.12).aspx
    //  https://msdn.microsoft.com/en-us/library/cc313071(v=office.12).aspx
    //  https://msdn.microsoft.com/en-us/library/cc313091(v=office.12).aspx
    //  https://msdn.microsoft.com/en-us/library/cc313106(v=office.12).aspx
    //  https://msdn.microsoft.com/en-us/library/cc445777(v=office.12).aspx

    internal static class OleDataSpaces
    {
        #region Constants

        /// <summary>
        /// Feature and transform identifiers written into the Version stream and the transform
        /// header on save; on load they are parsed but never compared.
        /// </summary>
        private const string MicrosoftContainerDataSpacesFeatureName = "Microsoft.Container.DataSpaces";
        private const string MicrosoftContainerEncryptionTransformId = "{FF9A3F03-56EF-4613-BDD5-5A41C1D07246}";
        private const string MicrosoftContainerEncryptionTransformName = "Microsoft.Container.EncryptionTransform";

        /// <summary>
        /// Full stream paths inside the container; DataSpaceInfoDirectoryName ends with a separator
        /// so a data space name can be appended to it directly.
        /// </summary>
        private const string DataSpaceMapFileName = "\x0006DataSpaces\\DataSpaceMap";
        private const string DataSpaceInfoDirectoryName = "\x0006DataSpaces\\DataSpaceInfo\\";
        private const string StrongEncryptionTransformDirectoryName = "StrongEncryptionTransform";
        private const string TransformInfoDirectoryName = "\x0006DataSpaces\\TransformInfo";
        private const string VersionFileName = "\x0006DataSpaces\\Version";

        /// <summary>
        /// Stream and data space names written on save; EncryptedPackageFileName is also the
        /// fallback protected stream when no data space map names one.
        /// </summary>
        private const string EncryptionInfoFileName = "EncryptionInfo";
        private const string EncryptedPackageFileName = "EncryptedPackage";
        private const string PrimaryFileName = "\x0006Primary";
        private const string StrongEncryptionDataSpaceFileName = "StrongEncryptionDataSpace";

        #endregion Constants

        #region Public Methods

        /// <summary>
        /// Dispatches on the requested mode; any mode other than Agile or Standard falls through
        /// the switch and writes nothing to the stream.
        /// </summary>
        public static void Encrypt(Stream stream, OleDataSpacesEncryptionMode encryptionMode, byte[] passwordUnicode, Action<Stream> savePackageAction)
        {
            switch (encryptionMode)
            {
                case OleDataSpacesEncryptionMode.Agile:
                    EncryptAgile(stream, passwordUnicode, savePackageAction);
                    break;
                case OleDataSpacesEncryptionMode.Standard:
                    EncryptStandard(stream, passwordUnicode, savePackageAction);
                    break;
            }
        }

        /// <summary>
        /// True only when both the EncryptionInfo and the EncryptedPackage streams exist at the
        /// root of the storage; the data space metadata is not consulted.
        /// </summary>
        public static bool IsEncrypted(StructuredStorageManager manager)
        {
            return manager.GetFileStream(EncryptionInfoFileName) != null &&
                manager.GetFileStream(EncryptedPackageFileName) != null;
        }

        /// <summary>
        /// Returns false, leaving the stream where it was, when the input is not structured storage
        /// or has no EncryptionInfo stream. It returns true once loadPackageAction has been given
        /// the decrypted package. The other outcomes go through the supplied exception callbacks or
        /// through the false returns of the scheme-specific helpers.
        /// </summary>
        public static bool TryDecrypt(Stream stream, Func<byte[]> getPasswordUnicode, Action<Stream, OleDataSpacesEncryptionMode> loadPackageAction, Action throwInvalidPasswordException, Action throwEncryptionAlgorithmNotSupportedException)
        {
            if (!StructuredStorageManager.IsStructuredStorageStream(stream))
                return false;

            // Saved so a non-encrypted storage can be handed back to the caller positioned as it
            // came in.
            long streamStartPosition = stream.Position;

            using (StructuredStorageManager manager = new StructuredStorageManager(stream, readOnly: true))
            {
                string encryptedPackageFileName;
                DataSpaceDefinition dataSpaceDefinition;

                // The Version stream is optional; when it is present it is parsed only to consume
                // it, and the values read are discarded.
                using (Stream versionStream = manager.GetFileStream(VersionFileName))
                {
                    if (versionStream != null)
                    {
                        using (BinaryReader versionReader = new BinaryReader(versionStream))
                        {
                            DataSpaceVersionsInfo.Read(versionReader);
                        }
                    }
                }

                // Both outputs stay null when the map is missing or empty, or the first entry has
                // no reference components.
                ReadDataSpaceFiles(manager, out encryptedPackageFileName, out dataSpaceDefinition);

                // Falls back to the default package name when the map supplied no path, so
                // containers without data space metadata can still be read.
                if (encryptedPackageFileName == null)
                    encryptedPackageFileName = EncryptedPackageFileName;

                // Without an EncryptionInfo stream nothing is decrypted and control drops through
                // to the position reset below.
                using (Stream encryptionInfoStream = manager.GetFileStream(EncryptionInfoFileName))
                {
                    if (encryptionInfoStream != null)
                    {
                        using (BinaryReader encryptionInfoReader = new BinaryReader(encryptionInfoStream))
                        {
                            var version = CryptoVersion.Read(encryptionInfoReader);
                            // The password is requested only after the version has been read, so
                            // the callback runs only for storages that carry encryption info.
                            var passwordUnicode = getPasswordUnicode();

                            if (passwordUnicode == null)
                                throwInvalidPasswordException();

                            // Parses the transform's Primary stream for the version in use; the
                            // returned info is not passed on to the decryption helpers.
                            ReadPrimary(manager, version, dataSpaceDefinition);

                            // The standard path gets the BinaryReader and the agile path gets the
                            // raw stream; in both cases they sit just past the version that
                            // CryptoVersion.Read consumed.
                            if (version.IsStandard)
                            {
                                return TryDecryptStandard(
                                    passwordUnicode,
                                    manager,
                                    encryptionInfoReader,
                                    encryptedPackageFileName,
                                    loadPackageAction,
                                    throwInvalidPasswordException,
                                    throwEncryptionAlgorithmNotSupportedException);
                            }

                            if (version.IsExtensible)
                            {
                                // keep this if block and do not add .Agile condition in the one above
                                //  in order to throw the correct exception
                                throwEncryptionAlgorithmNotSupportedException();
                            }
                            else if (version.IsAgile)
                            {
                                return TryDecryptAgile(
                                    passwordUnicode,
                                    manager,
                                    encryptionInfoStream,
                                    encryptedPackageFileName,
                                    loadPackageAction,
                                    throwInvalidPasswordException,
                                    throwEncryptionAlgorithmNotSupportedException);
                            }
                            else
                            {
                                throwEncryptionAlgorithmNotSupportedException();
                            }
                        }
                    }
                }
            }

            // Reached only when there was no EncryptionInfo stream, or a throw callback returned;
            // the manager is already disposed here.
            stream.Position = streamStartPosition;
            return false;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Fixed parameters for agile encryption: AES-128 in CBC mode with SHA-1 hashing, used both
        /// for the data key and for the password key encryptor.
        /// </summary>
        private static void EncryptAgile(Stream stream, byte[] passwordUnicode, Action<Stream> savePackageAction)
        {
            CipherConfig cipherConfig = new CipherConfig
            {
                BlockBits = 128,
                KeyBits = 128,
                Mode = "ChainingModeCBC",
                Name = "AES"
            };

            HashConfig hashConfig = new HashConfig
            {
                HashBits = 160,
                Name = "SHA1"
            };

            // A 16-byte salt matches the 128-bit block size; the spin count is the number of hash
            // iterations the session applies when deriving the key from the password.
            int saltSize = 16; 
            int spinCount = 100000;

            PasswordKeyEncryptorConfig passwordKeyEncryptorConfig = new PasswordKeyEncryptorConfig
            {
                CipherConfig = cipherConfig,
                HashConfig = hashConfig,
                SaltSize = saltSize,
                SpinCount = spinCount
            };

            AgileEncryptionConfig agileEncryptionConfig = new AgileEncryptionConfig
            {
                CipherConfig = cipherConfig,
                HashConfig = hashConfig,
                PasswordKeyEncryptorConfig = passwordKeyEncryptorConfig,
                SaltSize = saltSize
            };

            // SetPassword must run before GetEncryptedStream and WriteToStream so the session has
            // its key material for both.
            AgileEncryptionSession session = new AgileEncryptionSession(agileEncryptionConfig);

            session.SetPassword(passwordUnicode);

            // The manager is disposed at the end of this block, after both EncryptedPackage and
            // EncryptionInfo have been added.
            using (StructuredStorageManager ssManager = new StructuredStorageManager(stream, readOnly: false))
            {
                // The metadata streams are written first; their map entry already points at the
                // EncryptedPackage stream added next.
                WriteDataSpaceFiles(ssManager);

                using (Stream packageStream = ssManager.AddFile(EncryptedPackageFileName))
                using (MemoryStream plainTextPackageStream = new MemoryStream())
                {
                    // The caller writes plain package bytes into the encrypting wrapper, and the
                    // output lands in the memory stream. Disposing the wrapper before the copy
                    // lets it finish writing its output there.
                    using (AgileEncryptedStream encryptedPackageStream = session.GetEncryptedStream(plainTextPackageStream))
                        savePackageAction(encryptedPackageStream);

                    // Rewinds the buffered encrypted bytes so the whole buffer is copied into the
                    // container stream.
                    plainTextPackageStream.Position = 0;
                    plainTextPackageStream.CopyTo(packageStream);


                    // Runs on the finished EncryptedPackage stream, before the session is
                    // serialized into EncryptionInfo below.
                    session.AddIntegrityCheck(packageStream);
                }

                // EncryptionInfo is written last so that it includes whatever the session holds
                // after AddIntegrityCheck. It starts with the agile version marker that TryDecrypt
                // checks on load.
                using (Stream encryptionInfoStream = ssManager.AddFile(EncryptionInfoFileName))
                {
                    CryptoVersion.Agile.Write(encryptionInfoStream);
                    session.WriteToStream(encryptionInfoStream);
                }
            }
        }

        /// <summary>
        /// Unlike the agile path, the package is fully serialized into memory first, then padded
        /// and encrypted in one pass over the buffer.
        /// </summary>
        private static void EncryptStandard(Stream stream, byte[] passwordUnicode, Action<Stream> savePackageAction)
        {
            using (StructuredStorageManager ssManager = new StructuredStorageManager(stream, readOnly: false))
            {
                WriteDataSpaceFiles(ssManager);

                // The session is created from the password up front; its encryptor is used for the
                // package and its state is written to EncryptionInfo below.
                StandardEncryptionSession session = StandardEncryptionSession.Create(passwordUnicode);

                using (Stream packageStream = ssManager.AddFile(EncryptedPackageFileName))
                using (MemoryStream plainTextPackageStream = new MemoryStream())
                {
                    savePackageAction(plainTextPackageStream);
                    // The true size is captured before padding so the reader can trim the zero
                    // fill after decrypting.
                    long packageSize = plainTextPackageStream.Length;
                    
                    // Zero bytes are appended until the length is a multiple of the encryptor's
                    // block size. For example, a 37-byte package with a 16-byte block grows to 48
                    // bytes, while a 32-byte package is left as it is.
                    ICryptoTransform encryptor = session.CreateEncryptor();
                    
                    // padding
                    while (plainTextPackageStream.Length % encryptor.InputBlockSize != 0)
                        plainTextPackageStream.WriteByte(0);

                    // GetBuffer returns the backing array, which may be longer than the data, so
                    // only Length bytes are encrypted and written.
                    byte[] buffer = plainTextPackageStream.GetBuffer();
                    CryptoUtilities.TransformInPlace(encryptor, buffer, 0, (int)plainTextPackageStream.Length);

                    // The output is the unpadded size as an 8-byte UInt64, then the padded
                    // ciphertext. In the example above that is 37 followed by 48 encrypted bytes.
                    // TryDecryptStandard reads the size back with ReadUInt64.
                    byte[] sizeBytes = BitConverter.GetBytes((UInt64)packageSize);
                    packageStream.Write(sizeBytes, 0, sizeBytes.Length);
                    packageStream.Write(buffer, 0, (int)plainTextPackageStream.Length);
                }

                // The version marker comes first, then the session's serialized header, which is
                // the order TryDecrypt reads them back in.
                using (Stream encryptionInfoStream = ssManager.AddFile(EncryptionInfoFileName))
                using (BinaryWriter encryptionInfoWriter = new BinaryWriter(encryptionInfoStream))
                {
                    CryptoVersion.Standard.Write(encryptionInfoWriter);
                    session.WriteToStream(encryptionInfoWriter);
                }
            }
        }

        /// <summary>
        /// Builds TransformInfoDirectoryName, the reference and PrimaryFileName joined by
        /// backslashes; for the reference StrongEncryptionTransform this gives the stream that
        /// WriteDataSpaceFiles fills with transform info.
        /// </summary>
        private static string GetTransformReferenceFullPath(string transformReference)
        {
            return string.Format("{0}\\{1}\\{2}", TransformInfoDirectoryName, transformReference, PrimaryFileName);
        }

        /// <summary>
        /// Only the first map entry is used: its reference components give the protected stream
        /// path, and its data space name locates the data space definition.
        /// </summary>
        private static void ReadDataSpaceFiles(StructuredStorageManager manager, out string protectedContentPath, out DataSpaceDefinition dataSpaceDefinition)
        {
            protectedContentPath = null;
            dataSpaceDefinition = null;

            DataSpaceMap dataSpaceMap = ReadDataSpaceMapStream(manager);

            if (dataSpaceMap == null)
                return;

            if (dataSpaceMap.MapEntries.Length == 0)
                return;

            DataSpaceMapEntry mapEntry = dataSpaceMap.MapEntries[0];

            // With components X and Y this yields the path X\Y; with no components it yields null,
            // and TryDecrypt then falls back to the default package name.
            protectedContentPath = mapEntry.GetProtectedContentPath();
            dataSpaceDefinition = ReadDataSpaceStream(manager, mapEntry.DataSpaceFullName);
        }

        /// <summary>
        /// Returns null when the storage has no DataSpaceMap stream, which ReadDataSpaceFiles
        /// treats as no metadata.
        /// </summary>
        private static DataSpaceMap ReadDataSpaceMapStream(StructuredStorageManager manager)
        {
            using (Stream stream = manager.GetFileStream(DataSpaceMapFileName))
            {
                if (stream == null)
                    return null;

                using (BinaryReader reader = new BinaryReader(stream))
                    return DataSpaceMap.Read(reader);
            }
        }

        /// <summary>
        /// Returns null when the named data space stream does not exist, so ReadPrimary gets
        /// nothing to parse.
        /// </summary>
        private static DataSpaceDefinition ReadDataSpaceStream(StructuredStorageManager manager, string dataSpaceName)
        {
            using (Stream stream = manager.GetFileStream(dataSpaceName))
            {
                if (stream == null)
                    return null;

                using (BinaryReader reader = new BinaryReader(stream))
                    return DataSpaceDefinition.Read(reader);
            }
        }

        /// <summary>
        /// Returns null when there is no definition, no transform reference or no Primary stream
        /// for the first reference. Otherwise it tries several layouts of the optional transform
        /// fields and accepts the first that parses and ends exactly at the end of the stream.
        /// </summary>
        private static EncryptionTransformInfo ReadPrimary(StructuredStorageManager manager, CryptoVersion encryptionVersion, DataSpaceDefinition dataSpaceDefinition)
        {
            if (dataSpaceDefinition == null)
                return null;

            if (dataSpaceDefinition.TransformReferences.Length == 0)
                return null;

            string transformReferenceFullPath = GetTransformReferenceFullPath(dataSpaceDefinition.TransformReferences[0]);

            using (Stream stream = manager.GetFileStream(transformReferenceFullPath))
            {
                if (stream == null)
                    return null;

                using (BinaryReader reader = new BinaryReader(stream))
                {
                    EncryptionTransformInfo info = null;

                    // Which layout is tried first depends on the major version: 3 tries the layout
                    // without either optional field before the one with both, and any other major
                    // version tries them the other way round.
                    if (encryptionVersion.VMajor == 3)
                    {
                        if (TryReadPrimayHelper(reader, false, false, ref info) &&
                            TestEndOfReadingPrimaryHelper(stream, info)) return info;
                        if (TryReadPrimayHelper(reader, true, true, ref info) &&
                            TestEndOfReadingPrimaryHelper(stream, info)) return info;
                    }
                    else
                    {
                        if (TryReadPrimayHelper(reader, true, true, ref info) &&
                            TestEndOfReadingPrimaryHelper(stream, info)) return info;
                        if (TryReadPrimayHelper(reader, false, false, ref info) &&
                            TestEndOfReadingPrimaryHelper(stream, info)) return info;
                    }

                    // The two mixed layouts are tried last, in either version branch.
                    if (TryReadPrimayHelper(reader, true, false, ref info) &&
                        TestEndOfReadingPrimaryHelper(stream, info)) return info;
                    if (TryReadPrimayHelper(reader, false, true, ref info) &&
                        TestEndOfReadingPrimaryHelper(stream, info)) return info;

                    // When no layout consumed the stream exactly, this is the last value any
                    // successful parse assigned, or null if every attempt threw.
                    return info;
                }
            }
        }

        /// <summary>
        /// Loads the agile session from the EncryptionInfo stream and unlocks it with the password.
        /// It then checks the protected stream's integrity before handing a decrypting wrapper of
        /// it to loadPackageAction.
        /// </summary>
        private static bool TryDecryptAgile(
            byte[] passwordUnicode, 
            StructuredStorageManager manager, 
            Stream encryptionInfoStream, 
            string protectedContentPath, 
            Action<Stream, OleDataSpacesEncryptionMode> loadPackageAction,
            Action throwInvalidPasswordException,
            Action throwEncryptionAlgorithmNotSupportedException)
        {
            AgileEncryptionSession session;

            // DocumentEncryptedException is rethrown as is. An InvalidOperationException from
            // loading or unlocking the session is reported through the unsupported-algorithm
            // callback instead.
            try
            {
                session = AgileEncryptionSession.LoadFromStream(encryptionInfoStream);

                if (!session.UnlockWithPassword(passwordUnicode))
                    throwInvalidPasswordException(); // the return of this method means that the password is wrong
            }
            catch (DocumentEncryptedException)
            {
                throw;
            }
            catch (InvalidOperationException)
            {
                throwEncryptionAlgorithmNotSupportedException();
                return false;
            }

            // False is returned when the protected stream named by the map does not exist.
            using (Stream stream = manager.GetFileStream(protectedContentPath))
            {
                if (stream == null)
                    return false;

                // A failed integrity check returns false rather than invoking either exception
                // callback.
                if (!session.DoIntegrityCheck(stream))
                    return false;

                // The wrapper reads from the container stream, which is disposed when this block
                // ends, so loadPackageAction must finish with it before returning.
                loadPackageAction(session.GetEncryptedStream(stream), OleDataSpacesEncryptionMode.Agile);
                return true;
            }
        }



        /// <summary>
        /// Reverses EncryptStandard: reads the 8-byte plain size, decrypts the rest of the stream
        /// and passes only the first size bytes to the callback as an in-memory stream.
        /// </summary>
        private static bool TryDecryptStandard(
            byte[] passwordUnicode,
            StructuredStorageManager manager,
            BinaryReader encryptionInfoStreamReader,
            string protectedContentPath, 
            Action<Stream, OleDataSpacesEncryptionMode> loadPackageAction,
            Action throwInvalidPasswordException,
            Action throwEncryptionAlgorithmNotSupportedException)
        {
            // The reader is positioned just after the version, where EncryptStandard wrote the
            // session header.
            StandardEncryptionSession session = StandardEncryptionSession.LoadFromStream(encryptionInfoStreamReader);

            // The unsupported-algorithm callback is handed to the session so it can report ciphers
            // it cannot handle while unlocking.
            if (!session.UnlockWithPassword(passwordUnicode, throwEncryptionAlgorithmNotSupportedException))
                throwInvalidPasswordException(); // the return of this method means that the password is wrong


            using (Stream stream = manager.GetFileStream(protectedContentPath))
            {
                if (stream == null)
                    return false;

                using (BinaryReader reader = new BinaryReader(stream))
                {
                    // The UInt64 written by EncryptStandard: the package size before zero padding.
                    ulong packageSize = reader.ReadUInt64();
                    long encryptedPackageLength = stream.Length - stream.Position;

                    // Rejects a declared size larger than the bytes that follow. For example, a
                    // size of 100 with only 96 bytes remaining returns false.
                    if (encryptedPackageLength < 0 || packageSize > (ulong)encryptedPackageLength)
                        return false;

                    // Sized to the true package length, so the zero padding is dropped when
                    // copying below.
                    byte[] decryptedPackageBytes = new byte[(int)packageSize];

                    // Everything after the size field is ciphertext, including the padding, so the
                    // whole remainder is read and decrypted.
                    byte[] encryptedPackageBytes = reader.ReadBytes((int)encryptedPackageLength);
                    var decryptor = session.CreateDecryptor();
                    // Decrypts in place into the same array; the input length is a block multiple
                    // when the stream came from EncryptStandard.
                    decryptor.TransformBlock(encryptedPackageBytes, 0, encryptedPackageBytes.Length, encryptedPackageBytes, 0);

                    // Copies only packageSize bytes. With the earlier example, 48 decrypted bytes
                    // are trimmed back to the original 37.
                    Buffer.BlockCopy(encryptedPackageBytes, 0, decryptedPackageBytes, 0, decryptedPackageBytes.Length);

                    using (MemoryStream unpackedDataSpaceStream = new MemoryStream(decryptedPackageBytes))
                    // the data we start with is password protected opc package itself
                    {
                        loadPackageAction(unpackedDataSpaceStream, OleDataSpacesEncryptionMode.Standard);
                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes four metadata streams: Version, DataSpaceMap, the StrongEncryptionDataSpace
        /// definition and the transform's Primary stream. They are linked by name: map entry, then
        /// data space definition, then transform reference, then Primary path. ReadDataSpaceFiles
        /// and ReadPrimary follow the same chain on load.
        /// </summary>
        private static void WriteDataSpaceFiles(StructuredStorageManager manager)
        {
            DataSpaceVersionsInfo dataSpaceVersions =
                new DataSpaceVersionsInfo(
                    featureIdentifier: MicrosoftContainerDataSpacesFeatureName,
                    readerVersion: CryptoVersion.Version1_0,
                    updaterVersion: CryptoVersion.Version1_0,
                    writerVersion: CryptoVersion.Version1_0);

            // One map entry binds the data space name to a single Stream component naming the
            // encrypted package, so GetProtectedContentPath yields just that name on load.
            DataSpaceMapEntry dataSpaceMapEntry =
                new DataSpaceMapEntry(StrongEncryptionDataSpaceFileName,
                    new DataSpaceReferenceComponent(EncryptedPackageFileName, DataSpaceReferenceComponentType.Stream)
                    );

            DataSpaceMap dataSpaceMap =
                new DataSpaceMap(dataSpaceMapEntry);

            // The single transform reference also names the TransformInfo subdirectory that holds
            // the Primary stream.
            DataSpaceDefinition dataSpaceDefinition =
                new DataSpaceDefinition(
                   StrongEncryptionTransformDirectoryName
                );

            // A zero-length extensibility header and a null license are written here.
            // ReadPrimary's layout attempts are what let both present and absent optional fields
            // be read back.
            IRMDSTransformInfo transformInfo =
                new IRMDSTransformInfo(
                    transformInfoHeader:
                    new TransformInfoHeader(
                        transformType: TransformInfoHeader.TransformTypeValue,
                        transformId: MicrosoftContainerEncryptionTransformId,
                        transformName: MicrosoftContainerEncryptionTransformName,
                        readerVersion: CryptoVersion.Version1_0,
                        updaterVersion: CryptoVersion.Version1_0,
                        writerVersion: CryptoVersion.Version1_0),
                    extensibilityHeader: new ExtensibilityHeader(0),
                    xrMLLicenseS: null);

            // With a null name, only the name and the trailing extensibility uint are written;
            // block size and cipher mode are omitted.
            EncryptionTransformInfo encryptionInfo = new EncryptionTransformInfo(null, 0, 0);

            // Each stream is added and its writer disposed before the next one is added.
            using (Stream versionStream = manager.AddFile(VersionFileName))
            using (BinaryWriter writer = new BinaryWriter(versionStream))
                dataSpaceVersions.Write(writer);

            using (Stream dataSpaceMapStream = manager.AddFile(DataSpaceMapFileName))
            using (BinaryWriter writer = new BinaryWriter(dataSpaceMapStream))
                dataSpaceMap.Write(writer);

            using (Stream dataSpaceStream = manager.AddFile(dataSpaceMapEntry.DataSpaceFullName))
            using (BinaryWriter writer = new BinaryWriter(dataSpaceStream))
                dataSpaceDefinition.Write(writer);

            // Resolves to the same path that ReadPrimary builds from the first transform
            // reference.
            string transformfullPath = GetTransformReferenceFullPath(dataSpaceDefinition.TransformReferences[0]);

            using (Stream transformStream = manager.AddFile(transformfullPath))
            using (BinaryWriter writer = new BinaryWriter(transformStream))
            {
                transformInfo.Write(writer);
                encryptionInfo.Write(writer);
            }
        }

        /// <summary>
        /// A layout counts as matched only when parsing produced info and consumed the Primary
        /// stream completely.
        /// </summary>
        private static bool TestEndOfReadingPrimaryHelper(Stream stream, EncryptionTransformInfo encryptionTransformInfo)
        {
            return encryptionTransformInfo != null &&
                stream.Position == stream.Length;
        }

        /// <summary>
        /// Any exception during the parse is swallowed and reported as false. The ref value is
        /// replaced only when both records parse, so a failed attempt leaves the previous result in
        /// place.
        /// </summary>
        private static bool TryReadPrimayHelper(
            BinaryReader reader,
            bool readExtensibilityHeader,
            bool readXrMLLicenseS,
            ref EncryptionTransformInfo encryptionTransformInfo)
        {
            try
            {
                IRMDSTransformInfo transformInfo = IRMDSTransformInfo.Read(reader, readExtensibilityHeader, readXrMLLicenseS);
                encryptionTransformInfo = EncryptionTransformInfo.Read(reader, transformInfo);
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion Private Methods

        #region Nested Types

        #region DataSpaceDefinition

        /// <summary>
        /// Binary record listing transform names: a uint header length, a uint count, then that
        /// many length-prefixed Unicode strings.
        /// </summary>
        private class DataSpaceDefinition
        {
            private const uint HeaderLength = 8;

            public readonly string[] TransformReferences;

            public DataSpaceDefinition(params string[] transformReferences)
            {
                this.TransformReferences = transformReferences;
            }

            /// <summary>
            /// A header length above 8 skips the extra bytes before the strings; a length of
            /// exactly 8 reads them straight away.
            /// </summary>
            public static DataSpaceDefinition Read(BinaryReader reader)
            {
                uint length = reader.ReadUInt32();
                uint transformReferenceCount = reader.ReadUInt32();

                if (length != HeaderLength)
                    reader.BaseStream.Seek(length - HeaderLength, SeekOrigin.Current);

                string[] transformReferences = new string[transformReferenceCount];

                for (int i = 0; i < transformReferenceCount; i++)
                    transformReferences[i] = CryptoUtilities.ReadUnicodeLpP4(reader);

                return new DataSpaceDefinition(transformReferences);
            }

            /// <summary>
            /// Always writes the fixed 8-byte header, so no padding is ever emitted between the
            /// header and the strings.
            /// </summary>
            public void Write(BinaryWriter writer)
            {
                writer.Write(HeaderLength);
                writer.Write((uint)this.TransformReferences.Length);

                for (int i = 0; i < this.TransformReferences.Length; i++)
                    CryptoUtilities.WriteUnicodeLpP4(this.TransformReferences[i], writer);
            }
        }

        #endregion DataSpaceDefinition

        #region DataSpaceMap

        /// <summary>
        /// Binary record listing map entries: a uint header length, a uint count, then that many
        /// DataSpaceMapEntry records.
        /// </summary>
        private class DataSpaceMap
        {
            private const uint HeaderLength = 8;

            public readonly DataSpaceMapEntry[] MapEntries;

            public DataSpaceMap(params DataSpaceMapEntry[] mapEntries)
            {
                this.MapEntries = mapEntries;
            }

            /// <summary>
            /// Handles header lengths the same way as DataSpaceDefinition.Read, then reads each
            /// entry in sequence.
            /// </summary>
            public static DataSpaceMap Read(BinaryReader reader)
            {
                uint length = reader.ReadUInt32();
                uint mapEntryCount = reader.ReadUInt32();

                if (length != HeaderLength)
                    reader.BaseStream.Seek(length - HeaderLength, SeekOrigin.Current);

                DataSpaceMapEntry[] mapEntries = new DataSpaceMapEntry[mapEntryCount];

                for (int i = 0; i < mapEntryCount; i++)
                    mapEntries[i] = DataSpaceMapEntry.Read(reader);

                return new DataSpaceMap(mapEntries);
            }

            public void Write(BinaryWriter writer)
            {
                writer.Write(HeaderLength);
                writer.Write((uint)MapEntries.Length);

                for (int i = 0; i < this.MapEntries.Length; i++)
                    this.MapEntries[i].Write(writer);
            }
        }

        #endregion DataSpaceMap

        #region DataSpaceMapEntry

        /// <summary>
        /// Associates a data space name with the path components of the content it protects.
        /// </summary>
        private class DataSpaceMapEntry
        {
            public readonly string DataSpaceName;
            public readonly DataSpaceReferenceComponent[] ReferenceComponents;

            public DataSpaceMapEntry(string dataSpaceName, params DataSpaceReferenceComponent[] referenceComponents)
            {
                this.DataSpaceName = dataSpaceName;
                this.ReferenceComponents = referenceComponents;
            }

            /// <summary>
            /// Prefixes the name with the DataSpaceInfo directory; this is the stream that holds
            /// the DataSpaceDefinition.
            /// </summary>
            public string DataSpaceFullName
            {
                get { return DataSpaceInfoDirectoryName + DataSpaceName; }
            }

            /// <summary>
            /// The entry's own length field is read and ignored; the components and the name are
            /// parsed directly.
            /// </summary>
            public static DataSpaceMapEntry Read(BinaryReader reader)
            {
                reader.ReadUInt32(); // length
                uint referenceComponentCount = reader.ReadUInt32();

                DataSpaceReferenceComponent[] referenceComponents = new DataSpaceReferenceComponent[referenceComponentCount];

                for (int i = 0; i < referenceComponentCount; i++)
                    referenceComponents[i] = DataSpaceReferenceComponent.Read(reader);

                string dataSpaceName = CryptoUtilities.ReadUnicodeLpP4(reader);
                return new DataSpaceMapEntry(dataSpaceName, referenceComponents);
            }

            /// <summary>
            /// Joins the component names with backslashes and no trailing separator, so a single
            /// component is returned unchanged.
            /// </summary>
            public string GetProtectedContentPath()
            {
                if (this.ReferenceComponents.Length == 0)
                    return null;

                StringBuilder sb = new StringBuilder();
                
                for (int i = 0; i < this.ReferenceComponents.Length - 1; i++)
                {
                    sb.Append(this.ReferenceComponents[i].ReferenceComponent);
                    sb.Append('\\');
                }

                sb.Append(this.ReferenceComponents[this.ReferenceComponents.Length - 1].ReferenceComponent);

                return sb.ToString();
            }

            /// <summary>
            /// The length written counts from the start of the length field itself to the end of
            /// the name. The placeholder is overwritten once that length is known.
            /// </summary>
            public void Write(BinaryWriter writer)
            {
                long lengthOffset = writer.BaseStream.Position;

                writer.Write((uint)0); // will be filled later on, when we know the size of the data space map entry
                writer.Write((uint)this.ReferenceComponents.Length);

                for (int i = 0; i < this.ReferenceComponents.Length; i++)
                    this.ReferenceComponents[i].Write(writer);

                CryptoUtilities.WriteUnicodeLpP4(DataSpaceName, writer);

                // Seeks back to patch the length, then returns to the end so the next record is
                // written after this one.
                long lengthEndPosition = writer.BaseStream.Position;
                uint length = (uint)(lengthEndPosition - lengthOffset);
                writer.BaseStream.Position = lengthOffset;
                writer.Write(length);
                writer.BaseStream.Position = lengthEndPosition;
            }
        }

        #endregion DataSpaceMapEntry

        #region DataSpaceReferenceComponent

        /// <summary>
        /// One path component: a uint type, Stream or Storage, followed by a length-prefixed
        /// Unicode name.
        /// </summary>
        private class DataSpaceReferenceComponent
        {
            public readonly string ReferenceComponent;
            public readonly DataSpaceReferenceComponentType Type;

            public DataSpaceReferenceComponent(string referenceComponent, DataSpaceReferenceComponentType type)
            {
                this.ReferenceComponent = referenceComponent;
                this.Type = type;
            }

            /// <summary>
            /// The stored uint is cast to the enum without checking it, so unknown values pass
            /// through as they are.
            /// </summary>
            public static DataSpaceReferenceComponent Read(BinaryReader reader)
            {
                uint componentType = reader.ReadUInt32();
                string referenceComponent = CryptoUtilities.ReadUnicodeLpP4(reader);
                return new DataSpaceReferenceComponent(referenceComponent, (DataSpaceReferenceComponentType)componentType);
            }

            internal void Write(BinaryWriter writer)
            {
                writer.Write((uint)this.Type);
                CryptoUtilities.WriteUnicodeLpP4(this.ReferenceComponent, writer);
            }
        }

        #endregion DataSpaceReferenceComponent

        #region DataSpaceVersionsInfo

        /// <summary>
        /// Contents of the Version stream: a feature identifier followed by reader, updater and
        /// writer versions.
        /// </summary>
        private class DataSpaceVersionsInfo
        {
            public readonly string FeatureIdentifier;
            public readonly CryptoVersion ReaderVersion;
            public readonly CryptoVersion UpdaterVersion;
            public readonly CryptoVersion WriterVersion;

            public DataSpaceVersionsInfo(string featureIdentifier,
                CryptoVersion readerVersion, CryptoVersion updaterVersion, CryptoVersion writerVersion)
            {
                this.FeatureIdentifier = featureIdentifier;
                this.ReaderVersion = readerVersion;
                this.UpdaterVersion = updaterVersion;
                this.WriterVersion = writerVersion;
            }

            /// <summary>
            /// Fields are read in the same order Write emits them.
            /// </summary>
            public static DataSpaceVersionsInfo Read(BinaryReader reader)
            {
                string featureIdentifier = CryptoUtilities.ReadUnicodeLpP4(reader);
                CryptoVersion readerVersion = CryptoVersion.Read(reader);
                CryptoVersion updaterVersion = CryptoVersion.Read(reader);
                CryptoVersion writerVersion = CryptoVersion.Read(reader);
                return new DataSpaceVersionsInfo(featureIdentifier, readerVersion, updaterVersion, writerVersion);
            }

            public void Write(BinaryWriter writer)
            {
                CryptoUtilities.WriteUnicodeLpP4(this.FeatureIdentifier, writer);
                this.ReaderVersion.Write(writer);
                this.UpdaterVersion.Write(writer);
                this.WriterVersion.Write(writer);
            }
        }

        #endregion DataSpaceVersionsInfo

        #region EncryptionTransformInfo

        /// <summary>
        /// Encryption parameters stored in the Primary stream after the transform info; block size
        /// and cipher mode are present only when a name is present.
        /// </summary>
        private class EncryptionTransformInfo
        {
            public readonly string EncryptionName;
            public readonly uint EncryptionBlockSize;
            public readonly uint CipherMode;

            public EncryptionTransformInfo(string encryptionName, uint encryptionBlockSize, uint cipherMode)
            {
                this.EncryptionName = encryptionName;
                this.EncryptionBlockSize = encryptionBlockSize;
                this.CipherMode = cipherMode;
            }

            /// <summary>
            /// When the name reads back as null, block size and cipher mode stay 0 and only the
            /// trailing uint is consumed.
            /// </summary>
            public static EncryptionTransformInfo Read(BinaryReader reader, IRMDSTransformInfo transformInfo)
            {
                string encryptionName = CryptoUtilities.ReadUTF8LpP4(reader);
                uint encryptionBlockSize = 0;
                uint cipherMode = 0;

                if (encryptionName != null)
                {
                    encryptionBlockSize = reader.ReadUInt32();
                    cipherMode = reader.ReadUInt32();
                }

                // Skips the trailing extensibility uint, which Write always emits as 4.
                reader.ReadUInt32();

                return new EncryptionTransformInfo(encryptionName, encryptionBlockSize, cipherMode);
            }

            /// <summary>
            /// Must mirror Read exactly, because ReadPrimary only accepts a parse that ends at the
            /// end of the stream.
            /// </summary>
            public void Write(BinaryWriter writer)
            {
                CryptoUtilities.WriteUTF8LpP4(this.EncryptionName, writer);

                if (this.EncryptionName != null)
                {
                    writer.Write(this.EncryptionBlockSize);
                    writer.Write(this.CipherMode);
                }

                writer.Write((uint)4); // extensibility
            }
        }

        #endregion EncryptionTransformInfo

        #region ExtensibilityHeader

        /// <summary>
        /// Wraps a single uint length; WriteDataSpaceFiles writes it as 0.
        /// </summary>
        private class ExtensibilityHeader
        {
            public readonly uint Length;

            public ExtensibilityHeader(uint length)
            {
                this.Length = length;
            }

            public static ExtensibilityHeader Read(BinaryReader reader)
            {
                var length = reader.ReadUInt32();
                return new ExtensibilityHeader(length);
            }

            public void Write(BinaryWriter writer)
            {
                writer.Write(this.Length);
            }
        }

        #endregion ExtensibilityHeader

        #region IRMDSTransformInfo

        /// <summary>
        /// Transform header followed by an optional extensibility header and an optional UTF-8
        /// license string; Read's flags choose which of the optional parts are parsed.
        /// </summary>
        private class IRMDSTransformInfo
        {
            public readonly TransformInfoHeader TransformInfoHeader;
            public readonly ExtensibilityHeader ExtensibilityHeader;
            public readonly string XrMLLicenseS;

            public IRMDSTransformInfo(
                TransformInfoHeader transformInfoHeader,
                ExtensibilityHeader extensibilityHeader,
                string xrMLLicenseS)
            {
                this.TransformInfoHeader = transformInfoHeader;
                this.ExtensibilityHeader = extensibilityHeader;
                this.XrMLLicenseS = xrMLLicenseS;
            }

            /// <summary>
            /// With both flags false only the header is read, which is one of the four layouts
            /// ReadPrimary tries.
            /// </summary>
            public static IRMDSTransformInfo Read(BinaryReader reader, bool readExtensibilityHeader, bool readXrMLLicenseS)
            {
                TransformInfoHeader transformInfoHeader = TransformInfoHeader.Read(reader);

                ExtensibilityHeader extensibilityHeader = readExtensibilityHeader ? ExtensibilityHeader.Read(reader) : null;

                string xrMLLicenseS = readXrMLLicenseS ? CryptoUtilities.ReadUTF8LpP4(reader) : null;

                return new IRMDSTransformInfo(transformInfoHeader, extensibilityHeader, xrMLLicenseS);
            }

            /// <summary>
            /// Always writes both optional parts, so ExtensibilityHeader must not be null; a null
            /// license goes through WriteUTF8LpP4.
            /// </summary>
            public void Write(BinaryWriter writer)
            {
                this.TransformInfoHeader.Write(writer);
                this.ExtensibilityHeader.Write(writer);
                CryptoUtilities.WriteUTF8LpP4(this.XrMLLicenseS, writer);
            }
        }

        #endregion IRMDSTransformInfo

        #region TransformInfoHeader

        /// <summary>
        /// Identifies the transform by type, id and name, and carries three version values.
        /// </summary>
        private class TransformInfoHeader
        {
            public readonly uint TransformType;
            public readonly string TransformId;
            public readonly string TransformName;
            public readonly CryptoVersion ReaderVersion;
            public readonly CryptoVersion UpdaterVersion;
            public readonly CryptoVersion WriterVersion;

            public TransformInfoHeader(uint transformType, string transformId, string transformName,
                CryptoVersion readerVersion, CryptoVersion updaterVersion, CryptoVersion writerVersion)
            {
                this.TransformType = transformType;
                this.TransformId = transformId;
                this.TransformName = transformName;
                this.ReaderVersion = readerVersion;
                this.UpdaterVersion = updaterVersion;
                this.WriterVersion = writerVersion;
            }

            /// <summary>
            /// The transform type written for the encryption transform.
            /// </summary>
            public const uint TransformTypeValue = 1;

            /// <summary>
            /// The leading length is read and discarded; fields are parsed sequentially regardless
            /// of its value.
            /// </summary>
            public static TransformInfoHeader Read(BinaryReader reader)
            {
                uint length = reader.ReadUInt32();
                uint transformType = reader.ReadUInt32();
                string transformId = CryptoUtilities.ReadUnicodeLpP4(reader);
                string transformName = CryptoUtilities.ReadUnicodeLpP4(reader);
                var readerVersion = CryptoVersion.Read(reader);
                var updaterVersion = CryptoVersion.Read(reader);
                var writerVersion = CryptoVersion.Read(reader);
                return new TransformInfoHeader(transformType, transformId, transformName, readerVersion, updaterVersion, writerVersion);
            }

            /// <summary>
            /// The patched length covers only the length field, the type and the id. The name and
            /// versions are written after the patch and are not counted in it.
            /// </summary>
            public void Write(BinaryWriter writer)
            {
                long lengthOffset = writer.BaseStream.Position;

                writer.Write((uint)0); // will be filled later on, when we know the size of the header
                writer.Write(this.TransformType);
                CryptoUtilities.WriteUnicodeLpP4(this.TransformId, writer);

                long lengthEndPosition = writer.BaseStream.Position;

                uint length = (uint)(lengthEndPosition - lengthOffset);
                writer.BaseStream.Position = lengthOffset;
                writer.Write(length);

                // Returns to the end of the id before writing the rest, so the patch does not
                // overwrite any of the fields.
                writer.BaseStream.Position = lengthEndPosition;
                CryptoUtilities.WriteUnicodeLpP4(this.TransformName, writer);
                this.ReaderVersion.Write(writer);
                this.UpdaterVersion.Write(writer);
                this.WriterVersion.Write(writer);
            }
        }

        #endregion TransformInfoHeader

        #region DataSpaceReferenceComponentType enumeration

        /// <summary>
        /// Values stored as the uint type of each map entry reference component; EncryptedPackage
        /// is written as Stream.
        /// </summary>
        private enum DataSpaceReferenceComponentType
        {
            Stream = 0x0000,
            Storage = 0x0001
        }

        #endregion DataSpaceReferenceComponentType enumeration

        #endregion Nested Types
    }
}
