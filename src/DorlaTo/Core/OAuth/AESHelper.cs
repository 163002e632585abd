/*
 * Encrypts and decrypts strings with AES in ECB mode with PKCS7 padding. The AES key is the MD5
 * hash of the caller's key string, so it is always 16 bytes. Encrypt turns UTF-8 text into an
 * uppercase hex string and Decrypt reverses that. Text from one only decodes through the other
 * when both use the same key string.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 利用AES算法进行数据的加密解密
    /// </summary>
    public class AESHelper
    {
        /// <summary>
        /// MD5 always yields 16 bytes, so any key string, even an empty one, sets a valid AES-128
        /// key. PKCS7 pads the ciphertext to whole 16-byte blocks: 5 bytes of text become 16 bytes,
        /// which is 32 hex characters.
        /// </summary>
        public string Encrypt(string toEncrypt, string key)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] keyArray = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));
            byte[] toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);

            Aes rDel = Aes.Create("AES");
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;
            rDel.Key = keyArray;

            var cTransform = rDel.CreateEncryptor();
            var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Hex_2To16(resultArray);
        }

        /// <summary>
        /// The key string must match the one given to Encrypt. A different string hashes to a
        /// different AES key, and the padding check in TransformFinalBlock will then usually throw.
        /// </summary>
        public string Decrypt(string encryptedSource, string key)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] keyArray = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key));

           
            Aes rDel = Aes.Create("AES");
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;
            rDel.Key = keyArray;
            
            ICryptoTransform cTransform = rDel.CreateDecryptor();
            byte[] toEncryptArray = Hex_16To2(encryptedSource);
            byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return System.Text.Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, so 0x0A becomes "0A". A null array gives
        /// an empty string, and at most the first 65535 bytes are written.
        /// </summary>
        private string Hex_2To16(byte[] bytes)
        {
            string result = string.Empty;

            int maxBytes = 65535;
            if (bytes != null)
            {

                StringBuilder sb = new StringBuilder();

                if (bytes.Length < maxBytes)
                    maxBytes = bytes.Length;

                for (int i = 0; i < maxBytes; i++)
                {
                    sb.Append(bytes[i].ToString("X2"));
                }
                result = sb.ToString();
            }
            return result;
        }

        /// <summary>
        /// Reads the string two characters at a time as base-16 bytes, so "0AFF" becomes {0x0A,
        /// 0xFF}.
        /// </summary>
        private byte[] Hex_16To2(string hexString)
        {

            if (hexString.Length % 2 != 0)
                hexString += " ";

            byte[] returnBytes = new byte[hexString.Length / 2];

            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }
    }
}
