/*
 * Encrypts strings to Base64 with DES in ECB mode and decrypts them back, using one key string as
 * both key and IV. DataEncrypt and DataDecrypt apply the shared static key. A round trip works
 * only when the key is 8 ASCII characters, because the two directions encode the key differently.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DorlaTo.Core
{
    public class Encrypt
    {
        /// <summary>
        /// This key is shared by DataEncrypt and DataDecrypt; text encrypted under one value can
        /// only be decrypted with that same value.
        /// </summary>
        public static string key = "CHANGEME";

        public static string DataEncrypt(string str)
        {
            return GetEncrypt(str, key);
        }

        public static string DataDecrypt(string str)
        {
            return GetDecrypt(str, key);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="encryptString">源字符串</param>
        /// <param name="encryptKey">密钥</param>
        public static string GetEncrypt(string encryptString, string encryptKey)
        {
            try
            {
                Byte[] b = Encoding.UTF8.GetBytes(encryptString);

                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                // DES needs an 8-byte key. Any other length throws, and the catch below then
                // returns the input unchanged.
                des.Key = Encoding.Default.GetBytes(encryptKey);
                des.IV = Encoding.Default.GetBytes(encryptKey);
                // ECB ignores the IV. The default PKCS7 padding rounds the data up to the next
                // 8-byte block, so 5 UTF-8 bytes give 8 bytes (12 Base64 chars), and 8 bytes give
                // 16 (24 chars).
                des.Mode = System.Security.Cryptography.CipherMode.ECB;
                byte[] inputByteArray = b;
                ICryptoTransform cryptoTransform = des.CreateEncryptor();
                byte[] resultArray = cryptoTransform.TransformFinalBlock(inputByteArray, 0, inputByteArray.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch
            {
                // Any failure returns the plaintext itself, so callers cannot tell an encrypted
                // result from an unencrypted one.
                return encryptString;
            }
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="pToDecrypt">源字符串</param>
        /// <param name="sKey">密钥</param>
        public static string GetDecrypt(string pToDecrypt, string sKey)
        {
            // Unlike GetEncrypt there is no catch here. Invalid Base64, a wrong-length key or bad
            // padding from a wrong key all throw to the caller.
            byte[] inputByteArray = Convert.FromBase64String(pToDecrypt);

            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                // ASCII encoding matches Encoding.Default in GetEncrypt only for ASCII keys.
                des.Key = Encoding.ASCII.GetBytes(sKey);
                des.IV = Encoding.ASCII.GetBytes(sKey);
                des.Mode = System.Security.Cryptography.CipherMode.ECB;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(inputByteArray, 0, inputByteArray.Length);
                        cs.FlushFinalBlock();
                        cs.Close();
                    }
                    string str = Encoding.UTF8.GetString(ms.ToArray());
                    ms.Close();
                    return str;
                }
            }
        }
    }
}
