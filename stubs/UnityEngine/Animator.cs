// Stand-in for Unity's Animator (Unity cannot run here; the clips are art that is not here): Play,
// CrossFade and CrossFadeInFixedTime set the current state, whose time runs one unit a second times
// speed, and the states are reset when the animator is disabled.
using System.Collections.Generic;

namespace UnityEngine {
   public struct AnimatorStateInfo {
      internal string state;
      public float normalizedTime { get; internal set; }
      public float speed { get; internal set; }
      public bool IsName(string name) { return state == name || "Base Layer." + state == name; }
   }

   public class Animator : Behaviour {
      readonly Dictionary<int, string> layers = new Dictionary<int, string>();
      readonly Dictionary<int, float> times = new Dictionary<int, float>();
      public float speed { get; set; } = 1f;

      public void Play(string state) { Play(state, 0, 0f); }
      public void Play(string state, int layer, float normalizedTime) {
         if (layer < 0) layer = 0;
         layers[layer] = state;
         times[layer] = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
      }
      public void CrossFade(string state, float duration) { Play(state, 0, 0f); }
      public void CrossFadeInFixedTime(string state, float duration) { Play(state, 0, 0f); }

      public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) {
         layers.TryGetValue(layer, out string s);
         times.TryGetValue(layer, out float t);
         return new AnimatorStateInfo { state = s, normalizedTime = t, speed = speed };
      }
      /// <summary>The state playing on a layer, for the host and tests to read.</summary>
      public string CurrentState(int layer = 0) { return layers.TryGetValue(layer, out string s) ? s : null; }

      public void InterruptMatchTarget() { }

      /// <summary>As Unity does by default, a disabled animator starts again from no state.</summary>
      void OnDisable() { layers.Clear(); times.Clear(); }

      void Update() {
         foreach (int l in new List<int>(times.Keys)) times[l] += Time.deltaTime * speed;
      }
   }
}
