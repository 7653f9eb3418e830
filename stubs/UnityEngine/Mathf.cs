// Stand-in for Unity's Mathf, Random, Color, Rect, Bounds and Ray (Unity cannot run here), as Unity
// defines them.
using System;

namespace UnityEngine {
   public static class Mathf {
      public const float PI = (float)Math.PI;
      public const float Deg2Rad = PI / 180f;
      public const float Rad2Deg = 180f / PI;

      public static float Sin(float f) { return (float)Math.Sin(f); }
      public static float Cos(float f) { return (float)Math.Cos(f); }
      public static float Tan(float f) { return (float)Math.Tan(f); }
      public static float Abs(float f) { return Math.Abs(f); }
      public static float Max(float a, float b) { return a > b ? a : b; }
      public static int Max(int a, int b) { return a > b ? a : b; }
      public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
      public static float Floor(float f) { return (float)Math.Floor(f); }
      public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
      public static int FloorToInt(float f) { return (int)Math.Floor(f); }
      public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
      public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
      public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
      public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
      public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
      public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
      public static float LerpAngle(float a, float b, float t) { float d = Repeat(b - a, 360f); if (d > 180f) d -= 360f; return a + d * Clamp01(t); }
      public static float MoveTowards(float c, float t, float maxDelta) { return Math.Abs(t - c) <= maxDelta ? t : c + Sign(t - c) * maxDelta; }
      public static float Repeat(float t, float length) { return Clamp(t - Floor(t / length) * length, 0f, length); }
      public static bool Approximately(float a, float b) { return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), 1.1754944E-38f * 8f); }
      public static float LinearToGammaSpace(float v) { return v <= 0f ? 0f : v <= 0.0031308f ? v * 12.92f : 1.055f * Pow(v, 1f / 2.4f) - 0.055f; }
   }

   public static class Random {
      /// <summary>
      /// System.Random replaces Unity's own generator, so the same InitState seed gives other
      /// values than it would in Unity.
      /// </summary>
      static System.Random rng = new System.Random();
      public static void InitState(int seed) { rng = new System.Random(seed); }
      /// <summary>
      /// NextDouble never returns 1, so the range is [0, 1), whereas Unity's Random.value can also
      /// return 1.0.
      /// </summary>
      public static float value { get { return (float)rng.NextDouble(); } }
      public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
   }

   public struct Color : IEquatable<Color> {
      public float r, g, b, a;
      public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
      public Color(float r, float g, float b) : this(r, g, b, 1f) { }
      public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
      public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
      public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
      public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }
      public static Color clear { get { return new Color(0f, 0f, 0f, 0f); } }
      public static Color operator *(Color c, float f) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
      public static Color operator /(Color c, float f) { return new Color(c.r / f, c.g / f, c.b / f, c.a / f); }
      public bool Equals(Color o) { return r == o.r && g == o.g && b == o.b && a == o.a; }
      public override bool Equals(object o) { return o is Color c && Equals(c); }
      public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
      public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
   }

   public struct Color32 {
      public byte r, g, b, a;
      public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
      public static implicit operator Color32(Color c) {
         return new Color32((byte)Mathf.RoundToInt(Mathf.Clamp01(c.r) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.g) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.b) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.a) * 255f));
      }
   }

   public struct Rect {
      public float x, y, width, height;
      public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
   }

   public struct Bounds {
      public Vector3 center;
      public Vector3 size;
      public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
      public Vector3 extents { get { return size * 0.5f; } set { size = value * 2f; } }
      public Vector3 min { get { return center - extents; } }
      public Vector3 max { get { return center + extents; } }
      public bool Contains(Vector3 p) { Vector3 a = min, b = max; return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z; }
      public void Encapsulate(Vector3 p) { Vector3 a = Vector3.Min(min, p), b = Vector3.Max(max, p); center = (a + b) * 0.5f; size = b - a; }
      public bool Intersects(Bounds o) { Vector3 a = min, b = max, c = o.min, d = o.max; return a.x <= d.x && b.x >= c.x && a.y <= d.y && b.y >= c.y && a.z <= d.z && b.z >= c.z; }
      public Vector3 ClosestPoint(Vector3 p) { return Vector3.Max(min, Vector3.Min(max, p)); }
      public bool IntersectRay(Ray ray, out float distance) {
         float tmin = 0f, tmax = float.MaxValue;
         Vector3 a = min, b = max;
         for (int i = 0; i < 3; i++) {
            float o = ray.origin[i], d = ray.direction[i];
            if (Math.Abs(d) < 1e-8f) { if (o < a[i] || o > b[i]) { distance = 0f; return false; } continue; }
            float t1 = (a[i] - o) / d, t2 = (b[i] - o) / d;
            if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
            tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
            if (tmin > tmax) { distance = 0f; return false; }
         }
         distance = tmin;
         return true;
      }
   }

   public struct Ray {
      Vector3 dir;
      public Vector3 origin;
      public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
      public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
      public Vector3 GetPoint(float d) { return origin + dir * d; }
   }
}
