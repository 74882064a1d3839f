/*
 * Wraps MD5 hashing and Base64 text conversion as static string helpers.
 */
using System.Security.Cryptography;
using System.Text;

namespace MShared.Common
{
    public class Security
    {
        public static string? MD5Hash(string str)
        {
            byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(str));
            // Gives 32 uppercase hex digits for the 16-byte hash.
            return HexHelper.Bytes2Hex(hash, 0, hash.Length);
        }

        public static string? Base64Encode(string str)
        {
            return Convert.ToBase64String(Encoding.Default.GetBytes(str));
        }

        public static string? Base64Decode(string str)
        {
            // Throws FormatException on input that is not valid Base64.
            byte[] bytes = Convert.FromBase64String(str);
            return Encoding.Default.GetString(bytes);
        }
    }
}
