using System;
using System.Globalization;
using Pritatro;

namespace Garlevik.Xnl
{
    /// <summary>
    /// The XNL login answer: the radio's 8-byte challenge enciphered with TEA (32 rounds) under the
    /// key text and delta the caller gives. Each space-separated group of the key is one 32-bit hex
    /// word; a group that is not hex, or a missing one, gives 0.
    /// </summary>
    public static class XnlAuthentication
    {
        public static byte[] Encrypt(byte[] challenge, string authKey, string delta)
        {
            uint[] key = new uint[4];
            string[] groups = (authKey ?? string.Empty).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < key.Length && i < groups.Length; i++)
            {
                key[i] = HexWord(groups[i]);
            }

            uint d = HexWord(delta);
            uint v0 = BitConverter.ToUInt32(Util.ReverseBytes(new byte[] { challenge[0], challenge[1], challenge[2], challenge[3] }), 0);
            uint v1 = BitConverter.ToUInt32(Util.ReverseBytes(new byte[] { challenge[4], challenge[5], challenge[6], challenge[7] }), 0);
            uint sum = 0;
            for (int i = 0; i < 32; i++)
            {
                sum += d;
                v0 += ((v1 << 4) + key[0]) ^ (v1 + sum) ^ ((v1 >> 5) + key[1]);
                v1 += ((v0 << 4) + key[2]) ^ (v0 + sum) ^ ((v0 >> 5) + key[3]);
            }

            byte[] result = new byte[8];
            Util.ReverseBytes(BitConverter.GetBytes(v0)).CopyTo(result, 0);
            Util.ReverseBytes(BitConverter.GetBytes(v1)).CopyTo(result, 4);
            return result;
        }

        private static uint HexWord(string text)
        {
            uint value;
            return uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
