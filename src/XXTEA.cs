/*
 * Encrypts and decrypts byte arrays with the XXTEA block cipher over 32-bit words. The public
 * methods pack bytes into little-endian words, run the word rounds with a four-word key and unpack
 * the result. Encryption adds the plaintext byte length as an extra word before enciphering, and
 * decryption cuts the result back to that length. Every method returns null instead of throwing
 * when anything fails, such as a null array, so callers must check for null.
 */
using System;

internal class XXTEA
{
    private const uint DELTA = 0x9E3779B9;

    public static byte[] Encrypt(byte[] Data, byte[] Key)
    {
        try
        {
            // Empty input comes back as the same array, with no encryption.
            if (Data.Length == 0)
            {
                return Data;
            }
            // Example: 5 data bytes become two words plus a length word holding 5, so three words
            // are enciphered and 12 bytes come back.
            return ToByteArray(Encrypt(ToUInt32Array(Data, true), ToUInt32Array(Key, false)), false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    public static byte[] Decrypt(byte[] Data, byte[] Key)
    {
        try
        {
            if (Data.Length == 0)
            {
                return Data;
            }
            return ToByteArray(Decrypt(ToUInt32Array(Data, false), ToUInt32Array(Key, false)), true);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Mixing function shared by both directions; (p &amp; 3) ^ e picks one of four key words, so
    /// only the first four key words are ever used.
    /// </summary>
    private static uint Mx(uint sum, uint y, uint z, int p, int e, uint[] k)
    {
        return ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3) ^ e] ^ z));
    }

    private static uint[] Encrypt(uint[] v, uint[] k)
    {
        try
        {
            int last = v.Length - 1;
            // A single word comes back unchanged because the rounds need at least two words;
            // non-empty packed data with its length word always has two or more.
            if (last < 1)
            {
                return v;
            }
            // Keys shorter than four words are padded with zero words up to four.
            if (k.Length < 4)
            {
                uint[] fullKey = new uint[4];
                k.CopyTo(fullKey, 0);
                k = fullKey;
            }
            uint z = v[last];
            uint y = v[0];
            uint sum = 0;
            int p = 0;
            // Fewer words get more rounds: three words give 6 + 52 / 3 = 23 rounds.
            int rounds = 6 + 52 / (last + 1);
            while (rounds-- > 0)
            {
                sum = unchecked(sum + DELTA);
                int e = (int)(sum >> 2 & 3);
                for (p = 0; p < last; p++)
                {
                    y = v[p + 1];
                    v[p] = unchecked(v[p] + Mx(sum, y, z, p, e, k));
                    z = v[p];
                }
                y = v[0];
                v[last] = unchecked(v[last] + Mx(sum, y, z, p, e, k));
                z = v[last];
            }
            return v;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static uint[] Decrypt(uint[] v, uint[] k)
    {
        try
        {
            int last = v.Length - 1;
            if (last < 1)
            {
                return v;
            }
            if (k.Length < 4)
            {
                uint[] fullKey = new uint[4];
                k.CopyTo(fullKey, 0);
                k = fullKey;
            }
            uint z;
            uint y = v[0];
            int rounds = 6 + 52 / (last + 1);
            // Starts from the sum the last encryption round reached and steps back by DELTA each
            // round, so the loop runs exactly as many rounds as encryption did and ends when the
            // sum wraps back to zero.
            uint sum = unchecked((uint)((long)rounds * DELTA));
            while (sum != 0)
            {
                int e = (int)(sum >> 2 & 3);
                int p;
                for (p = last; p > 0; p--)
                {
                    z = v[p - 1];
                    v[p] = unchecked(v[p] - Mx(sum, y, z, p, e, k));
                    y = v[p];
                }
                z = v[last];
                v[0] = unchecked(v[0] - Mx(sum, y, z, p, e, k));
                y = v[0];
                sum = unchecked(sum - DELTA);
            }
            return v;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static uint[] ToUInt32Array(byte[] Data, bool IncludeLength)
    {
        try
        {
            // The word count rounds up: 5 bytes need 2 words.
            int count = (Data.Length & 3) != 0 ? (Data.Length >> 2) + 1 : Data.Length >> 2;
            uint[] result;
            if (IncludeLength)
            {
                result = new uint[count + 1];
                // The extra trailing word holds the original byte length.
                result[count] = (uint)Data.Length;
            }
            else
            {
                result = new uint[count];
            }
            for (int i = 0; i < Data.Length; i++)
            {
                // Byte i fills bits 8*(i%4) of word i/4, so bytes are little-endian within each
                // word.
                result[i >> 2] |= (uint)Data[i] << ((i & 3) << 3);
            }
            return result;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private static byte[] ToByteArray(uint[] Data, bool IncludeLength)
    {
        try
        {
            int length = Data.Length << 2;
            if (IncludeLength)
            {
                int storedLength = (int)Data[Data.Length - 1];
                // The stored length is used only when it fits in the array; otherwise all four
                // bytes of every word are returned.
                if (storedLength <= length)
                {
                    length = storedLength;
                }
            }
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = (byte)(Data[i >> 2] >> ((i & 3) << 3));
            }
            return result;
        }
        catch (Exception)
        {
            return null;
        }
    }
}
