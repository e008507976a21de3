// Stand-in for UAManagement.Helpers.HexEncoding of the UAManagement library: bytes to and from hexadecimal text,
// as part 069's Blowfish credentials use it.
using System;
using System.Text;

namespace UAManagement.Helpers
{
    public static class HexEncoding
    {
        // Reads pairs of hex digits; other characters, and a last odd digit, are skipped and counted.
        public static byte[] GetBytes(string hexString, out int discarded)
        {
            StringBuilder digits = new StringBuilder(hexString.Length);
            discarded = 0;
            foreach (char c in hexString)
            {
                if (Uri.IsHexDigit(c))
                    digits.Append(c);
                else
                    discarded++;
            }
            if (digits.Length % 2 != 0)
            {
                discarded++;
                digits.Length--;
            }
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(digits.ToString(i * 2, 2), 16);
            return bytes;
        }

        public static string ToString(byte[] bytes)
        {
            StringBuilder text = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                text.Append(b.ToString("X2"));
            return text.ToString();
        }
    }
}
