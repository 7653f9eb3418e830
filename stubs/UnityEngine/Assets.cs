// Stand-in for Unity's asset types (Unity cannot run here; the art is not on this machine): each is a
// plain holder, blank unless the game or a test fills it.
using System.Collections.Generic;

namespace UnityEngine {
   public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }
   public enum FilterMode { Point, Bilinear, Trilinear }
   public enum TextureWrapMode { Repeat, Clamp }

   public class Texture : Object {
      public virtual int width { get; set; }
      public virtual int height { get; set; }
      public FilterMode filterMode { get; set; }
      public TextureWrapMode wrapMode { get; set; }
   }

   public class Sprite : Object {
      public Texture2D texture { get; set; }
      public Rect rect { get; set; }
      public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
   }

   public class Shader : Object {
      public static Shader Find(string name) { return new Shader { name = name }; }
      public static int PropertyToID(string name) { return name.GetHashCode(); }
   }

   public class Material : Object {
      readonly HashSet<string> keywords = new HashSet<string>();
      readonly Dictionary<string, object> values = new Dictionary<string, object>();
      public Material() { }
      public Material(Material source) { if (source != null) { shader = source.shader; color = source.color; keywords.UnionWith(source.keywords); foreach (var v in source.values) values[v.Key] = v.Value; } }
      public Material(Shader shader) { this.shader = shader; }
      public Shader shader { get; set; }
      public Color color { get; set; } = Color.white;
      public Texture mainTexture { get; set; }
      public int renderQueue { get; set; }
      public string[] shaderKeywords { get { return new List<string>(keywords).ToArray(); } set { keywords.Clear(); keywords.UnionWith(value); } }
      public void EnableKeyword(string k) { keywords.Add(k); }
      public void DisableKeyword(string k) { keywords.Remove(k); }
      public bool IsKeywordEnabled(string k) { return keywords.Contains(k); }
      public void SetColor(string n, Color c) { values[n] = c; if (n == "_Color") color = c; }
      public void SetColor(int id, Color c) { values[id.ToString()] = c; }
      public Color GetColor(int id) { return values.TryGetValue(id.ToString(), out object v) ? (Color)v : Color.white; }
      public Color GetColor(string n) { return values.TryGetValue(n, out object v) ? (Color)v : n == "_Color" ? color : Color.white; }
      public void SetFloat(string n, float f) { values[n] = f; }
      public void SetFloat(int id, float f) { values[id.ToString()] = f; }
      public float GetFloat(string n) { return values.TryGetValue(n, out object v) ? (float)v : 0f; }
      public void SetInt(string n, int i) { values[n] = i; }
      public int GetInt(string n) { return values.TryGetValue(n, out object v) ? (int)v : 0; }
      public void SetTexture(string n, Texture t) { values[n] = t; }
      public Texture GetTexture(string n) { return values.TryGetValue(n, out object v) ? (Texture)v : null; }
      public void SetVector(string n, Vector4 v) { values[n] = v; }
      public bool HasProperty(string n) { return true; }
   }

   public class AudioClip : Object {
      public float length { get; set; }
   }

   public class Font : Object { }
   public class PhysicMaterial : Object { }
   public class RuntimeAnimatorController : Object { }
   public class AnimationClip : Object { public float length { get; set; } }
}
