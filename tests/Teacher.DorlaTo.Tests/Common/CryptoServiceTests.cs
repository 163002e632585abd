/*
 * Round-trips resource files and strings through CryptoService and StringHandler using temporary
 * files, which are removed in finally blocks. The file test runs once for each listed
 * CryptoVersion; encryption writes a signature that ReadSignInfo can read back, and decryption
 * restores the bytes.
 */
using System;
using System.IO;
using DorlaTo.Common.Crypto;
using DorlaTo.Common.ICore;
using Xunit;

namespace DorlaTo.Tests.CommonHelpers
{
    /// <summary>
    /// Encrypted resource files carry their signature in front; decrypting with the signature gives
    /// the content back, and a file without one is told apart.
    /// </summary>
    public class CryptoServiceTests
    {
        /// <summary>
        /// A random name from GetRandomFileName creates no file, so with null content only a path
        /// is returned and the file is made later by the service.
        /// </summary>
        private static string TempFile(byte[] content)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            if (content != null) File.WriteAllBytes(file, content);
            return file;
        }

        [Theory]
        [InlineData(CryptoVersion.v1_2)]
        [InlineData(CryptoVersion.Version2_0)]
        public void EncryptedFileDecryptsToTheSameContent(CryptoVersion version)
        {
            // The Random seed of 1 makes the 5000 bytes the same on every run, so a failure can be
            // reproduced.
            byte[] content = new byte[5000];
            new Random(1).NextBytes(content);
            string plain = TempFile(content), encrypted = TempFile(null), decrypted = TempFile(null);
            try
            {
                var service = new CryptoService();
                var sign = new SignInfo { UserPlatformID = "42", CryptoVersion = version, ResName = "book" };
                service.Encrypt(plain, encrypted, sign);
                Assert.NotEqual(content, File.ReadAllBytes(encrypted));

                var read = new SignInfo();
                service.ReadSignInfo(encrypted, read);
                Assert.Equal("book", read.ResName);
                Assert.Equal(version, read.CryptoVersion);

                // Only the platform ID used at encryption is passed in; the content can only match
                // if the rest is taken from the signature stored in the file.
                service.Decrypt(encrypted, decrypted, new SignInfo { UserPlatformID = "42" });
                Assert.Equal(content, File.ReadAllBytes(decrypted));
            }
            finally
            {
                File.Delete(plain); File.Delete(encrypted); File.Delete(decrypted);
            }
        }

        [Fact]
        public void PlainFileThrowsOnDecryptAndIsCopiedByDecrypt2()
        {
            byte[] content = System.Text.Encoding.UTF8.GetBytes("PK plain zip content");
            string plain = TempFile(content), target = TempFile(null);
            try
            {
                var service = new CryptoService();
                // A file without a signature makes Decrypt throw, while Decrypt2 copies it to the
                // target unchanged.
                Assert.ThrowsAny<Exception>(() => service.Decrypt(plain, target, new SignInfo3()));
                service.Decrypt2(plain, target, new SignInfo3());
                Assert.Equal(content, File.ReadAllBytes(target));
            }
            finally
            {
                File.Delete(plain); File.Delete(target);
            }
        }

        [Fact]
        public void StringHandlerRoundTripsText()
        {
            // The key is filled with the bytes 0 to 23 and the IV is left at zero, so the
            // encrypted text is the same on every run.
            var handler = new SymmHandler { Key = new byte[24], IV = new byte[8] };
            for (int i = 0; i < 24; i++) handler.Key[i] = (byte)i;
            var strings = new StringHandler(handler);
            string encrypted = strings.Encrypt("ftp://user@host");
            Assert.NotEqual("ftp://user@host", encrypted);
            Assert.Equal("ftp://user@host", strings.Decrypt(encrypted));
        }
    }
}
