// Stand-in for Unity's Time, Debug, Application and SceneManager (Unity cannot run here). Saves go to
// Application.persistentDataPath, which the environment variable GAME_DATA_PATH moves (default:
// a folder "GameData" under the user's local application data).
using System;
using System.IO;

namespace UnityEngine {
   public static class Time {
      public static float deltaTime { get; private set; }
      public static float unscaledDeltaTime { get; private set; }
      public static float time { get; private set; }
      public static float unscaledTime { get; private set; }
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
      public static void LogError(object message) { Write(message, LogType.Error); }
      public static void LogException(Exception e) { Write(e, LogType.Exception); }
   }

   public static class Application {
      public static string persistentDataPath {
         get {
            string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
            if (string.IsNullOrEmpty(path)) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GameData");
            Directory.CreateDirectory(path);
            return path;
         }
      }
      public static void Quit() { Loop.Quit(); }
   }
}

namespace UnityEngine.SceneManagement {
   public static class SceneManager {
      public static void LoadScene(string sceneName) { Loop.RequestScene(sceneName); }
   }
}
