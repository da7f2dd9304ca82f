/*
 * Turns text into its MD5 digest in upper-case hex. The Android server uses it to build a terminal
 * id from a random number and the current time.
 */
using System.Security.Cryptography;
using System.Text;

namespace ETUtil
{
    public static class CryptographyHelper
    {
        /// <summary>
        /// MD5 of the UTF-8 text as 32 upper-case hex digits.
        /// </summary>
        public static string CreateMD5(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
