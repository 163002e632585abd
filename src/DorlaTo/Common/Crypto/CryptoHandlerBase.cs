using System;
using System.IO;

namespace DorlaTo.Common.Crypto
{
    /// <summary>
    /// One step of an encryption chain. Encrypt runs this step and then hands the result to the
    /// inner provider; Decrypt first lets the provider undo its step and then undoes this one.
    /// A handler without a provider, or the base step itself, passes the stream on unchanged.
    /// </summary>
    public class CryptoHandlerBase
    {
        public CryptoHandlerBase()
        {
        }

        public CryptoHandlerBase(CryptoHandlerBase provider)
        {
            Provider = provider;
        }

        /// <summary>
        /// The inner step (for example the signature written around the encrypted data).
        /// </summary>
        public CryptoHandlerBase Provider { get; set; }

        public virtual Stream Encrypt(Stream input)
        {
            Stream result = EncryptCore(input);
            return Provider == null ? result : Provider.Encrypt(result);
        }

        public virtual Stream Decrypt(Stream input)
        {
            Stream inner = Provider == null ? input : Provider.Decrypt(input);
            return inner == null ? null : DecryptCore(inner);
        }

        protected virtual Stream EncryptCore(Stream input)
        {
            return input;
        }

        protected virtual Stream DecryptCore(Stream input)
        {
            return input;
        }

        /// <summary>
        /// Reads the rest of a stream into memory.
        /// </summary>
        protected static byte[] ReadAll(Stream input)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                CryptographyHelper.CopyTo(input, ms);
                return ms.ToArray();
            }
        }
    }

    /// <summary>
    /// Writes the signature in front of the data: a 4-byte length, then the serialized signature.
    /// Decrypt reads it back, checks it against SignInfo and gives the data that follows.
    /// </summary>
    public class SignHandler : CryptoHandlerBase
    {
        public SignHandler()
        {
        }

        public SignHandler(CryptoHandlerBase provider)
            : base(provider)
        {
        }

        public DorlaTo.Common.ICore.ISignInfo SignInfo { get; set; }

        /// <summary>
        /// Reads the signature at the stream's current position into signInfo. Throws when the
        /// stream holds no signature.
        /// </summary>
        public void ResolveSignInfo(Stream input, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            byte[] lengthBytes = new byte[4];
            if (input.Read(lengthBytes, 0, 4) != 4)
                throw new InvalidDataException("No signature");
            int length = BitConverter.ToInt32(lengthBytes, 0);
            if (length <= 0 || (input.CanSeek && length > input.Length - input.Position))
                throw new InvalidDataException("No signature");
            byte[] signBytes = new byte[length];
            if (input.Read(signBytes, 0, length) != length)
                throw new InvalidDataException("No signature");
            signInfo.Deserialize(signBytes);
        }

        protected override Stream EncryptCore(Stream input)
        {
            byte[] signBytes = SignInfo.Serialize();
            MemoryTributary output = new MemoryTributary();
            output.Write(BitConverter.GetBytes(signBytes.Length), 0, 4);
            output.Write(signBytes, 0, signBytes.Length);
            CryptographyHelper.CopyTo(input, output);
            output.Seek(0, SeekOrigin.Begin);
            return output;
        }

        protected override Stream DecryptCore(Stream input)
        {
            if (input.CanSeek) input.Seek(0, SeekOrigin.Begin);
            ResolveSignInfo(input, SignInfo);
            if (!SignInfo.Validate())
                throw new InvalidDataException("The signature does not match");
            MemoryTributary output = new MemoryTributary();
            CryptographyHelper.CopyTo(input, output);
            output.Seek(0, SeekOrigin.Begin);
            return output;
        }
    }

    public enum SymmetricAlgorithmType
    {
        DES,
        RC2,
        Rijndael,
        TripleDES,
        TripleDESCryptoServiceProvider = TripleDES
    }

    /// <summary>
    /// Symmetric encryption (CBC, PKCS7) with Key and IV.
    /// </summary>
    public class SymmHandler : CryptoHandlerBase
    {
        public SymmHandler()
        {
            AlgorithmType = SymmetricAlgorithmType.TripleDES;
        }

        public SymmHandler(CryptoHandlerBase provider)
            : base(provider)
        {
            AlgorithmType = SymmetricAlgorithmType.TripleDES;
        }

        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        public SymmetricAlgorithmType AlgorithmType { get; set; }

        internal static System.Security.Cryptography.SymmetricAlgorithm CreateAlgorithm(SymmetricAlgorithmType type)
        {
            switch (type)
            {
                case SymmetricAlgorithmType.DES: return new System.Security.Cryptography.DESCryptoServiceProvider();
                case SymmetricAlgorithmType.RC2: return new System.Security.Cryptography.RC2CryptoServiceProvider();
                case SymmetricAlgorithmType.Rijndael: return new System.Security.Cryptography.RijndaelManaged();
                default: return new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            }
        }

        public byte[] Encrypt(byte[] data)
        {
            using (var algorithm = CreateAlgorithm(AlgorithmType))
            using (var transform = algorithm.CreateEncryptor(Key, IV))
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        public byte[] Decrypt(byte[] data)
        {
            using (var algorithm = CreateAlgorithm(AlgorithmType))
            using (var transform = algorithm.CreateDecryptor(Key, IV))
                return transform.TransformFinalBlock(data, 0, data.Length);
        }

        protected override Stream EncryptCore(Stream input)
        {
            return new MemoryTributary(Encrypt(ReadAll(input)));
        }

        protected override Stream DecryptCore(Stream input)
        {
            return new MemoryTributary(Decrypt(ReadAll(input)));
        }
    }

    /// <summary>
    /// Symmetric encryption of one block from stream to stream. Both streams are read from and
    /// left at their start.
    /// </summary>
    public class SymmHandler2
    {
        public SymmHandler2()
        {
            AlgorithmType = SymmetricAlgorithmType.TripleDES;
        }

        public byte[] Key { get; set; }

        public byte[] IV { get; set; }

        public DorlaTo.Common.ICore.ISignInfo SignInfo { get; set; }

        public SymmetricAlgorithmType AlgorithmType { get; set; }

        public void Encrypt(Stream input, Stream output)
        {
            Transform(input, output, true);
        }

        public void Decrypt(Stream input, Stream output)
        {
            Transform(input, output, false);
        }

        private void Transform(Stream input, Stream output, bool encrypt)
        {
            using (var algorithm = SymmHandler.CreateAlgorithm(AlgorithmType))
            {
                var transform = encrypt ? algorithm.CreateEncryptor(Key, IV) : algorithm.CreateDecryptor(Key, IV);
                if (input.CanSeek) input.Seek(0, SeekOrigin.Begin);
                byte[] data = new byte[input.Length - input.Position];
                int read = 0;
                while (read < data.Length)
                {
                    int n = input.Read(data, read, data.Length - read);
                    if (n <= 0) break;
                    read += n;
                }
                byte[] result = transform.TransformFinalBlock(data, 0, read);
                output.Write(result, 0, result.Length);
                output.Seek(0, SeekOrigin.Begin);
                transform.Dispose();
            }
        }
    }

    /// <summary>
    /// RSA encryption in blocks: the public key encrypts, the private key decrypts. The keys are
    /// the keys' XML text.
    /// </summary>
    public class ASymmHandler : CryptoHandlerBase
    {
        public ASymmHandler(CryptoHandlerBase provider)
            : base(provider)
        {
        }

        public byte[] PrivateKey { get; set; }

        public byte[] PublicKey { get; set; }

        protected override Stream EncryptCore(Stream input)
        {
            using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsa.FromXmlString(System.Text.Encoding.UTF8.GetString(PublicKey));
                byte[] data = ReadAll(input);
                int block = rsa.KeySize / 8 - 11;
                MemoryTributary output = new MemoryTributary();
                for (int i = 0; i < data.Length; i += block)
                {
                    byte[] part = new byte[Math.Min(block, data.Length - i)];
                    Array.Copy(data, i, part, 0, part.Length);
                    byte[] enc = rsa.Encrypt(part, false);
                    output.Write(enc, 0, enc.Length);
                }
                output.Seek(0, SeekOrigin.Begin);
                return output;
            }
        }

        protected override Stream DecryptCore(Stream input)
        {
            using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsa.FromXmlString(System.Text.Encoding.UTF8.GetString(PrivateKey));
                byte[] data = ReadAll(input);
                int block = rsa.KeySize / 8;
                MemoryTributary output = new MemoryTributary();
                for (int i = 0; i < data.Length; i += block)
                {
                    byte[] part = new byte[Math.Min(block, data.Length - i)];
                    Array.Copy(data, i, part, 0, part.Length);
                    byte[] dec = rsa.Decrypt(part, false);
                    output.Write(dec, 0, dec.Length);
                }
                output.Seek(0, SeekOrigin.Begin);
                return output;
            }
        }
    }

    /// <summary>
    /// XOR of the data with the UTF-8 bytes of Key.
    /// </summary>
    public class XorHandler : CryptoHandlerBase
    {
        public XorHandler(CryptoHandlerBase provider)
            : base(provider)
        {
        }

        public string Key { get; set; }

        protected override Stream EncryptCore(Stream input)
        {
            return new MemoryTributary(CryptographyHelper.XorByte(ReadAll(input), Key));
        }

        protected override Stream DecryptCore(Stream input)
        {
            return new MemoryTributary(CryptographyHelper.XorByte(ReadAll(input), Key));
        }
    }

    /// <summary>
    /// Encrypts text with a symmetric handler; the encrypted text is Base64.
    /// </summary>
    public class StringHandler
    {
        private readonly SymmHandler _handler;

        public StringHandler(SymmHandler handler)
        {
            _handler = handler;
        }

        public string Encrypt(string text)
        {
            return Convert.ToBase64String(_handler.Encrypt(System.Text.Encoding.UTF8.GetBytes(text ?? string.Empty)));
        }

        public string Decrypt(string text)
        {
            return System.Text.Encoding.UTF8.GetString(_handler.Decrypt(Convert.FromBase64String(text)));
        }
    }

    /// <summary>
    /// A memory stream for the blocks of the encryption steps.
    /// </summary>
    public class MemoryTributary : MemoryStream
    {
        public MemoryTributary()
        {
        }

        public MemoryTributary(byte[] data)
        {
            Write(data, 0, data.Length);
            Seek(0, SeekOrigin.Begin);
        }
    }

    public static class CryptographyHelper
    {
        /// <summary>
        /// XOR of each byte with the key's UTF-8 bytes, repeated; applying it twice gives the data back.
        /// </summary>
        public static byte[] XorByte(byte[] data, string key)
        {
            byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(key ?? string.Empty);
            byte[] result = new byte[data.Length];
            for (int i = 0; i < data.Length; i++)
                result[i] = keyBytes.Length == 0 ? data[i] : (byte)(data[i] ^ keyBytes[i % keyBytes.Length]);
            return result;
        }

        /// <summary>
        /// Copies the rest of source into destination.
        /// </summary>
        public static void CopyTo(Stream source, Stream destination)
        {
            byte[] buffer = new byte[81920];
            int count;
            while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
                destination.Write(buffer, 0, count);
        }
    }

    /// <summary>
    /// AES-128 (ECB, PKCS7) of a whole file body with a 16-byte key.
    /// </summary>
    public static class AES128
    {
        public static byte[] Decrypt(byte[] data, byte[] key)
        {
            using (var aes = new System.Security.Cryptography.RijndaelManaged())
            {
                aes.KeySize = 128;
                aes.BlockSize = 128;
                aes.Mode = System.Security.Cryptography.CipherMode.ECB;
                aes.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                aes.Key = key;
                using (var transform = aes.CreateDecryptor())
                    return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
