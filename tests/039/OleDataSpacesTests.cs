/*
 * Tests password encryption of a package into a compound file, and its decryption, in both modes
 * that the enum values 0 and 1 select. Encrypt writes the package through a callback and rewinds
 * the stream. Decrypt passes a password factory and three callbacks: the success callback captures
 * the decrypted bytes and the mode, while the other two throw, one on a wrong password and one on
 * an unsupported file. A stream that is not a compound file is refused without moving its
 * position.
 */
using System;
using System.IO;
using System.Text;
using Infragistics.Documents.Core;
using Infragistics.Documents.Core.MsoCrypto;
using Infragistics.Documents.Core.StructuredStorage;
using Xunit;

namespace Tests
{
    public class OleDataSpacesTests
    {
        /// <summary>
        /// More than 5000 bytes of filler end in a marker, so a test can check that the plain
        /// marker is absent from the encrypted file.
        /// </summary>
        private static readonly byte[] Package = Encoding.ASCII.GetBytes(new string('x', 5000) + "PK end of package");

        private static byte[] Password(string text)
        {
            // Passwords are handed over as UTF-16 bytes.
            return Encoding.Unicode.GetBytes(text);
        }

        private static MemoryStream Encrypt(OleDataSpacesEncryptionMode mode)
        {
            var file = new MemoryStream();
            OleDataSpaces.Encrypt(file, mode, Password("secret"), s => s.Write(Package, 0, Package.Length));
            // Rewinding lets callers read the file from its start.
            file.Position = 0;
            return file;
        }

        private static byte[] Decrypt(Stream file, string password, out OleDataSpacesEncryptionMode mode)
        {
            byte[] result = null;
            var found = OleDataSpacesEncryptionMode.Standard;
            // The success callback copies the stream out at once and records the mode found. The
            // other callbacks throw, so a test can see which path ran.
            bool decrypted = OleDataSpaces.TryDecrypt(file, () => Password(password),
                (s, m) => { var copy = new MemoryStream(); s.CopyTo(copy); result = copy.ToArray(); found = m; },
                () => { throw new DocumentEncryptedException("wrong password"); },
                () => { throw new NotSupportedException(); });
            Assert.True(decrypted);
            mode = found;
            return result;
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void EncryptedPackageIsFoundAndComesBackWithTheRightPassword(int agileOrStandard)
        {
            // The test data 0 and 1 are cast straight to the mode enum, so each test runs once per
            // mode.
            var mode = (OleDataSpacesEncryptionMode)agileOrStandard;
            MemoryStream file = Encrypt(mode);
            // The output must be recognised as structured storage and as encrypted before
            // decryption is tried.
            Assert.True(StructuredStorageManager.IsStructuredStorageStream(file));
            using (var manager = new StructuredStorageManager(file, readOnly: true))
                Assert.True(OleDataSpaces.IsEncrypted(manager));
            Assert.DoesNotContain("PK end", Encoding.ASCII.GetString(file.ToArray()));

            file.Position = 0;
            OleDataSpacesEncryptionMode found;
            Assert.Equal(Package, Decrypt(file, "secret", out found));
            Assert.Equal(mode, found);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void WrongPasswordCallsTheInvalidPasswordAction(int agileOrStandard)
        {
            var mode = (OleDataSpacesEncryptionMode)agileOrStandard;
            MemoryStream file = Encrypt(mode);
            OleDataSpacesEncryptionMode found;
            // The invalid-password callback throws DocumentEncryptedException, which propagates
            // out of TryDecrypt and Decrypt.
            Assert.Throws<DocumentEncryptedException>(() => Decrypt(file, "guess", out found));
        }

        [Fact]
        public void AStreamThatIsNoCompoundFileIsNotDecrypted()
        {
            var zip = new MemoryStream(Package);
            Assert.False(OleDataSpaces.TryDecrypt(zip, () => Password("secret"), (s, m) => { }, () => { }, () => { }));
            // A plain stream makes TryDecrypt return false and leaves the position at 0.
            Assert.Equal(0, zip.Position);
        }
    }
}
