// Stands in for the publisher's CDN and file storage: blank placeholder images made in code (a grey PNG of
// the size the CDN query asks for) and the web reader bundle zipped on request.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace NewsApi
{
    public static class Media
    {
        private static readonly uint[] CrcTable = Enumerable.Range(0, 256).Select(n =>
        {
            var c = (uint)n;
            for (var k = 0; k < 8; k++)
            {
                c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
            }
            return c;
        }).ToArray();

        /// <summary>
        /// Size as an image-resizing CDN answers: width/height (or w/h) fit inside the box for mode=max
        /// (the default), and are taken exactly for crop, pad and stretch. Each side stays within 1..1600.
        /// </summary>
        public static (int Width, int Height) Resize(int baseWidth, int baseHeight, int? width, int? height, string mode)
        {
            double w = baseWidth, h = baseHeight;
            var exact = mode == "crop" || mode == "pad" || mode == "stretch";
            if (width > 0 && height > 0)
            {
                if (exact)
                {
                    w = width.Value;
                    h = height.Value;
                }
                else
                {
                    var scale = Math.Min(width.Value / w, height.Value / h);
                    w *= scale;
                    h *= scale;
                }
            }
            else if (width > 0)
            {
                h *= width.Value / w;
                w = width.Value;
            }
            else if (height > 0)
            {
                w *= height.Value / h;
                h = height.Value;
            }
            return (Math.Clamp((int)Math.Round(w), 1, 1600), Math.Clamp((int)Math.Round(h), 1, 1600));
        }

        /// <summary>8-bit greyscale PNG filled with one shade, framed by a darker one-pixel border.</summary>
        public static byte[] Png(int width, int height, byte shade)
        {
            var raw = new byte[(width + 1) * height];
            for (var y = 0; y < height; y++)
            {
                var row = y * (width + 1);
                for (var x = 0; x < width; x++)
                {
                    var border = x == 0 || y == 0 || x == width - 1 || y == height - 1;
                    raw[row + 1 + x] = border ? (byte)(shade / 2) : shade;
                }
            }
            byte[] packed;
            using (var z = new MemoryStream())
            {
                using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true))
                {
                    zs.Write(raw, 0, raw.Length);
                }
                packed = z.ToArray();
            }
            using var png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
            var header = new byte[13];
            WriteBigEndian(header, 0, (uint)width);
            WriteBigEndian(header, 4, (uint)height);
            header[8] = 8;
            Chunk(png, "IHDR", header);
            Chunk(png, "IDAT", packed);
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        /// <summary>A light shade derived from the image's path, so different images look different.</summary>
        public static byte ShadeOf(string path)
        {
            var h = Catalogue.Hash(path);
            return (byte)(160 + Convert.ToInt32(h.Substring(0, 2), 16) % 80);
        }

        private static void Chunk(Stream s, string type, byte[] data)
        {
            var len = new byte[4];
            WriteBigEndian(len, 0, (uint)data.Length);
            s.Write(len);
            var typeBytes = Encoding.ASCII.GetBytes(type);
            s.Write(typeBytes);
            s.Write(data);
            var crc = 0xFFFFFFFFu;
            foreach (var b in typeBytes.Concat(data))
            {
                crc = CrcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
            var crcBytes = new byte[4];
            WriteBigEndian(crcBytes, 0, crc ^ 0xFFFFFFFFu);
            s.Write(crcBytes);
        }

        private static void WriteBigEndian(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        /// <summary>Zips every file of a folder (names relative to it).</summary>
        public static byte[] Zip(string folder)
        {
            using var ms = new MemoryStream();
            using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
            {
                foreach (var file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    var entry = zip.CreateEntry(Path.GetRelativePath(folder, file).Replace('\\', '/'));
                    using var target = entry.Open();
                    using var source = File.OpenRead(file);
                    source.CopyTo(target);
                }
            }
            return ms.ToArray();
        }
    }
}
