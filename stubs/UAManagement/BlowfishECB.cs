// Stand-in for UAManagement.Helpers.BlowfishECB of the UAManagement library that part 069 uses for its
// credentials: Blowfish in ECB mode, written from the public algorithm (64-bit blocks, big-endian words,
// 16 rounds). The initial P-array and S-boxes are the hexadecimal digits of pi, computed here once.
using System;
using System.Numerics;

namespace UAManagement.Helpers
{
    public class BlowfishECB
    {
        private static uint[] piWords;

        private readonly uint[] p = new uint[18];
        private readonly uint[][] s = new uint[4][];

        public void Initialize(byte[] key, int ofs, int len)
        {
            uint[] pi = PiWords();
            Array.Copy(pi, p, 18);
            for (int box = 0; box < 4; box++)
            {
                s[box] = new uint[256];
                Array.Copy(pi, 18 + box * 256, s[box], 0, 256);
            }
            int pos = 0;
            for (int i = 0; i < 18; i++)
            {
                uint word = 0;
                for (int b = 0; b < 4; b++)
                {
                    word = (word << 8) | key[ofs + pos];
                    pos = (pos + 1) % len;
                }
                p[i] ^= word;
            }
            uint l = 0, r = 0;
            for (int i = 0; i < 18; i += 2)
            {
                EncryptBlock(ref l, ref r);
                p[i] = l;
                p[i + 1] = r;
            }
            for (int box = 0; box < 4; box++)
                for (int i = 0; i < 256; i += 2)
                {
                    EncryptBlock(ref l, ref r);
                    s[box][i] = l;
                    s[box][i + 1] = r;
                }
        }

        public int Encrypt(byte[] inBuf, int inPos, byte[] outBuf, int outPos, int count)
        {
            return Process(inBuf, inPos, outBuf, outPos, count, true);
        }

        public int Decrypt(byte[] inBuf, int inPos, byte[] outBuf, int outPos, int count)
        {
            return Process(inBuf, inPos, outBuf, outPos, count, false);
        }

        private int Process(byte[] inBuf, int inPos, byte[] outBuf, int outPos, int count, bool encrypt)
        {
            int blocks = count / 8;
            for (int n = 0; n < blocks; n++, inPos += 8, outPos += 8)
            {
                uint l = ReadWord(inBuf, inPos), r = ReadWord(inBuf, inPos + 4);
                if (encrypt)
                    EncryptBlock(ref l, ref r);
                else
                    DecryptBlock(ref l, ref r);
                WriteWord(outBuf, outPos, l);
                WriteWord(outBuf, outPos + 4, r);
            }
            return blocks * 8;
        }

        private uint F(uint x)
        {
            return ((s[0][x >> 24] + s[1][(x >> 16) & 0xff]) ^ s[2][(x >> 8) & 0xff]) + s[3][x & 0xff];
        }

        private void EncryptBlock(ref uint l, ref uint r)
        {
            for (int i = 0; i < 16; i += 2)
            {
                l ^= p[i];
                r ^= F(l);
                r ^= p[i + 1];
                l ^= F(r);
            }
            uint t = l ^ p[16];
            l = r ^ p[17];
            r = t;
        }

        private void DecryptBlock(ref uint l, ref uint r)
        {
            for (int i = 17; i > 1; i -= 2)
            {
                l ^= p[i];
                r ^= F(l);
                r ^= p[i - 1];
                l ^= F(r);
            }
            uint t = l ^ p[1];
            l = r ^ p[0];
            r = t;
        }

        private static uint ReadWord(byte[] buf, int pos)
        {
            return (uint)(buf[pos] << 24 | buf[pos + 1] << 16 | buf[pos + 2] << 8 | buf[pos + 3]);
        }

        private static void WriteWord(byte[] buf, int pos, uint word)
        {
            buf[pos] = (byte)(word >> 24);
            buf[pos + 1] = (byte)(word >> 16);
            buf[pos + 2] = (byte)(word >> 8);
            buf[pos + 3] = (byte)word;
        }

        // The fractional hex digits of pi, 32 bits a word, by Machin's formula pi = 16 atan(1/5) - 4 atan(1/239).
        private static uint[] PiWords()
        {
            if (piWords != null)
                return piWords;
            const int count = 18 + 4 * 256;
            int bits = count * 32 + 64;
            BigInteger one = BigInteger.One << bits;
            BigInteger pi = 16 * ArcTanInverse(5, one) - 4 * ArcTanInverse(239, one);
            BigInteger fraction = (pi - 3 * one) >> 64;
            uint[] words = new uint[count];
            for (int i = 0; i < count; i++)
                words[i] = (uint)((fraction >> (32 * (count - 1 - i))) & uint.MaxValue);
            return piWords = words;
        }

        private static BigInteger ArcTanInverse(int x, BigInteger one)
        {
            BigInteger sum = BigInteger.Zero, power = one / x;
            int xx = x * x;
            for (int n = 1, sign = 1; !power.IsZero; n += 2, sign = -sign)
            {
                sum += sign * (power / n);
                power /= xx;
            }
            return sum;
        }
    }
}
