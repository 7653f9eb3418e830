/*
 * On Awake it runs the one-time game setup unless Main.managerDone is already set. On Start it
 * shows the loader, adds and initialises ChangeFont, and loads the Menu scene a tenth of a second
 * later.
 */
using UnityEngine;
using UnityAudioEngine;
using UnityStandardAssets.MonitorExtensions;
using UnityStandardAssets.Effects;
using UnityEngine.EventSystems;
using Wilberforce;
using TMPro;
using UnityStandardAssets.CrossPlatformInput;
using System.Security.Cryptography;
using DG.Tweening;
using DG.Tweening.CustomPlugins;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins;
using Facepunch.Steamworks;
using UnityEngine.SceneManagement;

public class Preloader : Singleton<Preloader> {


	void Awake() {

      if (!Main.managerDone) {
         ScriptableObject.CreateInstance<InitiatorGame>().Init();
      }

   }

   void Start() {
      LoaderBg.use.SetLoader();
      this.gameObject.AddComponent<ChangeFont>();
      this.gameObject.GetComponent<ChangeFont>().Init();
      // Invoke delays the scene load by 0.1 s, which lets the loader draw before LoadScene
      // replaces this scene.
      Invoke("PlayGame", 0.1f);
   }

   void PlayGame() {
      SceneManager.LoadScene("Menu");
   }
}
