// Stand-in for Unity's Input, KeyCode, Cursor and Screen (Unity cannot run here; there is no
// keyboard, mouse or display). The host or a test says what is held for the coming frame with
// Input.Hold/Release, Input.mousePosition and Input.SetAxis; Down and Up answer only in the frame the
// press begins or ends.
using System.Collections.Generic;

namespace UnityEngine {
   public enum KeyCode {
      None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
      Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
      A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
      Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
      F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
      RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt,
      Mouse0 = 323, Mouse1, Mouse2
   }

   public static class Input {
      static readonly HashSet<string> held = new HashSet<string>();
      static readonly HashSet<string> wasHeld = new HashSet<string>();
      static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

      public static Vector3 mousePosition { get; set; }
      public static Vector2 mouseScrollDelta { get; set; }
      /// <summary>Whether the host put the pointer over the UI (EventSystem.IsPointerOverGameObject).</summary>
      public static bool pointerOverUI { get; set; }

      static string Name(KeyCode k) { return k.ToString(); }
      static string Button(string b) { return "button:" + b; }
      static string Mouse(int b) { return "mouse:" + b; }

      /// <summary>Holds a key from the coming frame on.</summary>
      public static void Hold(KeyCode k) { held.Add(k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? Mouse(k - KeyCode.Mouse0) : Name(k)); }
      public static void Release(KeyCode k) { held.Remove(k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? Mouse(k - KeyCode.Mouse0) : Name(k)); }
      public static void HoldButton(string b) { held.Add(Button(b)); }
      public static void HoldMouse(int b) { held.Add(Mouse(b)); }
      public static void ReleaseMouse(int b) { held.Remove(Mouse(b)); }
      public static void SetAxis(string name, float v) { axes[name] = v; }

      internal static void Reset() { held.Clear(); wasHeld.Clear(); axes.Clear(); mousePosition = Vector3.zero; mouseScrollDelta = Vector2.zero; pointerOverUI = false; }
      /// <summary>Ends the frame: what was held becomes the state Down and Up compare against.</summary>
      internal static void EndFrame() { wasHeld.Clear(); wasHeld.UnionWith(held); }

      public static bool GetKey(KeyCode k) { return k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? GetMouseButton(k - KeyCode.Mouse0) : held.Contains(Name(k)); }
      public static bool GetKeyDown(KeyCode k) { string n = k >= KeyCode.Mouse0 && k <= KeyCode.Mouse2 ? Mouse(k - KeyCode.Mouse0) : Name(k); return held.Contains(n) && !wasHeld.Contains(n); }
      public static bool GetMouseButton(int b) { return held.Contains(Mouse(b)); }
      public static bool GetMouseButtonDown(int b) { return held.Contains(Mouse(b)) && !wasHeld.Contains(Mouse(b)); }
      public static bool GetMouseButtonUp(int b) { return !held.Contains(Mouse(b)) && wasHeld.Contains(Mouse(b)); }
      /// <summary>An axis set with SetAxis, or else a virtual button's axis: 1 while the button is held.</summary>
      public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : held.Contains(Button(name)) ? 1f : 0f; }
      public static bool anyKey { get { return held.Count > 0; } }
      public static bool anyKeyDown { get { foreach (string h in held) if (!wasHeld.Contains(h)) return true; return false; } }
   }

   public enum CursorMode { Auto, ForceSoftware }

   public static class Cursor {
      public static bool visible { get; set; } = true;
      public static Texture2D current { get; private set; }
      public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) { current = texture; }
   }

   public struct Resolution {
      public int width;
      public int height;
      public int refreshRate;
      public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
   }

   /// <summary>The display is a device: this one reports a plain set of resolutions and keeps the one applied.</summary>
   public static class Screen {
      public static int width { get; private set; } = 1920;
      public static int height { get; private set; } = 1080;
      public static bool fullScreen { get; set; } = true;
      public static Resolution[] resolutions { get; set; } = {
         new Resolution { width = 1280, height = 720, refreshRate = 60 },
         new Resolution { width = 1366, height = 768, refreshRate = 60 },
         new Resolution { width = 1600, height = 900, refreshRate = 60 },
         new Resolution { width = 1920, height = 1080, refreshRate = 60 }
      };
      public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
   }
}
