/*
 * Encrypts and decrypts files and streams in one of two formats, chosen by the signature info's
 * CryptoVersion. For versions whose numeric value is at most 2, BuildByteCryptoStep builds a chain
 * in which a SymmHandler wraps a SignHandler, and FileHandler streams the whole input through that
 * chain. ResolveStream removes layered encryption one signature at a time. Larger versions go to
 * EncryptFile and DecroyptFile, which write a length-prefixed JSON header followed by the file
 * with only one block TripleDES-encrypted. Every TripleDES key and IV is cut from the UTF-8 bytes
 * of a string, either a fixed constant or the signature ID joined to one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace DorlaTo.Common.Crypto
{
    public class CryptoService : DorlaTo.Common.ICore.ICryptoService
    {
        /// <summary>
        /// Only the UTF-8 bytes of these strings are used, as key material. Each string must encode
        /// to at least 24 bytes, or the Array.Copy into the 24-byte key throws.
        /// </summary>
        private const string OneKey = "http://www.vendor.example/one";
        private const string TwoKey = "http://www.vendor.example/two";
        private const string EmulateKey = "http://www.vendor.example/emulate";

        const string  privateKey = "YOUR_RSA_PRIVATE_KEY_XML";

        const string  publicKey = "<RSAKeyValue>"+
        "<Modulus>"+
            "rhNG4i4RsTOp+b854YoDzflGml51JUPqXW4IbuweVtYjcS8Y0jlCFTfbuaCc"+
            "7eTzDrp/1Qmo6GpU7KtEPp00kx/KE25cpfLXDjEE2PoGr6clf1Hqm2DUCtYT"+
            "PUawRQYLe5rBSUwwICv0vA4uQD1LtVzCUMRhbYOcaMGyUGLFCLE="+
        "</Modulus>"+
        "<Exponent>AQAB</Exponent>"+
        "</RSAKeyValue>";

        private log4net.ILog _logger = log4net.LogManager.GetLogger("crypto");
        public CryptoService()
        {
        }

        public System.IO.Stream Encrypt(System.IO.Stream inputStream, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            _logger.DebugFormat("加密字节流");

            // BuildByteCryptoStep returns null for any version other than v1_1, v1_2 or v1_3.
            CryptoHandlerBase provider = BuildByteCryptoStep(signInfo);

            return provider.Encrypt(inputStream);

        }

        public System.IO.Stream Decrypt(System.IO.Stream inputStream, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            _logger.DebugFormat("解密字节流");

            CryptoHandlerBase provider = BuildByteCryptoStep(signInfo);

            return provider.Decrypt(inputStream);  

        }

        public byte[] Decrypt(string srcFilePath, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            // The input file is decrypted in full and returned as a byte array; nothing is written
            // to disk.
            _logger.DebugFormat("解密文件[{0}]]", srcFilePath);
            Stream inputStream = null;
            Stream outputStream = null;

            try
            {
                inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);

                CryptoHandlerBase provider = BuildByteCryptoStep(signInfo);

                outputStream = provider.Decrypt(inputStream);

                inputStream.Close();
            }
            catch
            {
                // Any exception above, including a file the handler chain cannot decrypt, lands
                // here. The source file is then reopened unchanged, so the caller gets its raw
                // bytes instead of an exception.
                outputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);
            }
            // The whole result is buffered at once, so outputStream must report its Length.
            byte[] bytes = new byte[outputStream.Length];
            outputStream.Read(bytes, 0, bytes.Length);
            outputStream.Close();
            return bytes;
        }

        public void Encrypt(string srcFilePath, string tarFilePath, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            _logger.DebugFormat("加密文件[{0}]->[{1}]", srcFilePath, tarFilePath);
            // The numeric enum value picks the format: at most 2 uses the stream handler chain,
            // anything higher uses the partial-block format.
            if ((int)signInfo.CryptoVersion <= 2)
            {
                Stream inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);
                Stream outputStream = new FileStream(tarFilePath, FileMode.Create, FileAccess.Write);

                CryptoHandlerBase provider = BuildByteCryptoStep(signInfo);

                FileHandler fileHandler = new FileHandler(provider);

                try
                {
                    fileHandler.Encrypt(inputStream, outputStream);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("加密文件[{0}]失败-{1}", srcFilePath, ex.Message);
                    // The file streams opened above are not closed on this path, because the
                    // rethrow skips the Close calls below.
                    throw ex;
                }

                inputStream.Close();
                outputStream.Close();
            }
            else
            {
                EncryptFile(srcFilePath, tarFilePath, signInfo);
            }
        }

        public void Decrypt2(string srcFilePath,string tarFilePath, params DorlaTo.Common.ICore.ISignInfo[] signInfo)
        {
            _logger.DebugFormat("解密文件[{0}]->[{1}]", srcFilePath, tarFilePath);
            // Only the first signature is used to read the header. The rest matter only to the
            // layered or chained decryption that follows.
            if (signInfo == null || signInfo.Length < 1) throw new ArgumentException("签名信息没有!");

            SignInfo info = new SignInfo();
            try
            {
                using (Stream inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read))
                {
                    SignHandler signHandler = new SignHandler();
                    signHandler.SignInfo = signInfo[0];
                    // ResolveSignInfo fills info from the file header. An exception here is
                    // treated as "not an encrypted file".
                    signHandler.ResolveSignInfo(inputStream, info);
                }
            }
            catch (System.Exception)
            {

                _logger.ErrorFormat("非加密文件");

                try
                {
                    // The source is copied over any existing target, and copy errors are
                    // swallowed. The method then returns without decrypting.
                    File.Copy(srcFilePath, tarFilePath, true);
                }
                catch (Exception)
                {
                }
                return;
            }

            Decrypt(srcFilePath, tarFilePath, signInfo, info);
        }
        /// <summary>
        /// Same as Decrypt2, except that a header that cannot be read throws to the caller instead
        /// of falling back to a plain copy.
        /// </summary>
        public void Decrypt(string srcFilePath, string tarFilePath, params DorlaTo.Common.ICore.ISignInfo[] signInfo)
        {
            _logger.DebugFormat("解密文件[{0}]->[{1}]", srcFilePath, tarFilePath);
            if (signInfo == null || signInfo.Length < 1) throw new ArgumentException("签名信息没有!");

            SignInfo info = new SignInfo();
            using (Stream inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read))
            {
                SignHandler signHandler = new SignHandler();
                signHandler.SignInfo = signInfo[0];
                signHandler.ResolveSignInfo(inputStream, info);
            }


            Decrypt(srcFilePath, tarFilePath, signInfo, info);
        }

        /// <summary>
        /// The format is chosen by the version stored in the file header (info), not by the
        /// versions of the caller's signatures.
        /// </summary>
        void Decrypt(string srcFilePath, string tarFilePath, DorlaTo.Common.ICore.ISignInfo[] signInfo,SignInfo info)
        {
            if ((int)info.CryptoVersion <= 2)
            {
                Stream inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);

                int index = 0;
                Stream cryptoInputStream = null;

                try
                {
                    // Each signature in order removes one layer of encryption. A null result means
                    // some layer's Decrypt returned null.
                    cryptoInputStream = this.ResolveStream(signInfo, index, inputStream);
                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("解密文件[{0}]失败-{1}", srcFilePath, ex.Message);
                    throw ex;
                }
                // When a layer fails this way, the method returns without creating the target
                // file.
                if (cryptoInputStream == null) return;

                Stream outputStream = new FileStream(tarFilePath, FileMode.Create, FileAccess.Write);

                // The layers have already been removed by ResolveStream. FileHandler only copies
                // cryptoInputStream into the target.
                FileHandler fileHandler = new FileHandler(null);

                try
                {
                    fileHandler.Decrypt(cryptoInputStream, outputStream);

                }
                catch (Exception ex)
                {
                    _logger.ErrorFormat("解密文件[{0}]写入失败-{1}", srcFilePath, ex.Message);
                    throw ex;
                }

                inputStream.Close();
                cryptoInputStream.Close();
                outputStream.Close();
            }
            else
            {
                // Each signature is applied in turn, and each step's output file is the next
                // step's input. For example, with two signatures and target "a.txt", the data
                // passes through "a.txt0.del" and then "a.txt1.del", and the last file is moved to
                // "a.txt".
                List<string> tempFiles = new List<string>();
                for (int i = 0; i < signInfo.Length;i++ )
                {
                    string tempFile = tarFilePath + i + ".del";
                    DecroyptFile(signInfo[i],srcFilePath, tempFile);
                    srcFilePath = tempFile;
                    tempFiles.Add(tempFile);
                }
                // File.Move will not overwrite an existing file, so any old target is deleted
                // first.
                if (File.Exists(tarFilePath)) File.Delete(tarFilePath);
                File.Move(srcFilePath, tarFilePath);
                // The last temp file has already been moved, so Exists skips it. Only the
                // intermediate files are deleted here.
                foreach (string filename in tempFiles)
                {
                    if (File.Exists(filename)) File.Delete(filename);
                }
            }
        }

        public void ReadSignInfo(string srcFilePath, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            _logger.DebugFormat("读取签名文件信息[{0}]",srcFilePath);
            // The header is read into the caller's signInfo without setting SignHandler.SignInfo,
            // unlike the decrypt paths.
            Stream inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);
            SignHandler signHandler = new SignHandler();
            signHandler.ResolveSignInfo(inputStream, signInfo);
            inputStream.Close();
        }
        

        #region private method

        /// <summary>
        /// Works recursively. At each level, signInfo[index] is refreshed from the header of the
        /// current stream, a provider is built from it, and the decrypted stream is passed to the
        /// next level. The recursion ends when index reaches signInfo.Length.
        /// </summary>
        private Stream ResolveStream(DorlaTo.Common.ICore.ISignInfo[] signInfo, int index, Stream inputStream)
        {
            if (inputStream == null) return null;
            if (index == signInfo.Length) return inputStream;

            // Each layer's header is read from the start of that layer's stream, so the stream
            // must be seekable.
            inputStream.Seek(0, SeekOrigin.Begin);
            SignHandler signHandler = new SignHandler();
            signHandler.SignInfo = signInfo[index];
            signHandler.ResolveSignInfo(inputStream, signInfo[index]);

            Stream tempInputStream = null;
            CryptoHandlerBase temp = BuildByteCryptoStep(signInfo[index]);
            tempInputStream = ResolveStream(signInfo, index = index + 1, temp.Decrypt(inputStream));
            // The outer stream is closed only after the inner levels have produced their result.
            inputStream.Close();
            return tempInputStream;
        }

        /// <summary>
        /// 导入加密处理解析步骤
        /// </summary>
        /// <param name="signInfo">签名信息</param>
        /// <returns>加密处理解析步骤</returns>
        private CryptoHandlerBase BuildByteCryptoStep(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            // Maps v1_1, v1_2 and v1_3 to their builders. Any other version leaves provider null.
            CryptoHandlerBase provider = null;
            if (signInfo.CryptoVersion == DorlaTo.Common.ICore.CryptoVersion.v1_1)
            {
                provider = BuildStepsV1_1(signInfo);
            }
            else if (signInfo.CryptoVersion == DorlaTo.Common.ICore.CryptoVersion.v1_2)
            {
                provider = BuildStepsV1_2(signInfo);
            }
            else if (signInfo.CryptoVersion == DorlaTo.Common.ICore.CryptoVersion.v1_3)
            {
                provider = BuildStepsV1_3(signInfo);
            }
            return provider;
        }

        private CryptoHandlerBase BuildStepsV1_1(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            SignHandler signProvider = new SignHandler();
            signProvider.SignInfo = signInfo;

            // The SignHandler is passed to the SymmHandler constructor, so the sign step is the
            // inner provider of the TripleDES step.
            SymmHandler symmHandler = new SymmHandler(signProvider);

            symmHandler.Key = new byte[24];

            symmHandler.IV = new byte[8];

            byte[] keyBytes = Encoding.UTF8.GetBytes(OneKey);

            // The key is the first 24 bytes of keyBytes. After the in-place reverse below, the IV
            // is the last 8 bytes in reverse order: for bytes b0..bn-1, the IV is bn-1, bn-2, ...
            // bn-8.
            Array.Copy(keyBytes, symmHandler.Key, symmHandler.Key.Length);

            Array.Reverse(keyBytes);

            Array.Copy(keyBytes, symmHandler.IV, symmHandler.IV.Length);

            symmHandler.AlgorithmType = SymmetricAlgorithmType.TripleDES;

            return symmHandler;
        }

        private CryptoHandlerBase BuildStepsV1_2(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            SignHandler signProvider = new SignHandler();
            signProvider.SignInfo = signInfo;

            SymmHandler symmHandler = new SymmHandler(signProvider);

            symmHandler.Key = new byte[24];

            symmHandler.IV = new byte[8];

            // Unlike v1_1, the key material starts with the signature ID, so files are decrypted
            // with the ID they were encrypted with. This also makes the ID affect the first 24 key
            // bytes.
            byte[] keyBytes = Encoding.UTF8.GetBytes(signInfo.ID + TwoKey);

            Array.Copy(keyBytes, symmHandler.Key, symmHandler.Key.Length);

            Array.Reverse(keyBytes);

            Array.Copy(keyBytes, symmHandler.IV, symmHandler.IV.Length);

            symmHandler.AlgorithmType = SymmetricAlgorithmType.TripleDES;

            return symmHandler;
        }

        private CryptoHandlerBase BuildStepsV1_33(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            SignHandler signProvider = new SignHandler();
            signProvider.SignInfo = signInfo;

            ASymmHandler asyncHandler = new ASymmHandler(signProvider);

            asyncHandler.PrivateKey = Encoding.UTF8.GetBytes(privateKey);
            asyncHandler.PublicKey = Encoding.UTF8.GetBytes(publicKey);

            return asyncHandler;
        }

        private CryptoHandlerBase BuildStepsV1_3(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            SignHandler signProvider = new SignHandler();
            signProvider.SignInfo = signInfo;

            SymmHandler symmHandler = new SymmHandler(signProvider);

            symmHandler.Key = new byte[24];

            symmHandler.IV = new byte[8];

            // Same derivation as v1_1, but from a different fixed constant.
            byte[] keyBytes = Encoding.UTF8.GetBytes(EmulateKey);

            Array.Copy(keyBytes, symmHandler.Key, symmHandler.Key.Length);

            Array.Reverse(keyBytes);

            Array.Copy(keyBytes, symmHandler.IV, symmHandler.IV.Length);

            symmHandler.AlgorithmType = SymmetricAlgorithmType.TripleDES;

            return symmHandler;
        }

        private CryptoHandlerBase BuildStepsV1_4(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            SignHandler signProvider = new SignHandler();
            signProvider.SignInfo = signInfo;

            XorHandler handler = new XorHandler(signProvider);
            handler.Key = signInfo.ID;
            return handler;
        }

        private byte[] GetCryptoBytes(DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            // V2_1 uses the fixed OneKey material. Every other version of the block format uses
            // the ID-prefixed TwoKey material, as v1_2 does.
            if (signInfo.CryptoVersion == DorlaTo.Common.ICore.CryptoVersion.V2_1)
                return Encoding.UTF8.GetBytes(OneKey);
            else
                return Encoding.UTF8.GetBytes(signInfo.ID + TwoKey);
        }

        /// <summary>
        /// 加密文件
        /// </summary>
        /// <param name="srcFilePath">需要加密的文件</param>
        /// <param name="tarFilePath">加密后的文件</param>
        /// <param name="signInfo">签名信息</param>
        private void EncryptFile(string srcFilePath, string tarFilePath, DorlaTo.Common.ICore.ISignInfo signInfo)
        {
            FileStream inputStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);

            FileStream outputStream = new FileStream(tarFilePath, FileMode.Create, FileAccess.Write);

            // In-memory buffers that hold the plaintext block and its ciphertext.
            MemoryTributary cryptoInput = new MemoryTributary();

            MemoryTributary cryptoOutPut = new MemoryTributary();

            try
            {
                //1、设置加密属性
                Tuple<int, int> cryptoLength = GetCryptoLength(inputStream.Length);

                //2、读取明文分块
                WriteTo(inputStream, cryptoInput, cryptoLength.Item1, cryptoLength.Item2);

                //3、加密
                SymmHandler2 symmHandler = new SymmHandler2();

                symmHandler.Key = new byte[24];

                symmHandler.IV = new byte[8];

                symmHandler.SignInfo = signInfo;

                byte[] keyBytes = GetCryptoBytes(signInfo);

                Array.Copy(keyBytes, symmHandler.Key, symmHandler.Key.Length);

                Array.Reverse(keyBytes);

                Array.Copy(keyBytes, symmHandler.IV, symmHandler.IV.Length);

                symmHandler.AlgorithmType = SymmetricAlgorithmType.TripleDES;

                // Only the chosen block is encrypted; the rest of the file is copied as plaintext
                // around it.
                symmHandler.Encrypt(cryptoInput, cryptoOutPut);

                // Position is the block's offset in the plaintext, and Length is the ciphertext
                // size. Both go into the header, because the ciphertext length can differ from the
                // plaintext block length.
                signInfo.Position = cryptoLength.Item1;

                signInfo.Length = (int)cryptoOutPut.Length;

                byte[] signBytes = signInfo.Serialize();

                // The header is prefixed with its 4-byte length in BitConverter byte order, which
                // DecroyptFile reads back with BitConverter.ToInt32.
                byte[] signLengthBytes = BitConverter.GetBytes(signBytes.Length);

                long copyLength = cryptoLength.Item1 + cryptoLength.Item2;

                outputStream.Seek(0, SeekOrigin.Begin);

                outputStream.Write(signLengthBytes, 0, signLengthBytes.Length);

                outputStream.Write(signBytes, 0, signBytes.Length);

                // Output layout: [header length][header JSON][plain prefix of Item1
                // bytes][ciphertext][plain suffix].
                WriteTo(inputStream, outputStream, 0, cryptoLength.Item1);

                WriteTo(cryptoOutPut, outputStream, cryptoOutPut.Position, cryptoOutPut.Length);

                // copyLength is 0 only for an empty input. For inputs under 1 MB, Item1 is 0 and
                // Item2 is the full length, so the suffix length is 0 and WriteTo writes nothing.
                WriteTo(inputStream, outputStream, copyLength, copyLength == 0 ? 0 : inputStream.Length - copyLength);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("加密文件[{0}]失败-{1}", srcFilePath, ex.Message);
                throw ex;
            }
            finally
            {
                cryptoOutPut.Close();
                cryptoInput.Close();
                inputStream.Close();
                outputStream.Close();
            }
        }

        /// <summary>
        /// 解密文件
        /// </summary>
        /// <param name="signInfo">签名信息</param>
        /// <param name="srcFilePath">加密后的文件</param>
        /// <param name="tarFilePath">解密后的文件</param>
        private void DecroyptFile(DorlaTo.Common.ICore.ISignInfo signInfo, string srcFilePath, string tarFilePath)
        {
            FileStream reader = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);

            // Reverses EncryptFile: reads the header, decrypts the ciphertext block, and writes
            // the plaintext prefix, the decrypted block and the plaintext suffix.
            FileStream writer = new FileStream(tarFilePath, FileMode.Create, FileAccess.Write);

            MemoryTributary cryptoInput = new MemoryTributary();

            MemoryTributary cryptoOutPut = new MemoryTributary();

            try
            {
                //1、读取签名信息

                byte[] signLengthBytes = new byte[4];
                reader.Read(signLengthBytes, 0, 4);
                // The header length comes from the first 4 bytes, in BitConverter byte order.
                int signLength = BitConverter.ToInt32(signLengthBytes, 0);

                byte[] signBytes = new byte[signLength];
                reader.Read(signBytes, 0, signLength);

                // The caller's signInfo is overwritten with the stored header, which supplies
                // Position, Length and CryptoVersion for the steps below.
                signInfo.Deserialize(signBytes);

                //2、计算偏移
                int start = (int)reader.Position;
                // The positions in the header are relative to the end of the header. For example,
                // a 200-byte header gives start 204; with Position 1000 and Length 100008, the
                // ciphertext is read from offset 1204, and the suffix begins at 204 + 101008.
                int copyLength = signInfo.Position + signInfo.Length;

                //3、读取密文分块
                WriteTo(reader, cryptoInput, start + signInfo.Position, signInfo.Length);

                // The buffer is rewound so that Decrypt reads the ciphertext from its start.
                cryptoInput.Seek(0, SeekOrigin.Begin);

                //4、解密
                SymmHandler2 symmHandler = new SymmHandler2();

                symmHandler.Key = new byte[24];

                symmHandler.IV = new byte[8];

                symmHandler.SignInfo = signInfo;

                byte[] keyBytes = GetCryptoBytes(signInfo);

                Array.Copy(keyBytes, symmHandler.Key, symmHandler.Key.Length);

                Array.Reverse(keyBytes);

                Array.Copy(keyBytes, symmHandler.IV, symmHandler.IV.Length);

                symmHandler.AlgorithmType = SymmetricAlgorithmType.TripleDES;

                symmHandler.Decrypt(cryptoInput, cryptoOutPut);

                //5、写入明文
                WriteTo(reader, writer, start, signInfo.Position);

                WriteTo(cryptoOutPut, writer, cryptoOutPut.Position, cryptoOutPut.Length);

                // The suffix runs from the end of the ciphertext to the end of the file. For an
                // empty original, copyLength is 0 and nothing is copied.
                WriteTo(reader, writer, start + copyLength, copyLength == 0 ? 0 : reader.Length - start - copyLength);
            }
            catch (Exception ex)
            {
                _logger.ErrorFormat("解密文件[{0}]失败-{1}", srcFilePath, ex.Message);
                throw ex;
            }
            finally
            {
                cryptoOutPut.Close();
                cryptoInput.Close();
                reader.Close();
                writer.Close();
            }
        }

        /// <summary>  
        /// 按指定的起始位置、长度，将源文件的某段内容复制到目标文件的指定位置  
        /// </summary>  
        /// <param name="source">源文件数据流</param>  
        /// <param name="destination">保存数据的文件数据流</param>  
        /// <param name="start">源文件复制的起始位置</param>  
        /// <param name="length">源文件需要复制的数据长度</param>  
        private static void WriteTo(Stream source, Stream destination, long start, long length)
        {
            // Seeks source to start and copies length bytes in chunks of up to 4096. For example,
            // length 10000 is copied as 4096, 4096 and 1808 bytes. A length of 0 returns before
            // any seek. If the source ends early, EndOfStreamException is thrown.
            if (length == 0) return;
            byte[] buf = new byte[4096];
            Int32 count;
            source.Seek(start, SeekOrigin.Begin);
            do
            {
                count = source.Read(buf, 0, (int)Math.Min(4096, length));
                if (count == 0) throw new EndOfStreamException();
                length -= count;
                destination.Write(buf, 0, count);
            } while (length > 0);
        }


        /// <summary>
        /// 获取明文块
        /// </summary>
        /// <param name="length">需要加密文件的长度(字节)</param>
        /// <returns></returns>
        private static Tuple<int, int> GetCryptoLength(long length)
        {
            // Returns (start, count) for the plaintext block to encrypt. Inputs under 1 MB are
            // encrypted whole: (0, length). For inputs under 2 GB, start is random within the file
            // and count is 100000, shortened near the end. For example, with length 5,000,000 and
            // start 4,950,000, count becomes 49,999 and the last byte stays plaintext.
            long MB = 1024 * 1024;
            long G = 1024 * MB;
            int split_length = 100000;
            Random r = new Random();
            if (length < 100000)
            {
                return System.Tuple.Create<int, int>(0, (int)length);
            }
            else if (length < MB)
            {
                return System.Tuple.Create<int, int>(0, (int)length);
            }
            else if (length < 2 * G)
            {
                int start = r.Next((int)length);
                int count = (start + split_length) < length ? split_length : (int)(length - start - 1);
                return System.Tuple.Create<int, int>(start, count);
            }
            else
            {
                // For 2 GB and above, start is kept below int.MaxValue minus 200000, so start +
                // 100000 is always less than length and count is always 100000.
                int start = r.Next(int.MaxValue - 2 * split_length);
                int count = (start + split_length) < length ? split_length : (int)(length - start - 1);
                return System.Tuple.Create<int, int>(start, count);
            }
        }

        #endregion
    }
}
