/*
 * Builds one child object for each language and text kind, each carrying a translation component,
 * then picks the pair that matches the saved language and answers text lookups by id from it. Init
 * must run after the Saves singleton is ready, because LoadLanguage reads "languageGame" from it.
 * Init creates the ten children and loads both fonts before calling LoadLanguage. LoadLanguage
 * sets Main.typeLanguage, and SetLanguage turns that code into the two active tables and the
 * Main.isChina flag. Calling LoadLanguage again after the saved value changes switches tables
 * without rebuilding the children.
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
using System.Runtime.Serialization.Formatters.Binary;

public class TorvotoTranslate : Singleton<TorvotoTranslate> {
   /// <summary>
   /// These are the active main-text and dialog tables. Both stay unset until SetLanguage runs, so
   /// gMain and gDialog need Init to have finished first.
   /// </summary>
   InterfaceTranslate textIN;
   InterfaceTranslate dialogIN;

   GameObject textMainRu;
   GameObject textMainEn;
   GameObject textMainBra;
   GameObject textMainGer;
   GameObject textMainCh;
   GameObject textDialogRu;
   GameObject textDialogEn;
   GameObject textDialogBra;
   GameObject textDialogGer;
   GameObject textDialogCh;

   /// <summary>
   /// Both fonts are loaded from Resources in Init.
   /// </summary>
   internal TMP_FontAsset chinaFont;
   internal TMP_FontAsset mainFont;

   public void Init() {
      SetUse(this);
      this.gameObject.name = "[TRANSLATE]";

      // Each table lives on its own child of this object and is found later through
      // GetComponent<InterfaceTranslate>.
      textMainEn = new GameObject();
      textMainEn.AddComponent<TextMainEn>();
      textMainEn.name = "[TEXT MAIN EN]";
      textMainEn.transform.SetParent(this.gameObject.transform, false);

      textMainRu = new GameObject();
      textMainRu.AddComponent<TextMainRus>();
      textMainRu.name = "[TEXT MAIN RU]";
      textMainRu.transform.SetParent(this.gameObject.transform, false);

      textMainBra = new GameObject();
      textMainBra.AddComponent<TextMainBra>();
      textMainBra.name = "[TEXT MAIN BRA]";
      textMainBra.transform.SetParent(this.gameObject.transform, false);

      textMainGer = new GameObject();
      textMainGer.AddComponent<TextMainGer>();
      textMainGer.name = "[TEXT MAIN GER]";
      textMainGer.transform.SetParent(this.gameObject.transform, false);

      textMainCh = new GameObject();
      textMainCh.AddComponent<TextMainCh>();
      textMainCh.name = "[TEXT MAIN CH]";
      textMainCh.transform.SetParent(this.gameObject.transform, false);

      textDialogEn = new GameObject();
      textDialogEn.AddComponent<TextDialogEn>();
      textDialogEn.name = "[TEXT DIALOG EN]";
      textDialogEn.transform.SetParent(this.gameObject.transform, false);

      textDialogRu = new GameObject();
      textDialogRu.AddComponent<TextDialogRu>();
      textDialogRu.name = "[TEXT DIALOG RU]";
      textDialogRu.transform.SetParent(this.gameObject.transform, false);

      textDialogBra = new GameObject("[TEXT DIALOG BRA]");
      textDialogBra.AddComponent<TextDialogBra>();
      textDialogBra.transform.SetParent(this.gameObject.transform, false);

      textDialogGer = new GameObject("[TEXT DIALOG GER]");
      textDialogGer.AddComponent<TextDialogGer>();
      textDialogGer.transform.SetParent(this.gameObject.transform, false);

      textDialogCh = new GameObject("[TEXT DIALOG CH]");
      textDialogCh.AddComponent<TextDialogCh>();
      textDialogCh.transform.SetParent(this.gameObject.transform, false);

      mainFont = Resources.Load("Materials/Fonts/MainFont") as TMP_FontAsset;
      chinaFont = Resources.Load("Materials/Fonts/ChinaMainFont") as TMP_FontAsset;

      // This call comes last so that all ten children exist when SetLanguage fetches components
      // from them.
      LoadLanguage();
   }

   public void LoadLanguage() {
      // The saved number maps to a code: 1 is En, 2 is Ru, 3 is Bra, 4 is Ger and 5 is Ch, while
      // any other value falls back to En.
      if (Saves.use.save("languageGame") == 1) {
         Main.typeLanguage = "En";
      } else if (Saves.use.save("languageGame") == 2) {
         Main.typeLanguage = "Ru";
      } else if (Saves.use.save("languageGame") == 3) {
         Main.typeLanguage = "Bra";
      } else if (Saves.use.save("languageGame") == 4) {
         Main.typeLanguage = "Ger";
      } else if (Saves.use.save("languageGame") == 5) {
         Main.typeLanguage = "Ch";
      } else {
         Main.typeLanguage = "En";
      }
      SetLanguage();
   }

   private void SetLanguage() {
      // isChina is cleared first so that switching from Ch to another language resets it, and only
      // the Ch case sets it back.
      Main.isChina = false;
      switch (Main.typeLanguage) {
         case "En":
            textIN = textMainEn.GetComponent<InterfaceTranslate>();
            dialogIN = textDialogEn.GetComponent<InterfaceTranslate>();
            break;
         case "Ru":
            textIN = textMainRu.GetComponent<InterfaceTranslate>();
            dialogIN = textDialogRu.GetComponent<InterfaceTranslate>();
            break;
         case "Bra":
            textIN = textMainBra.GetComponent<InterfaceTranslate>();
            dialogIN = textDialogBra.GetComponent<InterfaceTranslate>();
            break;
         case "Ger":
            textIN = textMainGer.GetComponent<InterfaceTranslate>();
            dialogIN = textDialogGer.GetComponent<InterfaceTranslate>();
            break;
         case "Ch":
            textIN = textMainCh.GetComponent<InterfaceTranslate>();
            dialogIN = textDialogCh.GetComponent<InterfaceTranslate>();
            Main.isChina = true;
            break;
      }
   }

   /// <summary>
   /// GetText fills the table's return value for the id, and GetReturnString is read right after
   /// it, so the two calls must stay in this order.
   /// </summary>
   public string gMain(int id) {
      textIN.GetText(id);
      return textIN.GetReturnString;
   }

   /// <summary>
   /// This follows the same call-then-read pattern as gMain, but against the dialog table.
   /// </summary>
   public string gDialog(int id) {
      dialogIN.GetText(id);
      return dialogIN.GetReturnString;
   }

}
