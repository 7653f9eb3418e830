/*
 * Keeps the screen resolution for the menu, which sits on the same object. Once per run, in the
 * first Awake (Main.firstSetRes marks it done), it stores Screen.resolutions in Main.resolutions
 * and fills two lists of sizes, smallest first and each size once whatever its refresh rates:
 * Main.FullscreenResolutions gets every size the display offers, and Main.WindowedResolutions the
 * sizes smaller than the largest one in both width and height, or all of them if none is. With no
 * sizes reported, the current Screen.width by Screen.height is the only entry. It then applies
 * the saved choice: "settings_isFull" picks the list, and "settings_currentRes" the index, out of
 * range values wrapping as Menu.LoadResolution does. On the very first start ("settings_firstSaveRes"
 * is 1) it takes the largest size instead, saves its index in "settings_currentRes" and clears
 * "settings_firstSaveRes". Later Awakes change nothing. currFullscreenRes and currWindowedRes are
 * the indexes last applied in each list, kept for the whole run, and start as the last entry.
 * Saves must be ready before this Awake: Menu, added before it on the same object, sees to that.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResolutionManager : MonoBehaviour {
   static int fullscreenIndex;
   static int windowedIndex;

   public int currFullscreenRes {
      get { return fullscreenIndex; }
   }

   public int currWindowedRes {
      get { return windowedIndex; }
   }

   void Awake() {
      if (!Main.firstSetRes) {
         Main.firstSetRes = true;
         FillLists();
         fullscreenIndex = Main.FullscreenResolutions.Count - 1;
         windowedIndex = Main.WindowedResolutions.Count - 1;
         ApplySaved();
      }
   }

   /// <summary>
   /// Applies entry index of the fullscreen or windowed list and records it. An index outside the
   /// list changes nothing.
   /// </summary>
   public void SetResolution(int index, bool fullscreen) {
      List<Vector2> list = fullscreen ? Main.FullscreenResolutions : Main.WindowedResolutions;
      if (index < 0 || index >= list.Count) {
         return;
      }
      Screen.SetResolution((int)list[index].x, (int)list[index].y, fullscreen);
      if (fullscreen) {
         fullscreenIndex = index;
      } else {
         windowedIndex = index;
      }
   }

   void FillLists() {
      Main.resolutions = Screen.resolutions;
      Main.FullscreenResolutions.Clear();
      Main.WindowedResolutions.Clear();

      for (int i = 0; i < Main.resolutions.Length; i++) {
         Vector2 size = new Vector2(Main.resolutions[i].width, Main.resolutions[i].height);
         if (!Main.FullscreenResolutions.Contains(size)) {
            Main.FullscreenResolutions.Add(size);
         }
      }
      if (Main.FullscreenResolutions.Count == 0) {
         Main.FullscreenResolutions.Add(new Vector2(Screen.width, Screen.height));
      }
      Main.FullscreenResolutions.Sort(CompareSizes);

      Vector2 largest = Main.FullscreenResolutions[Main.FullscreenResolutions.Count - 1];
      for (int i = 0; i < Main.FullscreenResolutions.Count; i++) {
         Vector2 size = Main.FullscreenResolutions[i];
         if (size.x < largest.x && size.y < largest.y) {
            Main.WindowedResolutions.Add(size);
         }
      }
      if (Main.WindowedResolutions.Count == 0) {
         Main.WindowedResolutions.AddRange(Main.FullscreenResolutions);
      }
   }

   static int CompareSizes(Vector2 a, Vector2 b) {
      if (a.x != b.x) {
         return a.x.CompareTo(b.x);
      }
      return a.y.CompareTo(b.y);
   }

   void ApplySaved() {
      bool isFull = Saves.use.save("settings_isFull") == 1;
      List<Vector2> list = isFull ? Main.FullscreenResolutions : Main.WindowedResolutions;
      int index;

      if (Saves.use.save("settings_firstSaveRes") == 1) {
         index = list.Count - 1;
         Saves.use.keep("settings_currentRes", index);
         Saves.use.keep("settings_firstSaveRes", 0);
      } else {
         // The same fallbacks as Menu.LoadResolution, so the menu's resLevel matches what is applied.
         index = Saves.use.save("settings_currentRes");
         if (index < 0) {
            index = fullscreenIndex;
         }
         if (index >= list.Count) {
            index = 0;
         }
         if (index < 0) {
            index = list.Count - 1;
         }
      }

      SetResolution(index, isFull);
   }
}
