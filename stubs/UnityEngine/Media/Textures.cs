// Part of the Unity engine stand-in: textures. A texture keeps its size and, when loaded from an
// image file, that file's bytes; its pixels are otherwise blank (black), and EncodeToPNG writes them.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public enum TextureFormat
    {
        Alpha8 = 1,
        ARGB4444 = 2,
        RGB24 = 3,
        RGBA32 = 4,
        ARGB32 = 5
    }

    public class Texture : Object
    {
        int m_Width = 1, m_Height = 1;

        protected Texture() { }

        public virtual int width { get { return m_Width; } set { m_Width = value; } }
        public virtual int height { get { return m_Height; } set { m_Height = value; } }
    }

    public sealed class RenderTexture : Texture
    {
        RenderTexture() { }
    }

    public sealed class Texture2D : Texture
    {
        TextureFormat m_Format = TextureFormat.RGBA32;
        // The PNG or JPEG file the pixels came from, until they are overwritten.
        byte[] m_Image;

        Texture2D() { }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat format, bool mipChain)
        {
            this.width = width;
            this.height = height;
            m_Format = format;
        }

        // Reads the screen's pixels into the texture: the screen shows nothing, so they are blank.
        public void ReadPixels(Rect source, int destX, int destY) { m_Image = null; }

        // Uploads the pixels to the graphics card: there is none.
        public void Apply() { }

        // Takes the size and pixels of a PNG or JPEG file; false when the bytes are neither.
        public bool LoadImage(byte[] data)
        {
            int w, h;
            if (!ImageSize(data, out w, out h)) return false;
            width = w;
            height = h;
            m_Image = (byte[])data.Clone();
            return true;
        }

        // The PNG the texture was loaded from, else a PNG of its blank pixels.
        public byte[] EncodeToPNG()
        {
            if (m_Image != null && IsPng(m_Image)) return (byte[])m_Image.Clone();
            bool alpha = m_Format != TextureFormat.RGB24;
            return BlankPng(Math.Max(1, width), Math.Max(1, height), alpha);
        }

        static readonly byte[] s_PngSignature = { 137, 80, 78, 71, 13, 10, 26, 10 };

        static bool IsPng(byte[] d)
        {
            if (d == null || d.Length < 24) return false;
            for (int i = 0; i < 8; i++) if (d[i] != s_PngSignature[i]) return false;
            return true;
        }

        static int BigEndian(byte[] d, int at, int count)
        {
            int v = 0;
            for (int i = 0; i < count; i++) v = (v << 8) | d[at + i];
            return v;
        }

        static bool ImageSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (IsPng(d))
            {
                w = BigEndian(d, 16, 4);
                h = BigEndian(d, 20, 4);
                return w > 0 && h > 0;
            }
            if (d == null || d.Length < 4 || d[0] != 0xFF || d[1] != 0xD8) return false;
            // JPEG: walk the segments to the frame header (SOF0..SOF15, not DHT/JPG/DAC).
            int p = 2;
            while (p + 9 < d.Length)
            {
                if (d[p] != 0xFF) return false;
                byte marker = d[p + 1];
                if (marker == 0xFF) { p++; continue; }
                int length = BigEndian(d, p + 2, 2);
                if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                {
                    h = BigEndian(d, p + 5, 2);
                    w = BigEndian(d, p + 7, 2);
                    return w > 0 && h > 0;
                }
                p += 2 + length;
            }
            return false;
        }

        static byte[] BlankPng(int w, int h, bool alpha)
        {
            int rowBytes = w * (alpha ? 4 : 3) + 1;
            byte[] row = new byte[rowBytes];
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Optimal, true))
                for (int y = 0; y < h; y++) z.Write(row, 0, row.Length);
            MemoryStream png = new MemoryStream();
            png.Write(s_PngSignature, 0, 8);
            byte[] header = new byte[13];
            WriteBigEndian(header, 0, w);
            WriteBigEndian(header, 4, h);
            header[8] = 8;
            header[9] = (byte)(alpha ? 6 : 2);
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteBigEndian(byte[] d, int at, int v)
        {
            d[at] = (byte)(v >> 24);
            d[at + 1] = (byte)(v >> 16);
            d[at + 2] = (byte)(v >> 8);
            d[at + 3] = (byte)v;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] buf = new byte[12 + data.Length];
            WriteBigEndian(buf, 0, data.Length);
            for (int i = 0; i < 4; i++) buf[4 + i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, buf, 8, data.Length);
            WriteBigEndian(buf, 8 + data.Length, (int)Crc32(buf, 4, 4 + data.Length));
            s.Write(buf, 0, buf.Length);
        }

        static uint[] s_CrcTable;

        static uint Crc32(byte[] d, int at, int count)
        {
            if (s_CrcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    table[n] = c;
                }
                s_CrcTable = table;
            }
            uint crc = 0xFFFFFFFFu;
            for (int i = at; i < at + count; i++) crc = s_CrcTable[(crc ^ d[i]) & 0xFF] ^ (crc >> 8);
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
