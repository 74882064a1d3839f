/*
 * Converts between hex text and bytes, checks hex strings, formats numbers as hex and computes a
 * 16-bit CRC over a byte range; every mapping goes through the CHAR16 digit table, so output
 * digits are uppercase.
 */
using System.Text;
using System.Text.RegularExpressions;

namespace MShared.Common
{
    public class HexHelper
    {
        // 16进制字符
        public static string CHAR16 = "0123456789ABCDEF";

        // 将字符转成二进制码
        public static byte[] Hex2Bytes(string hex)
        {
            // Two characters make one byte, so an odd trailing character is dropped; "3a" gives
            // i=0, j=0, (3<<4)+10 = 0x3A.
            int length = hex.Length >> 1;
            byte[] bytes = new byte[length];
            for (int i = 0; i < length; i++)
            {
                int j = i << 1;
                int k = (CHAR16.IndexOf(char.ToUpper(hex[j])) << 4) + CHAR16.IndexOf(char.ToUpper(hex[j + 1]));
                bytes[i] = (byte)k;
            }
            return bytes;
        }

        // 将二进制码转成字符
        public static string Bytes2Hex(byte[] bytes, int start, int end)
        {
            StringBuilder sb = new StringBuilder(bytes.Length);
            int i, j;
            // The range is half-open [start, end) and is also cut at the array length, so an end
            // past the array is allowed.
            for (int n = start; n < end && n < bytes.Length; n++)
            {
                i = bytes[n] >> 4;
                j = bytes[n] & 0xF;
                sb.Append(new char[] { CHAR16[i], CHAR16[j] });
            }
            return sb.ToString();
        }

        // 检查计算的字符串是不是16进制字符串
        public static bool Validate(string hex)
        {
            // Case is ignored by upper-casing first; an empty string fails because the pattern
            // needs at least one digit.
            return hex.Length % 2 == 0 && new Regex("^[0-9A-F]+$").IsMatch(hex.ToUpper());
        }

        // 计算CRC16
        public static ushort CRC16(byte[] bytes, int start, int end)
        {
            int reg = 0xFFFF;
            for (int i = start; i < end && i < bytes.Length; i++)
            {
                reg = reg ^ (bytes[i] & 0xFF);
                for (int j = 0; j < 8; j++)
                {
                    reg = (reg & 1) == 1 ? (reg >> 1) ^ 0xA001 : reg >> 1;
                }
            }
            // Swaps the two bytes: 0x1234 becomes 0x123400 | 0x12, which is masked to 0x3412.
            reg = reg >> 8 | reg << 8;
            return Convert.ToUInt16(reg & 0xFFFF);
        }

        // 转成16进制字符串
        public static string ToHex(long num)
        {
            return string.Format("{0:X2}", num);
        }
        public static string ToHex(int num)
        {
            return string.Format("{0:X2}", num);
        }
        public static string ToHex(short num)
        {
            return string.Format("{0:X2}", num);
        }
    }
}
