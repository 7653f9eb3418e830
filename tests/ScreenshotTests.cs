/*
 * Checks screenshot capture in a temporary working directory at an 8 by 6 resolution. Two presses
 * of H must write Screenshots/shot1.png and shot2.png as fully transparent RGBA images, and the
 * car showcase must move on. AssertTransparentPng checks the files by walking the PNG chunks and
 * inflating the image data itself.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using Xunit;

public class ScreenshotTests {
   [Fact]
   public void HKeyWritesTransparentPngsInScreenshotsAndAnyKeyShowsTheNextCar() {
      Kit.Booted();
      string was = Directory.GetCurrentDirectory();
      int width = Screen.width, height = Screen.height;
      bool full = Screen.fullScreen;
      string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      try {
         // The shots are written under a Screenshots folder relative to the working directory, so
         // it points at the temporary directory. The finally block restores the directory and the
         // resolution.
         Directory.SetCurrentDirectory(dir);
         Screen.SetResolution(8, 6, false);
         GameObject cam = new GameObject("Main Camera");
         cam.AddComponent<Camera>();
         cam.AddComponent<CaptureScreenTransparent>();
         GameObject cars = new GameObject("Cars");
         for (int i = 0; i < 5; i++) new GameObject("Car" + i).transform.SetParent(cars.transform);
         cars.AddComponent<LoaderForScreenshot>();
         Kit.Frames(1);
         Assert.False(LoaderBg.use.gameObject.activeSelf);

         Kit.Press(KeyCode.H);
         Kit.Press(KeyCode.H);
         Kit.NoErrors();
         AssertTransparentPng(Path.Combine(dir, "Screenshots", "shot1.png"), 8, 6);
         AssertTransparentPng(Path.Combine(dir, "Screenshots", "shot2.png"), 8, 6);
         Assert.Equal(0, cam.transform.childCount);
         // After the two presses, only Car2 of the five cars is active.
         for (int i = 0; i < 5; i++) Assert.Equal(i == 2, cars.transform.GetChild(i).gameObject.activeSelf);
      } finally {
         Directory.SetCurrentDirectory(was);
         Screen.SetResolution(width, height, full);
         Directory.Delete(dir, true);
      }
   }

   /// <summary>
   /// Reads a big-endian 32-bit integer from four bytes, as PNG stores lengths and sizes.
   /// </summary>
   static int Int(byte[] b, int at) { return b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3]; }

   /// <summary>A PNG file of the given size, RGBA, whose every pixel has alpha 0.</summary>
   static void AssertTransparentPng(string path, int w, int h) {
      byte[] png = File.ReadAllBytes(path);
      Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, png[..8]);
      MemoryStream idat = new MemoryStream();
      string last = null;
      // Each chunk is a 4-byte length, a 4-byte type, the data and a 4-byte CRC, so the next chunk
      // starts 12 + length bytes on.
      for (int at = 8; at < png.Length; at += 12 + Int(png, at)) {
         last = Encoding.ASCII.GetString(png, at + 4, 4);
         // Checks the width, height, bit depth 8 and colour type 6 (RGBA).
         if (last == "IHDR") Assert.Equal((w, h, 8, 6), (Int(png, at + 8), Int(png, at + 12), (int)png[at + 16], (int)png[at + 17]));
         if (last == "IDAT") idat.Write(png, at + 8, Int(png, at));
      }
      Assert.Equal("IEND", last);
      MemoryStream raw = new MemoryStream();
      idat.Position = 0;
      using (ZLibStream z = new ZLibStream(idat, CompressionMode.Decompress)) z.CopyTo(raw);
      byte[] rows = raw.ToArray();
      // Each row is one filter byte plus four bytes per pixel, so 8 by 6 gives 6 * 33 = 198 bytes.
      // The alpha byte is the fourth of each pixel.
      Assert.Equal(h * (1 + w * 4), rows.Length);
      for (int y = 0; y < h; y++)
         for (int x = 0; x < w; x++) Assert.Equal(0, rows[y * (1 + w * 4) + 1 + x * 4 + 3]);
   }
}
