// Stand-in for the Unity engine's Texture2D: a real pixel buffer, EncodeToPNG writes a real PNG of it (the engine is not here).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24 = 3,
        RGBA32 = 4
    }

    public sealed class Texture2D : Texture
    {
        // Row by row from the lower left, as in the engine.
        private Color[] pixels;

        public override int width { get { return _width; } }
        public override int height { get { return _height; } }
        private int _width, _height;
        public TextureFormat format { get; private set; }

        // A placeholder (art loaded from Resources) has no pixels.
        private Texture2D()
        {
            pixels = new Color[0];
        }

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true)
        {
        }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
        {
            _width = width;
            _height = height;
            format = textureFormat;
            pixels = new Color[width * height];
        }

        public static Texture2D whiteTexture { get; } = White();

        private static Texture2D White()
        {
            var t = new Texture2D(4, 4) { name = "UnityWhite" };
            Array.Fill(t.pixels, Color.white);
            return t;
        }

        // The pixels are used as they are; there is no graphics card to send them to.
        public void Apply()
        {
        }

        // Nothing is drawn here: the screen reads black.
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
        {
            for (int y = 0; y < (int)source.height; y++)
            {
                for (int x = 0; x < (int)source.width; x++)
                {
                    int px = destX + x, py = destY + y;
                    if (px >= 0 && py >= 0 && px < width && py < height)
                    {
                        pixels[py * width + px] = Color.black;
                    }
                }
            }
        }

        // 8 bits a channel: RGB for RGB24, RGBA otherwise; the top row first, as PNG stores it.
        public byte[] EncodeToPNG()
        {
            bool alpha = format != TextureFormat.RGB24;
            var raw = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    Color c = pixels[y * width + x];
                    raw.WriteByte(Channel(c.r));
                    raw.WriteByte(Channel(c.g));
                    raw.WriteByte(Channel(c.b));
                    if (alpha)
                    {
                        raw.WriteByte(Channel(c.a));
                    }
                }
            }
            var idat = new MemoryStream();
            using (var z = new ZLibStream(idat, CompressionLevel.Optimal, true))
            {
                raw.Position = 0;
                raw.CopyTo(z);
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            var ihdr = new byte[13];
            BigEndian(ihdr, 0, (uint)width);
            BigEndian(ihdr, 4, (uint)height);
            ihdr[8] = 8;
            ihdr[9] = (byte)(alpha ? 6 : 2);
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", idat.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static byte Channel(float v)
        {
            return (byte)Math.Round(Mathf.Clamp01(v) * 255f);
        }

        private static void BigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24);
            b[at + 1] = (byte)(v >> 16);
            b[at + 2] = (byte)(v >> 8);
            b[at + 3] = (byte)v;
        }

        // Length, type, data, then the CRC-32 of type and data.
        private static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[4];
            BigEndian(head, 0, (uint)data.Length);
            s.Write(head, 0, 4);
            byte[] body = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type, 0, 4, body, 0);
            Array.Copy(data, 0, body, 4, data.Length);
            s.Write(body, 0, body.Length);
            BigEndian(head, 0, Crc32(body));
            s.Write(head, 0, 4);
        }

        private static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            return ~crc;
        }
    }
}
