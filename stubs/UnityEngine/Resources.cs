// Stand-in for Unity's Resources (Unity cannot run here): assets are not on this machine, so a host
// or a test registers under a path what the project's Resources folder would hold (prefabs are
// built in code); missing art asked for by its type is a blank placeholder of that type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
   public static class Resources {
      static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

      /// <summary>Registers the asset that Resources.Load answers under this path.</summary>
      public static void Register(string path, Object asset) {
         assets[path] = asset;
         if (asset is GameObject go) { Loop.Unregister(go); }
      }
      public static void Clear() { assets.Clear(); }

      public static Object Load(string path) { return assets.TryGetValue(path, out Object o) ? o : null; }
      public static Object Load(string path, Type type) {
         Object o = Load(path);
         if (o != null && type.IsInstanceOfType(o)) return o;
         return Placeholder(type, path);
      }
      public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
      public static Object[] FindObjectsOfTypeAll(Type type) {
         List<Object> found = new List<Object>();
         foreach (GameObject g in Loop.AllObjects()) {
            if (type.IsInstanceOfType(g)) found.Add(g);
            foreach (Component c in g.components) if (type.IsInstanceOfType(c)) found.Add(c);
         }
         if (type == typeof(GameObject)) return found.Cast<GameObject>().ToArray();
         return found.ToArray();
      }
      public static T[] FindObjectsOfTypeAll<T>() where T : Object { return FindObjectsOfTypeAll(typeof(T)).Cast<T>().ToArray(); }

      static Object Placeholder(Type type, string path) {
         if (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return null;
         Object art = (Object)Activator.CreateInstance(type, true);
         art.name = path;
         return art;
      }
   }
}
