/*
 * Converts strings to Base64 ciphertext and back with the Rijndael cipher, using a key and IV
 * fixed in the code. A value round-trips only while both methods use the same key and IV.
 * RMEncryption writes the text through a CryptoStream into memory and Base64-encodes the bytes,
 * and RMDecryption reverses those steps. Both methods map null or empty input to an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;
namespace ReserveInfo
{
    /// <summary>
    /// 提供加密函数
    /// </summary>
    public class EncryptHelper
    {
        /// <summary>
        /// 加密函数
        /// </summary>
        public static string RMEncryption(string rawString)
        {
            if (string.IsNullOrEmpty(rawString))
            {
                return string.Empty;
            }
            else
            {
                MemoryStream ms = null;
                RijndaelManaged rijn = null;
                try
                {
                    rijn = new RijndaelManaged();

                    // The key must be 16, 24 or 32 bytes, and the IV 16 bytes for the default
                    // 128-bit block; both must match those in RMDecryption.
                    rijn.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_BYTE_KEY_0000000");
                    rijn.IV = Encoding.ASCII.GetBytes("REPLACE_IV_16B00");

                    ICryptoTransform ict = rijn.CreateEncryptor(rijn.Key, rijn.IV);
                    ms = new MemoryStream();
                    // The default mode is CBC with PKCS7 padding: "hello" is 5 UTF-8 bytes, padded
                    // to 16, which encode as 24 Base64 characters. Disposing the writer closes the
                    // CryptoStream, which writes the final padded block.
                    using (CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Write))
                    using (StreamWriter sw = new StreamWriter(cs))
                    {
                        sw.Write(rawString);
                    }
                }
                finally
                {
                    if (rijn != null)
                        rijn.Clear();
                }

                // ToArray still works after the CryptoStream has closed the MemoryStream.
                return Convert.ToBase64String(ms.ToArray()); 
            
            }

        }

        /// <summary>
        /// 解密函数
        /// </summary>
        public static string RMDecryption(string encryptString)
        {
            if (string.IsNullOrEmpty(encryptString))
            {
                return string.Empty;
            }
            else
            {
                // Invalid Base64 throws FormatException here, before the try, and it goes straight
                // to the caller.
                byte[] encryptStringBytes = Convert.FromBase64String(encryptString);

                RijndaelManaged rijn = null;
                string rawString = null;
                try
                {
                    rijn = new RijndaelManaged();

                    rijn.Key = Encoding.ASCII.GetBytes("REPLACE_WITH_32_BYTE_KEY_0000000");
                    rijn.IV = Encoding.ASCII.GetBytes("REPLACE_IV_16B00");

                    ICryptoTransform ict = rijn.CreateDecryptor(rijn.Key, rijn.IV);

                    using (MemoryStream ms = new MemoryStream(encryptStringBytes))
                    using (CryptoStream cs = new CryptoStream(ms, ict, CryptoStreamMode.Read))
                    using (StreamReader sr = new StreamReader(cs))
                    {
                        // A wrong key or altered data normally fails the padding check with a
                        // CryptographicException, which propagates after the finally block clears
                        // the cipher.
                        rawString = sr.ReadToEnd();
                    }

                }
                finally
                {
                    if (rijn != null)
                        rijn.Clear();
                }

                return rawString; 
            }
        }
    }
}
