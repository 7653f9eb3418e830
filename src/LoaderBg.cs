/*
 * Shows a full-screen loading view with a localized caption and one picture out of a set, and
 * hides the mouse cursor while the view is up. HideLoader restores the cursor and hides the view.
 * The caption comes from TorvotoTranslate, so that singleton must be initialised before SetLoader
 * runs.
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

public class LoaderBg : Singleton<LoaderBg> {
   public TextMeshProUGUI loaderText;
   public GameObject[] pictures;

   public void Init() {
      SetUse(this);

      this.gameObject.name = "LOADERBG";
      SetLoader();
   }

   public void HideLoader() {
      Cursor.visible = true;
      this.gameObject.SetActive(false);
   }

   public void SetLoader() {

      loaderText.text = TorvotoTranslate.use.gMain(36);

      Cursor.visible = false;
      this.gameObject.SetActive(true);
      // All pictures are switched off first, so only one stays visible each time the loader is
      // shown again.
      for (int i = 0; i < pictures.Length; i++) {
         pictures[i].SetActive(false);
      }
      if (Main.missionMode) {
         pictures[Saves.use.save("currentCar")].SetActive(true);
      } else {
         pictures[0].SetActive(true);
      }
     
   }

}
