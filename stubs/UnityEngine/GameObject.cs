// Stand-in for UnityEngine.GameObject and Component (Unity cannot run here): components, activity,
// tags, layers and the Find helpers, with Awake/OnEnable sent as Unity sends them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
   public sealed class GameObject : Object {
      internal readonly List<Component> components = new List<Component>();
      internal bool selfActive = true;
      internal bool keptOnLoad;
      string objTag = "Untagged";
      Transform objTransform;

      public GameObject() : this("New Game Object") { }
      public GameObject(string name) {
         this.name = name;
         // Unity gives a new GameObject a plain Transform, with a RectTransform only when one is
         // added; here every object gets a RectTransform.
         objTransform = new RectTransform();
         objTransform.Attach(this);
         components.Add(objTransform);
         Loop.Register(this);
      }
      public GameObject(string name, params Type[] types) : this(name) {
         foreach (Type t in types) AddComponent(t);
      }

      public Transform transform { get { return objTransform; } }
      public GameObject gameObject { get { return this; } }
      public bool activeSelf { get { return selfActive; } }
      public bool activeInHierarchy {
         get { return selfActive && !destroyed && (objTransform.parent == null || objTransform.parent.gameObject.activeInHierarchy); }
      }
      /// <summary>
      /// Unity throws when a tag that is not defined in the project is set; this stub accepts any
      /// string, and CompareTag and FindGameObjectsWithTag simply compare it.
      /// </summary>
      public string tag { get { return objTag; } set { objTag = value; } }
      public int layer { get; set; }

      public bool CompareTag(string t) { return objTag == t; }

      public void SetActive(bool value) {
         if (value == selfActive) return;
         List<GameObject> before = Loop.ActiveSubtree(this);
         selfActive = value;
         if (value) Loop.Activate(this);
         else Loop.Deactivate(before);
      }

      public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
      public Component AddComponent(Type type) {
         if (typeof(Transform).IsAssignableFrom(type)) return objTransform;
         Component c = (Component)Activator.CreateInstance(type, true);
         c.Attach(this);
         components.Add(c);
         if (activeInHierarchy) Loop.Awaken(c);
         return c;
      }

      public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
      public Component GetComponent(Type type) {
         foreach (Component c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
         return null;
      }

      public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
      public T GetComponentInChildren<T>(bool includeInactive) {
         T[] all = GetComponentsInChildren<T>(includeInactive);
         return all.Length > 0 ? all[0] : default(T);
      }
      public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
      public T[] GetComponentsInChildren<T>(bool includeInactive) {
         return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
      }
      public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) {
         List<Component> found = new List<Component>();
         foreach (GameObject g in Loop.Subtree(this)) {
            if (!includeInactive && !g.activeInHierarchy) continue;
            foreach (Component c in g.components) if (!c.destroyed && type.IsInstanceOfType(c)) found.Add(c);
         }
         return found.ToArray();
      }
      /// <summary>
      /// Unity's GetComponentInParent without includeInactive skips inactive objects; this walk
      /// returns a component from any parent, active or not.
      /// </summary>
      public T GetComponentInParent<T>() {
         for (Transform t = objTransform; t != null; t = t.parent) {
            T c = t.gameObject.GetComponent<T>();
            if (c != null) return c;
         }
         return default(T);
      }

      public static GameObject Find(string name) {
         if (name.Contains("/")) {
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject root in Loop.AllObjects()) {
               if (root.transform.parent == null && root.name == parts[0] && root.activeInHierarchy) {
                  Transform t = root.transform.Find(parts[1]);
                  if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
               }
            }
            return null;
         }
         return Loop.AllObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
      }
      public static GameObject[] FindGameObjectsWithTag(string tag) {
         return Loop.AllObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
      }
   }

   public class Component : Object {
      GameObject owner;
      internal virtual void Attach(GameObject go) { owner = go; }

      public GameObject gameObject { get { return owner; } }
      public Transform transform { get { return owner.transform; } }
      public override string name { get { return owner.name; } set { owner.name = value; } }

      public bool CompareTag(string t) { return owner.CompareTag(t); }
      public T GetComponent<T>() { return owner.GetComponent<T>(); }
      public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
      public T GetComponentInChildren<T>(bool includeInactive) { return owner.GetComponentInChildren<T>(includeInactive); }
      public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
   }

   public class Behaviour : Component {
      bool isEnabled = true;
      public bool enabled {
         get { return isEnabled; }
         set {
            if (value == isEnabled) return;
            isEnabled = value;
            if (gameObject != null && gameObject.activeInHierarchy && Loop.IsAwake(this)) Loop.Send(this, value ? "OnEnable" : "OnDisable", null);
         }
      }
   }
}
