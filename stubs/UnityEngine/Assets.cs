// Stand-in for Unity's asset types (Unity cannot run here; the art is not on this machine): each is a
// plain holder, blank unless the game or a test fills it.
using System.Collections.Generic;

namespace UnityEngine {
   public enum TextureFormat { ARGB32 = 5, RGB24 = 3, RGBA32 = 4 }

   public class Texture : Object {
      public virtual int width { get; set; }
      public virtual int height { get; set; }
   }

   public class Sprite : Object { }

   public class Shader : Object {
      public static int PropertyToID(string name) { return name.GetHashCode(); }
   }

   public class Material : Object {
      readonly HashSet<string> keywords = new HashSet<string>();
      readonly Dictionary<string, object> values = new Dictionary<string, object>();
      public Material() { }
      public void EnableKeyword(string k) { keywords.Add(k); }
      public void DisableKeyword(string k) { keywords.Remove(k); }
      public bool IsKeywordEnabled(string k) { return keywords.Contains(k); }
      public void SetColor(int id, Color c) { values[id.ToString()] = c; }
   }

   public class AudioClip : Object { }
}
