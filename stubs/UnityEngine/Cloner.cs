// Part of the stand-in for Unity's Object.Instantiate (Unity cannot run here): copies a GameObject
// with its children and components, points references inside the copy at the copied parts, and
// copies the fields Unity serializes (public or [SerializeField]) of the game's own components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
   internal static class Cloner {
      static readonly Assembly engine = typeof(Object).Assembly;

      internal static GameObject CloneHierarchy(GameObject src, out Dictionary<Object, Object> map) {
         map = new Dictionary<Object, Object>();
         List<(Component, Component)> pairs = new List<(Component, Component)>();
         GameObject root = CloneObject(src, null, map, pairs);
         foreach ((Component from, Component to) in pairs) CopyFields(from, to, map);
         return root;
      }

      static GameObject CloneObject(GameObject src, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs) {
         GameObject go = new GameObject(src.name);
         go.tag = src.tag;
         go.layer = src.layer;
         go.selfActive = src.selfActive;
         map[src] = go;
         map[src.transform] = go.transform;
         pairs.Add((src.transform, go.transform));
         go.transform.CopyLocal(src.transform);
         if (parent != null) { go.transform.parentT = parent; parent.children.Add(go.transform); }
         foreach (Component c in src.components) {
            if (c is Transform || c.destroyed) continue;
            Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
            copy.Attach(go);
            go.components.Add(copy);
            map[c] = copy;
            pairs.Add((c, copy));
         }
         foreach (Transform child in src.transform.children) CloneObject(child.gameObject, go.transform, map, pairs);
         return go;
      }

      static void CopyFields(Component from, Component to, Dictionary<Object, Object> map) {
         for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType) {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
               if (f.IsInitOnly || f.IsNotSerialized) continue;
               if (t.Assembly == engine) {
                  if (f.Name == "parentT" || f.Name == "children" || f.Name.Contains("localPos") || f.Name.Contains("localRot") || f.Name.Contains("localScl")) continue;
               } else if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) {
                  continue;
               }
               f.SetValue(to, Remap(f.GetValue(from), map));
            }
         }
      }

      /// <summary>
      /// Unity's serializer leaves delegate fields at their defaults in a copy and gives each plain
      /// serializable object its own copy; here delegates are rebuilt against the copied targets,
      /// and any other reference is shared with the source.
      /// </summary>
      static object Remap(object value, Dictionary<Object, Object> map) {
         if (value is Object o) return map.TryGetValue(o, out Object m) ? m : o;
         if (value is Delegate d) return Delegate.Combine(Array.ConvertAll(d.GetInvocationList(), x => x.Target is Object t && map.TryGetValue(t, out Object to) ? Delegate.CreateDelegate(x.GetType(), to, x.Method) : x));
         if (value is Array a) {
            Array copy = (Array)a.Clone();
            for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
            return copy;
         }
         if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>)) {
            IList copy = (IList)Activator.CreateInstance(value.GetType());
            foreach (object item in list) copy.Add(Remap(item, map));
            return copy;
         }
         return value;
      }
   }
}
