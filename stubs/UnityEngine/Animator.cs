// Stand-in for Unity's Animator and Animation (Unity cannot run here; the clips are art that is not
// here): Play, CrossFade and CrossFadeInFixedTime set the current state, whose time runs one unit a
// second times speed; parameters are kept, and the states are reset when the animator is disabled.
using System.Collections.Generic;

namespace UnityEngine {
   public struct AnimatorStateInfo {
      internal string state;
      public float normalizedTime { get; internal set; }
      public float length { get { return 1f; } }
      public float speed { get; internal set; }
      public bool loop { get { return false; } }
      public int shortNameHash { get { return Animator.StringToHash(state ?? ""); } }
      public int fullPathHash { get { return Animator.StringToHash("Base Layer." + (state ?? "")); } }
      public bool IsName(string name) { return state == name || "Base Layer." + state == name; }
   }

   public class Animator : Behaviour {
      readonly Dictionary<int, string> layers = new Dictionary<int, string>();
      readonly Dictionary<int, float> times = new Dictionary<int, float>();
      readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
      public float speed { get; set; } = 1f;
      public bool applyRootMotion { get; set; }
      public RuntimeAnimatorController runtimeAnimatorController { get; set; }
      public bool isInitialized { get { return true; } }
      public int layerCount { get { return 1; } }

      public static int StringToHash(string name) { return name.GetHashCode(); }

      public void Play(string state) { Play(state, 0, 0f); }
      public void Play(string state, int layer) { Play(state, layer, 0f); }
      public void Play(string state, int layer, float normalizedTime) {
         if (layer < 0) layer = 0;
         layers[layer] = state;
         times[layer] = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
      }
      public void CrossFade(string state, float duration) { Play(state, 0, 0f); }
      public void CrossFade(string state, float duration, int layer) { Play(state, layer, 0f); }
      public void CrossFade(string state, float duration, int layer, float normalizedTime) { Play(state, layer, normalizedTime); }
      public void CrossFadeInFixedTime(string state, float duration) { Play(state, 0, 0f); }
      public void CrossFadeInFixedTime(string state, float duration, int layer) { Play(state, layer, 0f); }
      public void CrossFadeInFixedTime(string state, float duration, int layer, float fixedTime) { Play(state, layer, fixedTime); }

      public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) {
         layers.TryGetValue(layer, out string s);
         times.TryGetValue(layer, out float t);
         return new AnimatorStateInfo { state = s, normalizedTime = t, speed = speed };
      }
      public AnimatorStateInfo GetNextAnimatorStateInfo(int layer) { return new AnimatorStateInfo(); }
      public bool IsInTransition(int layer) { return false; }
      /// <summary>The state playing on a layer, for the host and tests to read.</summary>
      public string CurrentState(int layer = 0) { return layers.TryGetValue(layer, out string s) ? s : null; }

      public void SetBool(string n, bool v) { parameters[n] = v; }
      public bool GetBool(string n) { return parameters.TryGetValue(n, out object v) && (bool)v; }
      public void SetFloat(string n, float v) { parameters[n] = v; }
      public void SetFloat(string n, float v, float damp, float dt) { parameters[n] = v; }
      public float GetFloat(string n) { return parameters.TryGetValue(n, out object v) ? (float)v : 0f; }
      public void SetInteger(string n, int v) { parameters[n] = v; }
      public int GetInteger(string n) { return parameters.TryGetValue(n, out object v) ? (int)v : 0; }
      public void SetTrigger(string n) { parameters[n] = true; }
      public void ResetTrigger(string n) { parameters.Remove(n); }
      public void SetLayerWeight(int layer, float w) { }
      public void Rebind() { }
      public void InterruptMatchTarget() { }
      public void InterruptMatchTarget(bool completeMatch) { }

      /// <summary>As Unity does by default, a disabled animator starts again from no state.</summary>
      void OnDisable() { layers.Clear(); times.Clear(); }

      void Update() {
         foreach (int l in new List<int>(times.Keys)) times[l] += Time.deltaTime * speed;
      }
   }

   public class Animation : Behaviour {
      string current;
      public bool isPlaying { get { return current != null; } }
      public AnimationClip clip { get; set; }
      public bool Play() { current = clip != null ? clip.name : ""; return true; }
      public bool Play(string name) { current = name; return true; }
      public void CrossFade(string name) { current = name; }
      public void Stop() { current = null; }
      public bool IsPlaying(string name) { return current == name; }
   }
}
