// Stand-in for Unity's player loop (Unity cannot run here). A host or a test creates the objects a
// scene holds and calls Loop.Frame(deltaTime) to run one frame in Unity's order: Start, mouse
// messages, FixedUpdate and triggers, Update, invokes and coroutines, LateUpdate, end of frame
// (WaitForEndOfFrame, destruction, scene load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
   public static class Loop {
      class Invocation { public MonoBehaviour owner; public string method; public float at; }
      class Pending { public Object target; public float at; }

      static readonly List<GameObject> objects = new List<GameObject>();
      static readonly HashSet<Component> awake = new HashSet<Component>();
      static readonly HashSet<Component> started = new HashSet<Component>();
      static readonly List<Invocation> invokes = new List<Invocation>();
      static readonly List<Coroutine> coroutines = new List<Coroutine>();
      static readonly List<Pending> toDestroy = new List<Pending>();
      static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

      /// <summary>Exceptions thrown by the game's messages; Unity logs them and goes on.</summary>
      public static readonly List<Exception> Exceptions = new List<Exception>();
      /// <summary>Every scene the game asked for, in order.</summary>
      public static readonly List<string> ScenesRequested = new List<string>();
      /// <summary>Set by Application.Quit.</summary>
      public static bool QuitRequested { get; private set; }

      static string pendingScene;
      internal static string activeScene = "";

      /// <summary>Forgets every object and state, as a fresh start of the player.</summary>
      public static void Reset() {
         objects.Clear(); awake.Clear(); started.Clear(); invokes.Clear(); coroutines.Clear(); toDestroy.Clear();
         Exceptions.Clear(); ScenesRequested.Clear(); QuitRequested = false; pendingScene = null; activeScene = "";
         Time.Reset();
         Physics.Reset();
         Input.Reset();
      }

      internal static void Register(GameObject go) { objects.Add(go); }
      /// <summary>Takes an object out of the scene, as a prefab asset lies outside any scene.</summary>
      internal static void Unregister(GameObject go) { foreach (GameObject g in Subtree(go).ToList()) objects.Remove(g); }
      public static IEnumerable<GameObject> AllObjects() { return objects.Where(o => !o.destroyed).ToList(); }
      internal static IEnumerable<GameObject> Subtree(GameObject go) {
         yield return go;
         foreach (Transform c in go.transform.children.ToList()) foreach (GameObject g in Subtree(c.gameObject)) yield return g;
      }
      internal static List<GameObject> ActiveSubtree(GameObject go) { return Subtree(go).Where(g => g.activeInHierarchy).ToList(); }
      internal static bool IsAwake(Component c) { return awake.Contains(c); }

      /// <summary>Sends Awake and OnEnable to the components of an object that has just become active.</summary>
      internal static void Activate(GameObject go) {
         foreach (GameObject g in Subtree(go).ToList()) {
            if (!g.activeInHierarchy) continue;
            foreach (Component c in g.components.ToList()) {
               if (c.destroyed || !g.activeInHierarchy) continue;
               if (!awake.Contains(c)) Awaken(c);
               else if (c is Behaviour b && b.enabled) Send(c, "OnEnable", null);
            }
         }
      }
      internal static void Awaken(Component c) {
         if (!awake.Add(c)) return;
         Send(c, "Awake", null);
         if (!c.destroyed && c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy) Send(c, "OnEnable", null);
      }
      internal static void Deactivate(List<GameObject> wereActive) {
         foreach (GameObject g in wereActive) {
            if (g.activeInHierarchy) continue;
            foreach (Component c in g.components.ToList()) {
               if (c is Behaviour b && b.enabled && awake.Contains(c)) Send(c, "OnDisable", null);
               if (c is MonoBehaviour m) StopAllCoroutines(m);
            }
         }
      }

      /// <summary>Runs one frame of the given length in seconds (before Time.timeScale).</summary>
      public static void Frame(float deltaTime) {
         Time.Advance(deltaTime);
         foreach (Behaviour b in Behaviours()) {
            if (started.Contains(b) || !awake.Contains(b)) continue;
            started.Add(b);
            object r = Send(b, "Start", null);
            if (r is IEnumerator e && b is MonoBehaviour m) StartCoroutine(m, e, null);
         }
         Physics.Step();
         // FixedUpdate runs exactly once per frame here, whatever the frame length, and only after
         // Physics.Step has sent the mouse and trigger messages; Unity runs it zero or more times
         // per frame on a fixed timestep and sends trigger messages after FixedUpdate.
         foreach (Behaviour b in Behaviours()) if (started.Contains(b)) Send(b, "FixedUpdate", null);
         foreach (Behaviour b in Behaviours()) if (started.Contains(b)) Send(b, "Update", null);
         RunInvokes();
         RunCoroutines(false);
         foreach (Behaviour b in Behaviours()) if (started.Contains(b)) Send(b, "LateUpdate", null);
         RunCoroutines(true);
         RunDestroys();
         // Switching only destroys the old scene's root objects that were not kept, and nothing
         // from the new scene is created, whereas Unity also loads the requested scene's objects.
         if (pendingScene != null) SwitchScene();
         Input.EndFrame();
      }

      static List<Behaviour> Behaviours() {
         List<Behaviour> list = new List<Behaviour>();
         foreach (GameObject g in objects.ToList()) {
            if (g.destroyed || !g.activeInHierarchy) continue;
            foreach (Component c in g.components) if (c is Behaviour b && b.enabled && !b.destroyed) list.Add(b);
         }
         return list;
      }

      internal static void RequestScene(string name) { pendingScene = name; ScenesRequested.Add(name); }
      static void SwitchScene() {
         string name = pendingScene;
         pendingScene = null;
         foreach (GameObject g in objects.ToList()) {
            if (!g.destroyed && g.transform.parent == null && !g.keptOnLoad) DestroyNow(g);
         }
         invokes.RemoveAll(i => i.owner.destroyed);
         coroutines.RemoveAll(c => c.owner.destroyed);
         activeScene = name;
      }

      internal static void Quit() {
         // QuitRequested only records the request, and Frame keeps running afterwards, whereas a
         // built Unity player shuts down after sending OnApplicationQuit.
         if (QuitRequested) return;
         QuitRequested = true;
         foreach (GameObject g in objects.ToList()) {
            if (g.destroyed) continue;
            foreach (Component c in g.components.ToList()) if (c is MonoBehaviour) Send(c, "OnApplicationQuit", null);
         }
      }

      // ---- messages ----
      internal static MethodInfo Find(Type type, string name, int args) {
         if (methods.TryGetValue((type, name + args), out MethodInfo found)) return found;
         for (Type t = type; t != null && found == null; t = t.BaseType) {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
               if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
            }
         }
         methods[(type, name + args)] = found;
         return found;
      }
      /// <summary>Sends a message if the object has it; exceptions are logged as Unity logs them.</summary>
      internal static object Send(object target, string name, object arg) {
         MethodInfo m = Find(target.GetType(), name, arg == null ? 0 : 1) ?? (arg == null ? null : Find(target.GetType(), name, 0));
         if (m == null) return null;
         return Invoke(target, m, m.GetParameters().Length == 0 ? null : new[] { arg });
      }
      /// <summary>Calls a named method (Invoke, StartCoroutine by name); a missing one is logged as an error.</summary>
      internal static object Call(object target, string name, object arg) {
         MethodInfo m = Find(target.GetType(), name, arg == null ? 0 : 1) ?? Find(target.GetType(), name, arg == null ? 1 : 0);
         if (m == null) {
            Debug.LogError("Method " + name + " not found on " + target);
            return null;
         }
         return Invoke(target, m, m.GetParameters().Length == 0 ? null : new[] { arg });
      }
      static object Invoke(object target, MethodInfo m, object[] args) {
         try {
            return m.Invoke(target, args);
         } catch (TargetInvocationException e) {
            Exceptions.Add(e.InnerException);
            Debug.LogException(e.InnerException);
            return null;
         }
      }

      // ---- invokes ----
      internal static void AddInvoke(MonoBehaviour owner, string method, float delay) {
         invokes.Add(new Invocation { owner = owner, method = method, at = Time.time + delay });
      }
      static void RunInvokes() {
         foreach (Invocation i in invokes.OrderBy(i => i.at).ToList()) {
            if (!invokes.Contains(i) || i.at > Time.time + 1e-5f) continue;
            if (i.owner.destroyed) { invokes.Remove(i); continue; }
            invokes.Remove(i);
            Call(i.owner, i.method, null);
         }
      }

      // ---- coroutines ----
      internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name) {
         Coroutine co = new Coroutine { routine = routine, owner = owner, methodName = name };
         if (routine == null) { co.done = true; return co; }
         Step(co, new Stack<IEnumerator>(new[] { routine }));
         if (!co.done) coroutines.Add(co);
         return co;
      }
      static readonly Dictionary<Coroutine, Stack<IEnumerator>> stacks = new Dictionary<Coroutine, Stack<IEnumerator>>();
      static void Step(Coroutine co, Stack<IEnumerator> stack) {
         stacks[co] = stack;
         co.waitingOn = null;
         while (stack.Count > 0) {
            IEnumerator top = stack.Peek();
            bool more;
            try {
               more = top.MoveNext();
            } catch (Exception e) {
               Exceptions.Add(e);
               Debug.LogException(e);
               stack.Clear();
               break;
            }
            if (!more) { stack.Pop(); continue; }
            object y = top.Current;
            if (y is IEnumerator nested) { stack.Push(nested); continue; }
            if (y is WaitForSeconds w) co.resumeAt = Time.time + w.seconds;
            co.waitingOn = y;
            return;
         }
         co.done = true;
         stacks.Remove(co);
      }
      static bool Ready(Coroutine co, bool endOfFrame) {
         object w = co.waitingOn;
         if (w is WaitForEndOfFrame) return endOfFrame;
         if (endOfFrame) return false;
         if (w is WaitForSeconds) return Time.time + 1e-5f >= co.resumeAt;
         if (w is Coroutine other) return other.done;
         // Null and any other unrecognised value count as ready at once, so a coroutine started
         // during Start or Update that yields null resumes in this same frame's RunCoroutines;
         // Unity resumes it only in the next frame.
         return true;
      }
      static void RunCoroutines(bool endOfFrame) {
         foreach (Coroutine co in coroutines.ToList()) {
            if (co.done || !coroutines.Contains(co)) continue;
            if (co.owner.destroyed) { co.done = true; continue; }
            if (!Ready(co, endOfFrame)) continue;
            Step(co, stacks[co]);
         }
         coroutines.RemoveAll(c => c.done);
      }
      internal static void StopCoroutine(MonoBehaviour owner, Coroutine co, IEnumerator routine, string name) {
         foreach (Coroutine c in coroutines.Where(c => c.owner == owner && (c == co || (routine != null && c.routine == routine) || (name != null && c.methodName == name))).ToList()) {
            c.done = true; stacks.Remove(c);
         }
         coroutines.RemoveAll(c => c.done);
      }
      internal static void StopAllCoroutines(MonoBehaviour owner) {
         foreach (Coroutine c in coroutines.Where(c => c.owner == owner)) { c.done = true; stacks.Remove(c); }
         coroutines.RemoveAll(c => c.done);
      }

      // ---- destruction ----
      internal static void ScheduleDestroy(Object obj, float delay) {
         toDestroy.Add(new Pending { target = obj, at = Time.time + delay });
      }
      static void RunDestroys() {
         foreach (Pending p in toDestroy.ToList()) {
            if (p.at > Time.time + 1e-5f) continue;
            toDestroy.Remove(p);
            DestroyNow(p.target);
         }
      }
      internal static void DestroyNow(Object obj) {
         if (obj.destroyed) return;
         if (obj is GameObject go) {
            foreach (Transform c in go.transform.children.ToList()) DestroyNow(c.gameObject);
            bool active = go.activeInHierarchy;
            foreach (Component c in go.components.ToList()) EndComponent(c, active);
            go.destroyed = true;
            if (go.transform.parentT != null) go.transform.parentT.children.Remove(go.transform);
            objects.Remove(go);
         } else if (obj is Transform t) {
            DestroyNow(t.gameObject);
         } else if (obj is Component comp) {
            EndComponent(comp, comp.gameObject.activeInHierarchy);
            comp.gameObject.components.Remove(comp);
         } else {
            // Any other object, such as a ScriptableObject, is only marked destroyed and gets
            // neither OnDisable nor OnDestroy, both of which Unity sends to a destroyed
            // ScriptableObject.
            obj.destroyed = true;
         }
      }
      static void EndComponent(Component c, bool active) {
         if (awake.Contains(c)) {
            if (active && c is Behaviour b && b.enabled) Send(c, "OnDisable", null);
            Send(c, "OnDestroy", null);
         }
         if (c is MonoBehaviour m) { StopAllCoroutines(m); invokes.RemoveAll(i => i.owner == m); }
         c.destroyed = true;
         awake.Remove(c); started.Remove(c);
      }
   }
}
