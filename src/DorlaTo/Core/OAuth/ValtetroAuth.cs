/*
 * Encrypts and decrypts strings with AES in ECB mode with PKCS7 padding. The ASCII bytes of the
 * key string are used directly as the AES key, and AES_KEY is the default. Encrypt turns UTF-8
 * text into uppercase hex through a nibble lookup table, and Decrypt parses that hex back before
 * decrypting. The file also declares string-property types for login replies, user data and
 * errors.
 */
using System;
using System.Linq;
using System.Text;
using DorlaTo.Common;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace DorlaTo.Core.OAuth
{
    /// <summary>
    /// 第三方身份接入认证
    /// </summary>
    public class ValtetroAuth
    {
        //加密
        private const string AES_KEY = "PLACEHOLDER_KEY_";

        /// <summary>
        /// The key bytes are not hashed, so the key string must be 16, 24 or 32 ASCII characters or
        /// setting rDel.Key throws. As an example of sizes, 20 bytes of text pad to 32 bytes of
        /// ciphertext, which is 64 hex characters.
        /// </summary>
        public string Encrypt(string toEncrypt, string key = AES_KEY)
        {
            var keyArray = System.Text.Encoding.ASCII.GetBytes(key);
            var toEncryptArray = System.Text.Encoding.UTF8.GetBytes(toEncrypt);

            var rDel = Aes.Create("AES");
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;
            rDel.Key = keyArray;

            var cTransform = rDel.CreateEncryptor();
            var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

            return Hex_2To16(resultArray);
        }

        //解密
        public string Decrypt(string encryptedSource, string key = AES_KEY)
        {
            // Needs the same key string that Encrypt used, since its bytes go into AES unchanged.
            // The decrypted bytes are read back as UTF-8.
            var keyArray = System.Text.Encoding.ASCII.GetBytes(key);

            var rDel = Aes.Create("AES");
            rDel.Mode = CipherMode.ECB;
            rDel.Padding = PaddingMode.PKCS7;
            rDel.Key = keyArray;

            var cTransform = rDel.CreateDecryptor();
            var toEncryptArray = Hex_16To2(encryptedSource);
            var resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            return System.Text.Encoding.UTF8.GetString(resultArray);
        }

        /// <summary>
        /// Splits each byte into its high and low 4-bit halves and looks each half up in bcdLookup,
        /// so 0x3C gives '3' then 'C'. A null array gives an empty string, and at most 65535 bytes
        /// are written.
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
                    sb.Append(bcdLookup[(bytes[i] >> 4) & 0xf]);
                    sb.Append(bcdLookup[bytes[i] & 0xf]);
                }
                result = sb.ToString();
            }
            return result;
        }

        /// <summary>
        /// Parses pairs of characters back into bytes in base 16. Upper- and lowercase digits both
        /// parse, so "3c" gives 0x3C.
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


        /// <summary>
        /// Maps each value from 0 to 15 to its uppercase hex digit. Hex_2To16 masks every index
        /// with 0xf, which keeps it within the 16 entries.
        /// </summary>
        private char[] bcdLookup = new char[] {'0', '1', '2', '3', '4', '5', '6', '7', '8',
                                                    '9', 'A', 'B', 'C', 'D', 'E', 'F'};
    }
    /// <summary>
    /// 第三方身份认证 登录验证 返回结果
    /// </summary>
    public class ResultLoginMB
    {
        public string orgcode { get; set; }
        public string uid { get; set; }
    }
    /// <summary>
    /// 检验学校用户登录
    /// </summary>
    public class ResultValidateMB
    {
        public MBUser user { get; set; }
        public string type { get; set; }
    }
    /// <summary>
    /// Every field is a string, isDeleted included. orgs holds an array of the orgs type.
    /// </summary>
    public class MBUser
    {
        public string id { get; set; }
        public string name { get; set; }
        public string ftechlevelid { get; set; }
        public string ftechsubjectid { get; set; }
        public string type { get; set; }
        public string sex { get; set; }
        public string home { get; set; }
        public string nation { get; set; }
        public string idNumber { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string isDeleted { get; set; }
        public string loginCode { get; set; }
        public string gradeid { get; set; }
        public orgs[] orgs { get; set; }
    }
    /// <summary>
    /// 验证失败返回对象
    /// </summary>
    public class ErrorInfoMB
    {
        public string errorCode { get; set; }
        public string errorMsg { get; set; }
    }
}
