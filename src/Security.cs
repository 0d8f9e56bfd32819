using System;
using System.Security.Cryptography;
using System.Text;

namespace MsgViewer
{
    public class Security
    {
        /// <summary>   Decrypts a line of the product config file. </summary>
        /// <param name="strText">  Base64 of the AES (ECB, PKCS7) encrypted line. </param>
        /// <param name="strKey">   The key, whose SHA-256 keys the cipher. </param>
        /// <returns>   The decrypted line. </returns>

        public static String Decrypt(String strText, String strKey)
        {
            using (Aes aes = Aes.Create())
            {
                // SHA-256 always gives 32 bytes, so a key of any length yields AES-256.
                aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(strKey));
                // Bad Base64 throws FormatException, and a wrong key or padding throws
                // CryptographicException.
                return Encoding.UTF8.GetString(aes.DecryptEcb(Convert.FromBase64String(strText), PaddingMode.PKCS7));
            }
        }
    }
}
