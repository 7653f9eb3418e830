// Stand-in for UnityEngine.MonoBehaviour, ScriptableObject and coroutines (Unity cannot run here):
// Invoke, InvokeRepeating and coroutines run on the stand-in's frame loop (Loop).
using System;
using System.Collections;

namespace UnityEngine {
   public class MonoBehaviour : Behaviour {
      public bool useGUILayout { get; set; } = true;

      public static void print(object message) { Debug.Log(message); }

      public void Invoke(string methodName, float time) { Loop.AddInvoke(this, methodName, time, -1f); }
      public void InvokeRepeating(string methodName, float time, float repeatRate) { Loop.AddInvoke(this, methodName, time, repeatRate); }
      public void CancelInvoke() { Loop.CancelInvoke(this, null); }
      public void CancelInvoke(string methodName) { Loop.CancelInvoke(this, methodName); }
      public bool IsInvoking() { return Loop.IsInvoking(this, null); }
      public bool IsInvoking(string methodName) { return Loop.IsInvoking(this, methodName); }

      public Coroutine StartCoroutine(IEnumerator routine) { return Loop.StartCoroutine(this, routine, null); }
      public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
      public Coroutine StartCoroutine(string methodName, object value) {
         IEnumerator routine = (IEnumerator)Loop.Call(this, methodName, value, true);
         return Loop.StartCoroutine(this, routine, methodName);
      }
      public void StopCoroutine(Coroutine routine) { Loop.StopCoroutine(this, routine, null, null); }
      public void StopCoroutine(IEnumerator routine) { Loop.StopCoroutine(this, null, routine, null); }
      public void StopCoroutine(string methodName) { Loop.StopCoroutine(this, null, null, methodName); }
      public void StopAllCoroutines() { Loop.StopAllCoroutines(this); }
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
   public sealed class WaitForSecondsRealtime : CustomYieldInstruction {
      float until;
      public WaitForSecondsRealtime(float time) { until = Time.realtimeSinceStartup + time; }
      public override bool keepWaiting { get { return Time.realtimeSinceStartup < until; } }
   }
   public sealed class WaitForEndOfFrame : YieldInstruction { }
   public sealed class WaitForFixedUpdate : YieldInstruction { }
   public abstract class CustomYieldInstruction : IEnumerator {
      public abstract bool keepWaiting { get; }
      public object Current { get { return null; } }
      public bool MoveNext() { return keepWaiting; }
      public void Reset() { }
   }
   public sealed class WaitUntil : CustomYieldInstruction {
      Func<bool> predicate;
      public WaitUntil(Func<bool> predicate) { this.predicate = predicate; }
      public override bool keepWaiting { get { return !predicate(); } }
   }
   public sealed class WaitWhile : CustomYieldInstruction {
      Func<bool> predicate;
      public WaitWhile(Func<bool> predicate) { this.predicate = predicate; }
      public override bool keepWaiting { get { return predicate(); } }
   }

   [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
   [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
   [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
   [AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
   [AttributeUsage(AttributeTargets.Field)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float h) { } }
   [AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
   [AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int a, int b) { } }
   [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
   [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
   [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteAlways : Attribute { }
   [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
   [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
   [AttributeUsage(AttributeTargets.Class)] public sealed class ImageEffectAllowedInSceneView : Attribute { }
   [AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string name) { } }
}
