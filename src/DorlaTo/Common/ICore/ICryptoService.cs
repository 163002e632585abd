using System.IO;

namespace DorlaTo.Common.ICore
{
    /// <summary>
    /// Encrypts and decrypts resource files and streams by their signature.
    /// </summary>
    public interface ICryptoService
    {
        Stream Encrypt(Stream inputStream, ISignInfo signInfo);

        Stream Decrypt(Stream inputStream, ISignInfo signInfo);

        byte[] Decrypt(string srcFilePath, ISignInfo signInfo);

        void Encrypt(string srcFilePath, string tarFilePath, ISignInfo signInfo);

        void Decrypt(string srcFilePath, string tarFilePath, params ISignInfo[] signInfo);

        /// <summary>
        /// Like Decrypt, but a file without a signature is copied as it is.
        /// </summary>
        void Decrypt2(string srcFilePath, string tarFilePath, params ISignInfo[] signInfo);

        void ReadSignInfo(string srcFilePath, ISignInfo signInfo);
    }
}
