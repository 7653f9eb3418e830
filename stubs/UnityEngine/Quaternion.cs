// Stand-in for Unity's Quaternion (Unity cannot run here), as Unity defines it (Euler angles applied
// Z, then X, then Y).
using System;

namespace UnityEngine {
   public struct Quaternion : IEquatable<Quaternion> {
      public float x, y, z, w;
      public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
      public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

      public static Quaternion operator *(Quaternion a, Quaternion b) {
         return new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
      }
      public static Vector3 operator *(Quaternion q, Vector3 v) {
         float x2 = q.x * 2f, y2 = q.y * 2f, z2 = q.z * 2f;
         float xx = q.x * x2, yy = q.y * y2, zz = q.z * z2, xy = q.x * y2, xz = q.x * z2, yz = q.y * z2;
         float wx = q.w * x2, wy = q.w * y2, wz = q.w * z2;
         return new Vector3(
            (1f - (yy + zz)) * v.x + (xy - wz) * v.y + (xz + wy) * v.z,
            (xy + wz) * v.x + (1f - (xx + zz)) * v.y + (yz - wx) * v.z,
            (xz - wy) * v.x + (yz + wx) * v.y + (1f - (xx + yy)) * v.z);
      }

      public static float Dot(Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
      public static Quaternion Inverse(Quaternion q) { return new Quaternion(-q.x, -q.y, -q.z, q.w); }
      public Quaternion normalized {
         get {
            float m = (float)Math.Sqrt(Dot(this, this));
            return m < 1e-6f ? identity : new Quaternion(x / m, y / m, z / m, w / m);
         }
      }

      public static Quaternion AngleAxis(float angle, Vector3 axis) {
         Vector3 n = axis.normalized;
         float h = angle * Mathf.Deg2Rad * 0.5f, s = (float)Math.Sin(h);
         return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
      }
      public static Quaternion Euler(float x, float y, float z) {
         return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
      }
      public static Quaternion Euler(Vector3 e) { return Euler(e.x, e.y, e.z); }
      public Vector3 eulerAngles {
         get {
            Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * Vector3.right;
            float ex = (float)Math.Asin(Mathf.Clamp(-f.y, -1f, 1f));
            float ey, ez;
            if (Math.Abs(f.y) < 0.9999f) {
               ey = (float)Math.Atan2(f.x, f.z);
               ez = (float)Math.Atan2(r.y, u.y);
            } else {
               ey = (float)Math.Atan2(-r.z, r.x);
               ez = 0f;
            }
            return new Vector3(Wrap(ex * Mathf.Rad2Deg), Wrap(ey * Mathf.Rad2Deg), Wrap(ez * Mathf.Rad2Deg));
         }
         set { this = Euler(value); }
      }
      static float Wrap(float a) { a %= 360f; return a < 0f ? a + 360f : a; }

      public static Quaternion LookRotation(Vector3 forward) { return LookRotation(forward, Vector3.up); }
      public static Quaternion LookRotation(Vector3 forward, Vector3 up) {
         Vector3 f = forward.normalized;
         // A zero forward gives identity silently here; Unity also returns identity but logs that
         // the look rotation viewing vector is zero.
         if (f.sqrMagnitude < 1e-10f) return identity;
         Vector3 r = Vector3.Cross(up, f);
         if (r.sqrMagnitude < 1e-10f) r = Vector3.Cross(Vector3.forward, f);
         r = r.normalized;
         Vector3 u = Vector3.Cross(f, r);
         float m00 = r.x, m01 = u.x, m02 = f.x, m10 = r.y, m11 = u.y, m12 = f.y, m20 = r.z, m21 = u.z, m22 = f.z;
         float tr = m00 + m11 + m22;
         Quaternion q;
         if (tr > 0f) {
            float s = (float)Math.Sqrt(tr + 1f) * 2f;
            q = new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s);
         } else if (m00 > m11 && m00 > m22) {
            float s = (float)Math.Sqrt(1f + m00 - m11 - m22) * 2f;
            q = new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
         } else if (m11 > m22) {
            float s = (float)Math.Sqrt(1f + m11 - m00 - m22) * 2f;
            q = new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s);
         } else {
            float s = (float)Math.Sqrt(1f + m22 - m00 - m11) * 2f;
            q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, 0.25f * s, (m10 - m01) / s);
         }
         return q.normalized;
      }
      public static Quaternion Lerp(Quaternion a, Quaternion b, float t) { return LerpUnclamped(a, b, Mathf.Clamp01(t)); }
      static Quaternion LerpUnclamped(Quaternion a, Quaternion b, float t) {
         if (Dot(a, b) < 0f) b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
         return new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t).normalized;
      }

      public bool Equals(Quaternion o) { return x == o.x && y == o.y && z == o.z && w == o.w; }
      public override bool Equals(object o) { return o is Quaternion q && Equals(q); }
      public override int GetHashCode() { return HashCode.Combine(x, y, z, w); }
      public override string ToString() { return "(" + x.ToString("F5") + ", " + y.ToString("F5") + ", " + z.ToString("F5") + ", " + w.ToString("F5") + ")"; }
   }
}
