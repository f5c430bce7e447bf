// Part of the Unity engine stand-in: Hash128, a 128-bit hash written as 32 hex digits.
using System;
using System.Text;

namespace UnityEngine
{
    public struct Hash128 : IEquatable<Hash128>
    {
        readonly byte[] m_Bytes;

        Hash128(byte[] bytes) { m_Bytes = bytes; }

        internal static Hash128 FromBytes(byte[] sixteen)
        {
            byte[] b = new byte[16];
            Array.Copy(sixteen, b, Math.Min(16, sixteen.Length));
            return new Hash128(b);
        }

        byte[] Bytes { get { return m_Bytes ?? new byte[16]; } }

        // Reads up to 32 hex digits; a string that is not hex gives the zero hash.
        public static Hash128 Parse(string hashString)
        {
            byte[] b = new byte[16];
            if (string.IsNullOrEmpty(hashString)) return new Hash128(b);
            int count = Math.Min(32, hashString.Length);
            for (int i = 0; i < count; i++)
            {
                if (!Uri.IsHexDigit(hashString[i])) return new Hash128(new byte[16]);
                int digit = Uri.FromHex(hashString[i]);
                b[i / 2] |= (byte)(i % 2 == 0 ? digit << 4 : digit);
            }
            return new Hash128(b);
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder(32);
            foreach (byte b in Bytes) s.Append(b.ToString("x2"));
            return s.ToString();
        }

        public bool Equals(Hash128 other)
        {
            byte[] a = Bytes, b = other.Bytes;
            for (int i = 0; i < 16; i++) if (a[i] != b[i]) return false;
            return true;
        }

        public override bool Equals(object obj) { return obj is Hash128 && Equals((Hash128)obj); }
        public override int GetHashCode() { return BitConverter.ToInt32(Bytes, 0); }
        public static bool operator ==(Hash128 a, Hash128 b) { return a.Equals(b); }
        public static bool operator !=(Hash128 a, Hash128 b) { return !a.Equals(b); }
    }
}
