/*
 * The one-time game set-up, run from the first scene's Awake while Main.managerDone is false. It
 * builds in code the objects kept across scene loads, each a new GameObject with its component,
 * initialised and passed to DontDestroyOnLoad: Saves first, because the others read it, then
 * ManagerFunctions, TorvotoTranslate, Music and Sounds (each with its own AudioSource and the
 * saved volume), and SteamF. Last comes the persistent canvas that Main.canvasT points at. Its
 * child 0 is the loader: a LoaderBg with a TextMeshProUGUI child as loaderText and six blank
 * children as pictures, picture 0 for the open world and 1 to 5 for the cars. Its child 1 is the
 * full-screen black fade Image, transparent and inactive until a script uses it. LoaderBg.Init
 * runs once the translation exists, and it shows the loader. Main.managerDone is then set, and a
 * second call does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class InitiatorGame : ScriptableObject {

   public void Init() {
      if (Main.managerDone) {
         return;
      }

      GameObject obj;

      obj = new GameObject();
      obj.AddComponent<Saves>().InitSave();
      DontDestroyOnLoad(obj);

      obj = new GameObject();
      obj.AddComponent<ManagerFunctions>().Init();
      DontDestroyOnLoad(obj);

      obj = new GameObject();
      obj.AddComponent<TorvotoTranslate>().Init();
      DontDestroyOnLoad(obj);

      obj = new GameObject();
      obj.AddComponent<Music>().Init();
      DontDestroyOnLoad(obj);

      obj = new GameObject();
      obj.AddComponent<Sounds>().Init();
      DontDestroyOnLoad(obj);

      obj = new GameObject();
      obj.AddComponent<SteamF>().Init();
      DontDestroyOnLoad(obj);

      BuildCanvas();

      Main.managerDone = true;
   }

   void BuildCanvas() {
      GameObject canvasObj = new GameObject("[CANVAS]");
      Canvas canvas = canvasObj.AddComponent<Canvas>();
      canvas.renderMode = RenderMode.ScreenSpaceOverlay;
      // Drawn above the scenes' own canvases.
      canvas.sortingOrder = 100;
      // Lets the fade's raycastTarget block clicks while it is up.
      canvasObj.AddComponent<GraphicRaycaster>();
      DontDestroyOnLoad(canvasObj);
      Main.canvasT = canvasObj.transform;

      // Child 0: the loader.
      GameObject loaderObj = new GameObject("[LOADER]", typeof(RectTransform));
      loaderObj.transform.SetParent(canvasObj.transform, false);
      Stretch(loaderObj);
      LoaderBg loader = loaderObj.AddComponent<LoaderBg>();

      GameObject textObj = new GameObject("LoaderText", typeof(RectTransform));
      textObj.transform.SetParent(loaderObj.transform, false);
      loader.loaderText = textObj.AddComponent<TextMeshProUGUI>();

      loader.pictures = new GameObject[6];
      for (int i = 0; i < loader.pictures.Length; i++) {
         loader.pictures[i] = new GameObject("Picture" + i.ToString());
         loader.pictures[i].transform.SetParent(loaderObj.transform, false);
      }

      // Child 1: the fade.
      GameObject fadeObj = new GameObject("[FADE]", typeof(RectTransform));
      fadeObj.transform.SetParent(canvasObj.transform, false);
      Stretch(fadeObj);
      Image fade = fadeObj.AddComponent<Image>();
      fade.color = new Color(0, 0, 0, 0);
      fadeObj.SetActive(false);

      loader.Init();
   }

   /// <summary>
   /// Makes the object's RectTransform cover its parent.
   /// </summary>
   void Stretch(GameObject n) {
      RectTransform rectT = n.GetComponent<RectTransform>();
      rectT.anchorMin = Vector2.zero;
      rectT.anchorMax = Vector2.one;
      rectT.offsetMin = Vector2.zero;
      rectT.offsetMax = Vector2.zero;
   }
}
