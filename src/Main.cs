/*
 * Static state shared across scenes. It holds the
 * language code and Chinese flag written by TorvotoTranslate, mode flags such as missionMode read
 * by the loader, and the set-up flag checked by Preloader, plus two extension helpers.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityAudioEngine;
using UnityStandardAssets.MonitorExtensions;
using UnityStandardAssets.Effects;
using UnityEngine.EventSystems;
using Wilberforce;
using TMPro;
using UnityStandardAssets.CrossPlatformInput;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using DG.Tweening;
using DG.Tweening.CustomPlugins;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins;
using Facepunch.Steamworks;



public static class Main {
   public static Gameplay gameplay;
   public static Transform canvasT;
   public static int missionID;

   public static Resolution[] resolutions;
   public static string typeLanguage;

   public const bool testMode = false;

   public static bool openMode = true;
   public static bool missionMode = false;
   public static bool officeMode = false;
   public static bool policeMode = false;
   public static bool policeArrival = false;
   public static bool bikeStolen = false;
   public static string titleMission = "";
   public static bool isChina = false;


   /// <summary>
   /// Lets several items be added in one call, for example list.AddMany(a, b, c).
   /// </summary>
   public static void AddMany<T>(this List<T> list, params T[] elements) {
      list.AddRange(elements);
   }

   /// <summary>
   /// Returns true when the object has at least one component of type T.
   /// </summary>
   public static bool HasComponent<T>(this GameObject obj) where T : Component {
      return obj.GetComponent<T>() != null;
   }

   #region Resolution
   public static bool firstSetRes = false;
   public static List<Vector2> FullscreenResolutions = new List<Vector2>();
   public static List<Vector2> WindowedResolutions = new List<Vector2>();
      #endregion

      #region managerDone Flag
   /// <summary>
   /// Preloader.Awake checks this flag, and it starts false on each run of the game.
   /// </summary>
   public static bool managerDone = false;
   #endregion
}
