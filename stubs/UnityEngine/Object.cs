// Stand-in for UnityEngine.Object (Unity cannot run here): names, destruction with Unity's null rule,
// Instantiate by cloning, DontDestroyOnLoad and the Find helpers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
   public class Object {
      static int nextId = 1;
      int id = nextId++;
      string objName = "";
      internal bool destroyed;

      public virtual string name { get { return objName; } set { objName = value; } }
      public int GetInstanceID() { return id; }
      public override string ToString() { return name + " (" + GetType().Name + ")"; }
      public override int GetHashCode() { return id; }
      public override bool Equals(object other) { return other is Object o ? this == o : other == null && !IsAlive(this); }

      static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }

      public static bool operator ==(Object a, Object b) {
         bool la = IsAlive(a), lb = IsAlive(b);
         if (!la || !lb) return !la && !lb;
         return ReferenceEquals(a, b);
      }
      public static bool operator !=(Object a, Object b) { return !(a == b); }
      public static implicit operator bool(Object o) { return IsAlive(o); }

      public static void Destroy(Object obj) { Destroy(obj, 0f); }
      public static void Destroy(Object obj, float t) {
         if (!IsAlive(obj)) return;
         Loop.ScheduleDestroy(obj, t);
      }
      public static void DontDestroyOnLoad(Object target) {
         GameObject go = target as GameObject ?? (target as Component)?.gameObject;
         // The root of any target is marked, so a child keeps its whole hierarchy across loads;
         // Unity only logs a warning and keeps nothing when the target is not a root.
         if (go != null) go.transform.root.gameObject.keptOnLoad = true;
      }

      public static Object Instantiate(Object original) { return Clone(original, null, false); }
      public static Object Instantiate(Object original, Transform parent) { return Clone(original, parent, false); }
      public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return Clone(original, parent, worldPositionStays); }

      static Object Clone(Object original, Transform parent, bool worldStays) {
         if (!IsAlive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
         GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
         if (srcGo == null) {
            // A non-GameObject is copied field by field, so lists and other reference fields stay
            // shared with the original, unlike Unity's copy of serialized data.
            Object copy = (Object)original.MemberwiseClone();
            copy.id = nextId++;
            copy.name = original.name + "(Clone)";
            return copy;
         }
         GameObject clone = Cloner.CloneHierarchy(srcGo, out Dictionary<Object, Object> map);
         clone.name = srcGo.name + "(Clone)";
         if (parent != null) clone.transform.SetParent(parent, worldStays);
         Loop.Activate(clone);
         return original is GameObject ? clone : map[original];
      }

      public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
      public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
      public static Object[] FindObjectsOfType(Type type) {
         List<Object> found = new List<Object>();
         foreach (GameObject go in Loop.AllObjects()) {
            if (!go.activeInHierarchy) continue;
            if (type.IsInstanceOfType(go)) found.Add(go);
            foreach (Component c in go.components) if (type.IsInstanceOfType(c)) found.Add(c);
         }
         return found.ToArray();
      }
   }
}
