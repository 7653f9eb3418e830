// Stand-in for Unity's Mathf, Random, Color, Rect, Bounds and Ray (Unity cannot run here), as Unity
// defines them.
using System;

namespace UnityEngine {
   public static class Mathf {
      public const float PI = (float)Math.PI;
      public const float Deg2Rad = PI / 180f;
      public const float Rad2Deg = 180f / PI;
      public const float Infinity = float.PositiveInfinity;
      public const float NegativeInfinity = float.NegativeInfinity;
      public static readonly float Epsilon = float.Epsilon;

      public static float Sin(float f) { return (float)Math.Sin(f); }
      public static float Cos(float f) { return (float)Math.Cos(f); }
      public static float Tan(float f) { return (float)Math.Tan(f); }
      public static float Asin(float f) { return (float)Math.Asin(f); }
      public static float Acos(float f) { return (float)Math.Acos(f); }
      public static float Atan(float f) { return (float)Math.Atan(f); }
      public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
      public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
      public static float Abs(float f) { return Math.Abs(f); }
      public static int Abs(int v) { return Math.Abs(v); }
      public static float Min(float a, float b) { return a < b ? a : b; }
      public static float Min(params float[] v) { float m = v[0]; foreach (float f in v) m = Math.Min(m, f); return m; }
      public static int Min(int a, int b) { return a < b ? a : b; }
      public static float Max(float a, float b) { return a > b ? a : b; }
      public static float Max(params float[] v) { float m = v[0]; foreach (float f in v) m = Math.Max(m, f); return m; }
      public static int Max(int a, int b) { return a > b ? a : b; }
      public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
      public static float Exp(float p) { return (float)Math.Exp(p); }
      public static float Log(float f) { return (float)Math.Log(f); }
      public static float Log10(float f) { return (float)Math.Log10(f); }
      public static float Ceil(float f) { return (float)Math.Ceiling(f); }
      public static float Floor(float f) { return (float)Math.Floor(f); }
      public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
      public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
      public static int FloorToInt(float f) { return (int)Math.Floor(f); }
      public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
      public static float Sign(float f) { return f >= 0f ? 1f : -1f; }
      public static float Clamp(float v, float min, float max) { return v < min ? min : v > max ? max : v; }
      public static int Clamp(int v, int min, int max) { return v < min ? min : v > max ? max : v; }
      public static float Clamp01(float v) { return Clamp(v, 0f, 1f); }
      public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
      public static float LerpUnclamped(float a, float b, float t) { return a + (b - a) * t; }
      public static float InverseLerp(float a, float b, float v) { return a != b ? Clamp01((v - a) / (b - a)) : 0f; }
      public static float LerpAngle(float a, float b, float t) { float d = Repeat(b - a, 360f); if (d > 180f) d -= 360f; return a + d * Clamp01(t); }
      public static float MoveTowards(float c, float t, float maxDelta) { return Math.Abs(t - c) <= maxDelta ? t : c + Sign(t - c) * maxDelta; }
      public static float MoveTowardsAngle(float c, float t, float maxDelta) { float d = DeltaAngle(c, t); return -maxDelta < d && d < maxDelta ? t : MoveTowards(c, c + d, maxDelta); }
      public static float Repeat(float t, float length) { return Clamp(t - Floor(t / length) * length, 0f, length); }
      public static float PingPong(float t, float length) { t = Repeat(t, length * 2f); return length - Math.Abs(t - length); }
      public static float DeltaAngle(float c, float t) { float d = Repeat(t - c, 360f); if (d > 180f) d -= 360f; return d; }
      public static bool Approximately(float a, float b) { return Math.Abs(b - a) < Math.Max(1E-06f * Math.Max(Math.Abs(a), Math.Abs(b)), 1.1754944E-38f * 8f); }
      public static float SmoothStep(float from, float to, float t) { t = Clamp01(t); t = -2f * t * t * t + 3f * t * t; return to * t + from * (1f - t); }
      public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime) {
         return SmoothDamp(current, target, ref velocity, smoothTime, float.PositiveInfinity, Time.deltaTime);
      }
      public static float SmoothDamp(float current, float target, ref float velocity, float smoothTime, float maxSpeed, float deltaTime) {
         smoothTime = Math.Max(0.0001f, smoothTime);
         float num = 2f / smoothTime, num2 = num * deltaTime;
         float num3 = 1f / (1f + num2 + 0.48f * num2 * num2 + 0.235f * num2 * num2 * num2);
         float num4 = current - target, num5 = target, maxLen = maxSpeed * smoothTime;
         num4 = Clamp(num4, -maxLen, maxLen);
         target = current - num4;
         float num7 = (velocity + num * num4) * deltaTime;
         velocity = (velocity - num * num7) * num3;
         float num8 = target + (num4 + num7) * num3;
         if (num5 - current > 0f == num8 > num5) { num8 = num5; velocity = (num8 - num5) / deltaTime; }
         return num8;
      }
      public static float LinearToGammaSpace(float v) { return v <= 0f ? 0f : v <= 0.0031308f ? v * 12.92f : 1.055f * Pow(v, 1f / 2.4f) - 0.055f; }
      public static float GammaToLinearSpace(float v) { return v <= 0.04045f ? v / 12.92f : Pow((v + 0.055f) / 1.055f, 2.4f); }
      public static float PerlinNoise(float x, float y) { return 0.5f + 0.5f * (float)Math.Sin(x * 12.9898 + y * 78.233); }
   }

   public static class Random {
      static System.Random rng = new System.Random();
      public static void InitState(int seed) { rng = new System.Random(seed); }
      public static int seed { set { InitState(value); } }
      public static float value { get { return (float)rng.NextDouble(); } }
      public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
      public static float Range(float min, float max) { return min + (float)rng.NextDouble() * (max - min); }
      public static Vector3 insideUnitSphere { get { Vector3 v; do { v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); } while (v.sqrMagnitude > 1f); return v; } }
      public static Vector3 onUnitSphere { get { Vector3 v; do { v = insideUnitSphere; } while (v.sqrMagnitude < 1e-4f); return v.normalized; } }
      public static Vector2 insideUnitCircle { get { Vector2 v; do { v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); } while (v.sqrMagnitude > 1f); return v; } }
      public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
   }

   public struct Color : IEquatable<Color> {
      public float r, g, b, a;
      public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
      public Color(float r, float g, float b) : this(r, g, b, 1f) { }
      public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
      public static Color black { get { return new Color(0f, 0f, 0f, 1f); } }
      public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
      public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
      public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
      public static Color yellow { get { return new Color(1f, 0.921568632f, 0.0156862754f, 1f); } }
      public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
      public static Color magenta { get { return new Color(1f, 0f, 1f, 1f); } }
      public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
      public static Color grey { get { return gray; } }
      public static Color clear { get { return new Color(0f, 0f, 0f, 0f); } }
      public static Color Lerp(Color x, Color y, float t) { t = Mathf.Clamp01(t); return new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t); }
      public static Color operator *(Color c, float f) { return new Color(c.r * f, c.g * f, c.b * f, c.a * f); }
      public static Color operator /(Color c, float f) { return new Color(c.r / f, c.g / f, c.b / f, c.a / f); }
      public static Color operator *(Color x, Color y) { return new Color(x.r * y.r, x.g * y.g, x.b * y.b, x.a * y.a); }
      public static Color operator +(Color x, Color y) { return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a); }
      public static Color operator -(Color x, Color y) { return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a); }
      public static bool operator ==(Color x, Color y) { return x.Equals(y); }
      public static bool operator !=(Color x, Color y) { return !x.Equals(y); }
      public static implicit operator Vector4(Color c) { return new Vector4(c.r, c.g, c.b, c.a); }
      public static implicit operator Color(Vector4 v) { return new Color(v.x, v.y, v.z, v.w); }
      public bool Equals(Color o) { return r == o.r && g == o.g && b == o.b && a == o.a; }
      public override bool Equals(object o) { return o is Color c && Equals(c); }
      public override int GetHashCode() { return HashCode.Combine(r, g, b, a); }
      public override string ToString() { return "RGBA(" + r.ToString("F3") + ", " + g.ToString("F3") + ", " + b.ToString("F3") + ", " + a.ToString("F3") + ")"; }
   }

   public struct Color32 {
      public byte r, g, b, a;
      public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
      public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
      public static implicit operator Color32(Color c) {
         return new Color32((byte)Mathf.RoundToInt(Mathf.Clamp01(c.r) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.g) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.b) * 255f), (byte)Mathf.RoundToInt(Mathf.Clamp01(c.a) * 255f));
      }
   }

   public struct Rect {
      public float x, y, width, height;
      public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
      public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y) { }
      public float xMin { get { return x; } }
      public float yMin { get { return y; } }
      public float xMax { get { return x + width; } }
      public float yMax { get { return y + height; } }
      public Vector2 position { get { return new Vector2(x, y); } }
      public Vector2 size { get { return new Vector2(width, height); } }
      public Vector2 center { get { return new Vector2(x + width / 2f, y + height / 2f); } }
      public bool Contains(Vector2 p) { return p.x >= xMin && p.x < xMax && p.y >= yMin && p.y < yMax; }
      public bool Contains(Vector3 p) { return Contains((Vector2)p); }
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
      public void Encapsulate(Bounds o) { Encapsulate(o.min); Encapsulate(o.max); }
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
      public bool IntersectRay(Ray ray) { return IntersectRay(ray, out float d); }
   }

   public struct Ray {
      Vector3 dir;
      public Vector3 origin;
      public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; dir = direction.normalized; }
      public Vector3 direction { get { return dir; } set { dir = value.normalized; } }
      public Vector3 GetPoint(float d) { return origin + dir * d; }
   }
}
