/*
 * Adapts a CryptoHandlerBase chain to stream-to-stream use. Each call runs the base Encrypt or
 * Decrypt on the input, copies the resulting stream into the output with
 * CryptographyHelper.CopyTo, and then closes that intermediate stream.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace DorlaTo.Common.Crypto
{
    /// <summary>
    /// 文件加密器
    /// </summary>
    public class FileHandler : CryptoHandlerBase
    {
        log4net.ILog _logger = log4net.LogManager.GetLogger("crypto");
        public FileHandler(CryptoHandlerBase provider):base(provider)
        {
            Trace.WriteLine("文件加密初始化");
        }

        public virtual bool Decrypt(Stream inputMemory, Stream outMemory)
        {
            Stream tempMs = Decrypt(inputMemory);
            _logger.DebugFormat("文件解密");
            // A null result from the base Decrypt is reported as false, and nothing is written to
            // outMemory.
            if (tempMs == null) return false;
            CryptographyHelper.CopyTo(tempMs, outMemory);
            tempMs.Close();
            return true;
        }

        public virtual void Encrypt(Stream inputMemory, Stream outMemory)
        {
            _logger.DebugFormat("文件加密");
            // Unlike Decrypt, a null result is not checked here.
            Stream tempMs = Encrypt(inputMemory);
            CryptographyHelper.CopyTo(tempMs, outMemory);
            tempMs.Close();
        }
    }
}
