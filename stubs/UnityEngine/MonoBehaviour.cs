// Stand-in for UnityEngine.MonoBehaviour, ScriptableObject and coroutines (Unity cannot run here):
// Invoke and coroutines run on the stand-in's frame loop (Loop).
using System;
using System.Collections;

namespace UnityEngine {
   public class MonoBehaviour : Behaviour {
      public static void print(object message) { Debug.Log(message); }

      public void Invoke(string methodName, float time) { Loop.AddInvoke(this, methodName, time); }

      public Coroutine StartCoroutine(IEnumerator routine) { return Loop.StartCoroutine(this, routine, null); }
      public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
      public Coroutine StartCoroutine(string methodName, object value) {
         IEnumerator routine = (IEnumerator)Loop.Call(this, methodName, value);
         return Loop.StartCoroutine(this, routine, methodName);
      }
      public void StopCoroutine(Coroutine routine) { Loop.StopCoroutine(this, routine, null, null); }
      public void StopCoroutine(string methodName) { Loop.StopCoroutine(this, null, null, methodName); }
   }

   public class ScriptableObject : Object {
      public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }
      public static ScriptableObject CreateInstance(Type type) {
         ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
         Loop.Send(so, "Awake", null);
         Loop.Send(so, "OnEnable", null);
         return so;
      }
   }

   public class YieldInstruction { }
   public sealed class Coroutine : YieldInstruction {
      internal IEnumerator routine;
      internal string methodName;
      internal MonoBehaviour owner;
      internal bool done;
      internal object waitingOn;
      internal float resumeAt;
   }
   public sealed class WaitForSeconds : YieldInstruction {
      internal float seconds;
      public WaitForSeconds(float seconds) { this.seconds = seconds; }
   }
   public sealed class WaitForEndOfFrame : YieldInstruction { }

   [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
   [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
   [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
   /// <summary>
   /// Header and Range drop their arguments, so no header, min or max can be read back, unlike
   /// Unity's attributes, which keep them as fields.
   /// </summary>
   [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
}
