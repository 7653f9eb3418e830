/*
 * Marks its object while the overview (copter) mode is on. Scripts add it with AddComponent. At
 * Start it collects the materials of every renderer on its object and the object's children,
 * inactive ones too, registers itself in Main.gameplay.arrOutline, and hides the mark. SetMode(true)
 * turns on the _EMISSION keyword with a faint white emission colour, as MouseHighLight does on
 * hover, and SetMode(false) turns it off. Renderers added after Start are not covered, and
 * SetMode does nothing before Start. When it is destroyed it leaves arrOutline.
 */
using System.Collections.Generic;
using UnityEngine;

public class OutlineObj : MonoBehaviour, InterfaceOutline {
   static readonly int EmissionColor = Shader.PropertyToID("_EmissionColor");

   Material[] mats;
   Color outlineColor;

   void Start() {
      List<Material> found = new List<Material>();
      Renderer[] renderers = gameObject.GetComponentsInChildren<Renderer>(true);
      for (int i = 0; i < renderers.Length; i++) {
         found.AddRange(renderers[i].materials);
      }
      mats = found.ToArray();
      outlineColor = Color.white * Mathf.LinearToGammaSpace(0.05f);

      Main.gameplay.arrOutline.Add(this);

      SetMode(false);
   }

   public void SetMode(bool n) {
      if (mats == null) {
         return;
      }
      for (int i = 0; i < mats.Length; i++) {
         if (n) {
            mats[i].EnableKeyword("_EMISSION");
            mats[i].SetColor(EmissionColor, outlineColor);
         } else {
            mats[i].DisableKeyword("_EMISSION");
         }
      }
   }

   void OnDestroy() {
      if (Main.gameplay != null) {
         Main.gameplay.arrOutline.Remove(this);
      }
   }
}
