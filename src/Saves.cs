/*
 * Keeps the player's progress and settings as named ints, floats and strings, with a key list
 * beside each dictionary that records which names belong in the save file. InitSave fills the
 * fixed suffix array and registers every default through SetNewGame and SaveSettings. It then
 * overlays values from the file, or writes the defaults out when no file exists yet. SaveSystem
 * writes a SaveBase snapshot to one file and reads it back through a binder that admits only
 * listed types, and OnApplicationQuit triggers the save.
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
using System;
using System.IO;
using System.Security.Cryptography;
using DG.Tweening;
using DG.Tweening.CustomPlugins;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core;
using DG.Tweening.Plugins.Options;
using DG.Tweening.Core.Enums;
using DG.Tweening.Plugins;
using Facepunch.Steamworks;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// A serializable snapshot that copies only the keys in Saves' key lists, so a value set with keep
/// under a name never registered through AddDataInt stays in memory but is not written.
/// </summary>
[System.Serializable]
public class SaveBase {
    public Dictionary<string, int> intData = new Dictionary<string, int>();
    public Dictionary<string, float> floatData = new Dictionary<string, float>();
    public Dictionary<string, string> stringData = new Dictionary<string, string>();

    public SaveBase(Saves saves) {
        foreach (string itemKey in saves.intKeys) {
            intData[itemKey] = saves.intData[itemKey];
        }
        foreach (string itemKey in saves.floatKeys) {
            floatData[itemKey] = saves.floatData[itemKey];
        }
        foreach (string itemKey in saves.stringKeys) {
            stringData[itemKey] = saves.stringData[itemKey];
        }
    }
}

public static class SaveSystem {

    /// <summary>
    /// Limits loading to SaveBase, its three dictionary types, their key-value pairs and pair
    /// arrays, the primitive types, and the default string comparer that the dictionaries store
    /// with their entries. Any other type name, or one that does not resolve, throws
    /// SerializationException and stops the load.
    /// </summary>
    private sealed class SaveBinder : SerializationBinder {
        private static readonly HashSet<Type> allowed = new HashSet<Type> {
            typeof(SaveBase),
            typeof(string), typeof(int), typeof(float),
            typeof(Dictionary<string, int>), typeof(Dictionary<string, float>), typeof(Dictionary<string, string>),
            typeof(KeyValuePair<string, int>), typeof(KeyValuePair<string, float>), typeof(KeyValuePair<string, string>),
            typeof(KeyValuePair<string, int>[]), typeof(KeyValuePair<string, float>[]), typeof(KeyValuePair<string, string>[]),
            typeof(EqualityComparer<string>).Assembly.GetType("System.Collections.Generic.GenericEqualityComparer`1").MakeGenericType(typeof(string))
        };

        public override Type BindToType(string assemblyName, string typeName) {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !allowed.Contains(type)) {
                throw new SerializationException("Unexpected type in save data: " + typeName);
            }
            return type;
        }
    }

    public static string GetPath() {
        // Uses a fixed file name under Unity's per-user data folder.
        return Application.persistentDataPath + "/playerData.deq";
    }

    public static void SaveData(Saves saves) {
        BinaryFormatter formatter = new BinaryFormatter();

        // FileMode.Create overwrites any existing file, so each save replaces the whole previous
        // one.
        FileStream stream = new FileStream(GetPath(), FileMode.Create);

        SaveBase data = new SaveBase(saves);

        formatter.Serialize(stream, data);
        stream.Close();
    }

    public static SaveBase LoadData() {
        string path = GetPath();

        if (File.Exists(path)) {
            BinaryFormatter formatter = new BinaryFormatter();
            // The binder is applied only when loading.
            formatter.Binder = new SaveBinder();
            using FileStream stream = new FileStream(path, FileMode.Open);

            SaveBase data = formatter.Deserialize(stream) as SaveBase;
            stream.Close();

            return data;
        } else {
            Debug.Log("NOT EXIST");
            // A missing file gives null here, which is why Saves.LoadData checks for the file
            // before calling this.
            return null;
        }
    }
}

public class Saves : Singleton<Saves> {
   public Dictionary<string, int> intData = new Dictionary<string, int>();
   public Dictionary<string, float> floatData = new Dictionary<string, float>();
   public Dictionary<string, string> stringData = new Dictionary<string, string>();
   public List<string> intKeys = new List<string>();
   public List<string> floatKeys = new List<string>();
   public List<string> stringKeys = new List<string>();
   /// <summary>
   /// A loop counter reused by several methods.
   /// </summary>
   int i;

   /// <summary>
   /// The thing ids of the fifteen toilet-paper items; each also names a save key, for example 27
   /// gives "toiletPaper27".
   /// </summary>
   public int[] paper;

   public void InitSave() {
      SetUse(this);
      this.gameObject.name = "[SAVES]";
      // The array is filled before SetMain because SetNewGame builds keys from it.
      paper = new int[15];
      paper[0] = 27;
      paper[1] = 63;
      paper[2] = 31;
      paper[3] = 55;
      paper[4] = 86;
      paper[5] = 74;
      paper[6] = 33;
      paper[7] = 36;
      paper[8] = 37;
      paper[9] = 41;
      paper[10] = 88;
      paper[11] = 17;
      paper[12] = 18;
      paper[13] = 19;
      paper[14] = 21;
      SetMain();
   }

   void SetMain() {

      // Defaults are registered first so that LoadData has keys to overlay.
      SetNewGame();
      SaveSettings();
      LoadData();
   }

   /// <summary>
   /// Later writes win here: slotMission1 to 13 are set to 1, then 0, then 1 to 10 go back to 1, so
   /// missions 11 to 13 end at 0. homeless ends at 0 and pawnshop at 7. Only keep is used, so a key
   /// must already exist from SetNewGame to be saved.
   /// </summary>
   private void SetTestData() {

      keep("overallmoney", 2500000);

      keep("device1", 2);
      keep("device2", 2);
      keep("device3", 2);

      i = 1;
      while (i <= 13) {
         keep("slotMission" + i, 1);
         i++;
      }
      keep("tutorial1", 1);
      keep("tutorial2", 1);
      keep("movieEnd", 1);

      keep("homeless", 1);

      i = 1;
      while (i <= 13) {
         keep("slotMission" + i, 0);
         i++;
      }
      i = 1;
      while (i <= 10) {
         keep("slotMission" + i, 1);
         i++;
      }
      keep("pawnshopNext", 1);
      keep("pawnshop", 7);
      keep("homeless", 0);

   }

   /// <summary>
   /// Resets progress while keeping sound, resolution and language: those six values are read
   /// before clearing and written back after the defaults are rebuilt.
   /// </summary>
   public void ClearData() {
      var valMusic = saveF("volumeMusic");
      var valSFX = saveF("volumeSFX");

      var valFirstSaveRes = save("settings_firstSaveRes");
      var valCurrentRes = save("settings_currentRes");
      var valIsFull = save("settings_isFull");

      var valLanguage = save("languageGame");

      intData.Clear();
      floatData.Clear();
      stringData.Clear();

      // The lists and dictionaries must be empty before SetNewGame runs, because the AddData
      // methods use Dictionary.Add, which throws on a key that already exists.
      intKeys.Clear();
      floatKeys.Clear();
      stringKeys.Clear();

      SetNewGame();
      SaveSettings();

      keepF("volumeMusic", valMusic);
      keepF("volumeSFX", valSFX);
      keep("settings_firstSaveRes", valFirstSaveRes);
      keep("settings_currentRes", valCurrentRes);
      keep("settings_isFull", valIsFull);

      keep("languageGame", valLanguage);
   }

   /// <summary>
   /// Registers every progress key with its starting value. A keep right after a loop overrides one
   /// entry, so mission slot 1 and car 1 start at 1 while the rest start at 0.
   /// </summary>
   private void SetNewGame() {

      AddDataInt("device1", 0);
      AddDataInt("device2", 0);
      AddDataInt("device3", 0);

      i = 1;
      // Creates six counters per mission, for missions 1 through 13.
      while (i <= 13) {
         AddDataInt("slotMission" + i, 0);
         AddDataInt("goldMission" + i, 0);
         AddDataInt("missionThingCrime50" + i, 0);
         AddDataInt("missionThingCrime100" + i, 0);
         AddDataInt("missionMoneyCrime50" + i, 0);
         AddDataInt("missionMoneyCrime100" + i, 0);
         i++;
      }
      keep("slotMission1", 1);

      i = 1;
      while (i <= 13) {
         AddDataInt("money" + i, 0);
         AddDataInt("things" + i, 0);

         i++;
      }
      AddDataInt("overallmoney", 0);
      AddDataInt("overallmoneySum", 0);

      AddDataInt("thingjust_meat", 0);
      AddDataInt("thingjust_pizza", 0);
      AddDataInt("thingjust_popcorn", 0);
      AddDataInt("pizzaDialog", 1);

      AddDataInt("homething6", 0);
      AddDataInt("homething8", 0);
      AddDataInt("homething10", 0);
      AddDataInt("homething13", 0);
      AddDataInt("homething17", 0);
      AddDataInt("homething18", 0);
      AddDataInt("homething19", 0);
      AddDataInt("homething21", 0);
      AddDataInt("homething22", 0);
      AddDataInt("homething23", 0);

      AddDataInt("currentCar", 1);
      i = 1;
      while (i <= 7) {
         AddDataInt("car" + i, 0);
         i++;
      }
      keep("car1", 1);

      AddDataInt("currentRepair", 0);

      i = 1;
      while (i <= 4) {
         AddDataInt("repair" + i, 0);
         i++;
      }
      i = 1;
      while (i <= 4) {
         AddDataInt("relax" + i, 0);
         i++;
      }

      AddDataInt("onRelax", 0);
      AddDataInt("onFinalGo", 0);


      // Registers one key per array entry, 15 in all.
      foreach (int item in paper) {
         AddDataInt("toiletPaper" + item, 0);
      }

      AddDataInt("pawnshop", 1);
      AddDataInt("pawnshopNext", 1);

      AddDataInt("stolenbike", 0);
      AddDataInt("homeless", 0);
      AddDataInt("stripGirl", 0);
      AddDataInt("hotelCamera", 0);
      AddDataInt("policeCatch", 0);
      AddDataInt("crime", 0);
      AddDataInt("tutorial1", 0);
      AddDataInt("tutorial2", 0);
      AddDataInt("tutorial3", 0);
      AddDataInt("movieEnd", 0);

      // Each of the three hero stats starts with exp 0, exp2 10, level 1 and param 1.
      AddDataFloat("heroState1exp", 0f);
      AddDataFloat("heroState1exp2", 10f);
      AddDataFloat("heroState2exp", 0f);
      AddDataFloat("heroState2exp2", 10f);
      AddDataFloat("heroState3exp", 0f);
      AddDataFloat("heroState3exp2", 10f);

      AddDataInt("heroState1level", 1);
      AddDataInt("heroState2level", 1);
      AddDataInt("heroState3level", 1);


      AddDataFloat("heroStateParam1", 1f);
      AddDataFloat("heroStateParam2", 1f);
      AddDataFloat("heroStateParam3", 1f);
   }

   private void SaveSettings() {
      //settings
      AddDataFloat("volumeMusic", 1f);
      AddDataFloat("volumeSFX", 1f);

      AddDataInt("settings_firstSaveRes", 1);
      AddDataInt("settings_currentRes", 0);
      AddDataInt("settings_isFull", 1);


      // languageGame 1 selects En in TorvotoTranslate.
      AddDataInt("languageGame", 1);
   }

   /// <summary>
   /// Each name may be registered only once per reset, because Dictionary.Add throws on a repeat.
   /// </summary>
   private void AddDataInt(string n, int n2) {
      intKeys.Add(n);
      intData.Add(n, n2);
   }

   private void AddDataFloat(string n, float n2) {
      floatKeys.Add(n);
      floatData.Add(n, n2);
   }
   private void AddDataString(string n, string n2) {
      stringKeys.Add(n);
      stringData.Add(n, n2);
   }

   public void SaveData() {
      SaveSystem.SaveData(this);
   }

   /// <summary>
   /// Copies from the file only keys that are both registered and present there. A file without
   /// "tutorial3" leaves its default 0, and file entries with no registered key are ignored.
   /// </summary>
   private void LoadData() {
      if (File.Exists(SaveSystem.GetPath())) {

         SaveBase data = SaveSystem.LoadData();

         for (i = 0; i < intKeys.Count; i++) {
            string key = intKeys[i];
            if (data.intData.ContainsKey(key)) {
               intData[key] = data.intData[key];
            }
         }

         for (i = 0; i < floatKeys.Count; i++) {
            string key = floatKeys[i];
            if (data.floatData.ContainsKey(key)) {
               floatData[key] = data.floatData[key];
            }
         }

         for (i = 0; i < stringKeys.Count; i++) {
            string key = stringKeys[i];
            if (data.stringData.ContainsKey(key)) {
               stringData[key] = data.stringData[key];
            }
         }
      } else {
         print("LOCAL NOT FOUND");
         // No file exists yet, so the defaults just built are written out.
         SaveData();
      }
   }

   void OnApplicationQuit() {
      SaveData();
   }

   /// <summary>
   /// These readers use the dictionary indexer, which throws KeyNotFoundException for a name never
   /// stored.
   /// </summary>
   public int save(string n) {
      return intData[n];
   }
   public string saveS(string n) {
      return stringData[n];
   }
   public float saveF(string n) {
      return floatData[n];
   }

   /// <summary>
   /// These writers add an unknown name to the dictionary but not to the key list, so such a value
   /// is not saved.
   /// </summary>
   public void keep(string n, int d) {
      intData[n] = d;
   }

   public void keepS(string n, string d) {
      stringData[n] = d;
   }
   public void keepF(string n, float d) {
      floatData[n] = d;
   }



}
