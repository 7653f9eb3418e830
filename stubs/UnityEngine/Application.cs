// Stand-in for Unity's Time, Debug, Application and SceneManager (Unity cannot run here). Saves go to
// Application.persistentDataPath, which the environment variable GAME_DATA_PATH moves (default:
// a folder "GameData" under the user's local application data).
using System;
using System.IO;

namespace UnityEngine {
   public static class Time {
      public static float deltaTime { get; private set; }
      public static float unscaledDeltaTime { get; private set; }
      public static float smoothDeltaTime { get { return deltaTime; } }
      public static float time { get; private set; }
      public static float unscaledTime { get; private set; }
      public static float timeSinceLevelLoad { get { return time; } }
      public static float realtimeSinceStartup { get { return unscaledTime; } }
      public static float fixedDeltaTime { get; set; } = 0.02f;
      public static float fixedTime { get { return time; } }
      public static float timeScale { get; set; } = 1f;
      public static int frameCount { get; private set; }
      internal static void Advance(float dt) {
         unscaledDeltaTime = dt;
         deltaTime = dt * timeScale;
         time += deltaTime;
         unscaledTime += dt;
         frameCount++;
      }
      internal static void Reset() { deltaTime = 0f; unscaledDeltaTime = 0f; time = 0f; unscaledTime = 0f; timeScale = 1f; frameCount = 0; }
   }

   public enum LogType { Error, Assert, Warning, Log, Exception }

   public static class Debug {
      /// <summary>Whether log lines go to the console; the host turns it on, tests may leave it.</summary>
      public static bool toConsole = true;
      public static event Action<string, LogType> logged;
      static void Write(object message, LogType type) {
         string line = message == null ? "Null" : message.ToString();
         logged?.Invoke(line, type);
         if (toConsole) Console.WriteLine(type == LogType.Log ? line : type + ": " + line);
      }
      public static void Log(object message) { Write(message, LogType.Log); }
      public static void Log(object message, Object context) { Write(message, LogType.Log); }
      public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args), LogType.Log); }
      public static void LogWarning(object message) { Write(message, LogType.Warning); }
      public static void LogWarning(object message, Object context) { Write(message, LogType.Warning); }
      public static void LogError(object message) { Write(message, LogType.Error); }
      public static void LogError(object message, Object context) { Write(message, LogType.Error); }
      public static void LogException(Exception e) { Write(e, LogType.Exception); }
      public static void DrawLine(Vector3 a, Vector3 b) { }
      public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
      public static void DrawLine(Vector3 a, Vector3 b, Color c, float d) { }
      public static void DrawRay(Vector3 a, Vector3 d) { }
      public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
      public static void DrawRay(Vector3 a, Vector3 d, Color c, float t) { }
      public static void Break() { }
   }

   public enum RuntimePlatform { WindowsPlayer, OSXPlayer, LinuxPlayer, WindowsEditor, OSXEditor, LinuxEditor }
   public enum SystemLanguage { English, Russian, Portuguese, German, Chinese, ChineseSimplified, Unknown }

   public static class Application {
      public static string persistentDataPath {
         get {
            string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
            if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameData");
            Directory.CreateDirectory(path);
            return path;
         }
      }
      public static string dataPath { get { return AppContext.BaseDirectory; } }
      public static bool isPlaying { get { return true; } }
      public static bool isEditor { get { return false; } }
      public static bool isFocused { get { return true; } }
      public static bool runInBackground { get; set; }
      public static int targetFrameRate { get; set; } = -1;
      public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
      public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
      public static string version { get { return "1.0"; } }
      public static void Quit() { Loop.Quit(); }
      public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
   }
}

namespace UnityEngine.SceneManagement {
   public struct Scene {
      public string name { get; internal set; }
      public int buildIndex { get; internal set; }
      public bool isLoaded { get { return true; } }
   }
   public enum LoadSceneMode { Single, Additive }

   public static class SceneManager {
      /// <summary>The scene names as the build lists them, for LoadScene by index.</summary>
      public static string[] buildScenes = new string[0];
      public static Scene GetActiveScene() {
         return new Scene { name = Loop.activeScene, buildIndex = Array.IndexOf(buildScenes, Loop.activeScene) };
      }
      public static void LoadScene(string sceneName) { Loop.RequestScene(sceneName); }
      public static void LoadScene(string sceneName, LoadSceneMode mode) { Loop.RequestScene(sceneName); }
      public static void LoadScene(int index) { Loop.RequestScene(index < buildScenes.Length ? buildScenes[index] : index.ToString()); }
      public static AsyncOperation LoadSceneAsync(string sceneName) { Loop.RequestScene(sceneName); return new AsyncOperation(); }
   }
}

namespace UnityEngine {
   public class AsyncOperation : YieldInstruction {
      public bool isDone { get { return true; } }
      public float progress { get { return 1f; } }
      public bool allowSceneActivation { get; set; } = true;
   }
}
