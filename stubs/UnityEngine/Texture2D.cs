// Stand-in for Unity's Texture2D (Unity cannot run here): real pixels, ReadPixels from what the last
// Camera.Render drew (the renderer is not rebuilt: only the background colour), and a real PNG
// encoder (System.IO.Compression does the deflate).
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine {
   public class Texture2D : Texture {
      Color[] pixels;
      public TextureFormat format { get; private set; }

      public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
      /// <summary>
      /// mipChain is ignored and only one level is kept; Unity allocates the full mip chain when it
      /// is true.
      /// </summary>
      public Texture2D(int width, int height, TextureFormat format, bool mipChain) {
         base.width = width; base.height = height; this.format = format;
         pixels = new Color[width * height];
      }
      internal Texture2D() : this(1, 1) { }

      public Color GetPixel(int x, int y) {
         // Out-of-range coordinates are always clamped; Unity clamps or repeats them by the
         // texture's wrapMode.
         x = Mathf.Clamp(x, 0, width - 1); y = Mathf.Clamp(y, 0, height - 1);
         return pixels[y * width + x];
      }
      public void SetPixel(int x, int y, Color c) {
         if (x < 0 || y < 0 || x >= width || y >= height) return;
         pixels[y * width + x] = c;
      }
      /// <summary>
      /// Does nothing, as pixels are read straight from the array; Unity uploads the changed pixels
      /// to the GPU here.
      /// </summary>
      public void Apply() { }

      /// <summary>Copies a rectangle of what was last rendered to the screen into this texture.</summary>
      public void ReadPixels(Rect source, int destX, int destY) {
         for (int y = 0; y < (int)source.height; y++)
            for (int x = 0; x < (int)source.width; x++)
               SetPixel(destX + x, destY + y, Framebuffer.Get((int)source.x + x, (int)source.y + y));
      }

      public byte[] EncodeToPNG() {
         bool alpha = format != TextureFormat.RGB24;
         int channels = alpha ? 4 : 3;
         byte[] raw = new byte[height * (width * channels + 1)];
         int i = 0;
         for (int y = height - 1; y >= 0; y--) {
            raw[i++] = 0;
            for (int x = 0; x < width; x++) {
               Color32 c = pixels[y * width + x];
               raw[i++] = c.r; raw[i++] = c.g; raw[i++] = c.b;
               if (alpha) raw[i++] = c.a;
            }
         }
         MemoryStream png = new MemoryStream();
         png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
         byte[] header = new byte[13];
         WriteInt(header, 0, width); WriteInt(header, 4, height);
         header[8] = 8; header[9] = (byte)(alpha ? 6 : 2);
         Chunk(png, "IHDR", header);
         MemoryStream z = new MemoryStream();
         using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Fastest, true)) zs.Write(raw, 0, raw.Length);
         Chunk(png, "IDAT", z.ToArray());
         Chunk(png, "IEND", new byte[0]);
         return png.ToArray();
      }

      static void WriteInt(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
      static void Chunk(Stream s, string type, byte[] data) {
         byte[] len = new byte[4]; WriteInt(len, 0, data.Length);
         s.Write(len, 0, 4);
         byte[] body = new byte[4 + data.Length];
         for (int k = 0; k < 4; k++) body[k] = (byte)type[k];
         Array.Copy(data, 0, body, 4, data.Length);
         s.Write(body, 0, body.Length);
         byte[] crc = new byte[4]; WriteInt(crc, 0, (int)Crc(body));
         s.Write(crc, 0, 4);
      }
      static uint Crc(byte[] data) {
         uint c = 0xFFFFFFFF;
         foreach (byte b in data) {
            c ^= b;
            for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
         }
         return c ^ 0xFFFFFFFF;
      }
   }

   /// <summary>What the last Camera.Render drew: the camera's background colour over the screen.</summary>
   internal static class Framebuffer {
      static Color fill = Color.black;
      internal static void Clear(Color c) { fill = c; }
      internal static Color Get(int x, int y) { return fill; }
   }
}
