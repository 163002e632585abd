/*
 * Helpers: DES-encrypts a string into an uppercase hex token for AppList's request, and rejects
 * null or blank strings.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace AppPermission
{
    public static class Tools
    {
        public static string DESEncrypt(string pToEncrypt, string sKey)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // ECB encrypts each 8-byte block alone and ignores the IV set below; default PKCS7
            // padding rounds output up, so 20 input bytes give 24 bytes, or 48 hex characters.
            des.Mode = CipherMode.ECB;
            byte[] inputByteArray = Encoding.GetEncoding("GB2312").GetBytes(pToEncrypt);


            // DES needs an 8-byte key, so sKey must be 8 ASCII characters.
            des.Key = ASCIIEncoding.ASCII.GetBytes(sKey);//建立加密对象的密钥和偏移量

            des.IV = ASCIIEncoding.ASCII.GetBytes(sKey);//原文使用ASCIIEncoding.ASCII方法的GetBytes方法
            //使得输入密码必须输入英文文本

            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();

            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                ret.AppendFormat("{0:X2}", b);
            }

            return ret.ToString();
        }

        public static void ThrowIfNull(string str)
        {
            // Whitespace-only strings also throw ArgumentNullException.
            if (string.IsNullOrEmpty(str) || string.IsNullOrWhiteSpace(str))
            {
                throw new ArgumentNullException(nameof(str));
            }
        }
    }
}
