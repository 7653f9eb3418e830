/*
 * Runs the game's per-frame logic. Scripts hand it parameterless methods instead of using their
 * own Update: addFunction and removeFunction keep the main list, which runs only while isPause is
 * false, and addIndieFunction and removeIndieFunction keep a second list that runs every frame, so
 * the hotkeys that end a pause live there. A method is listed at most once, so adding it again
 * does nothing and one remove takes it out. Lists are compared by delegate equality (same target
 * and method), so a fresh delegate built from the same method removes the listed one. Each frame
 * works on a copy of the list, so methods may add or remove methods while it runs; a method
 * removed during the frame is skipped for the rest of it, one added starts on the next frame, and
 * a method whose target object has been destroyed is dropped. Init must run once, from
 * InitiatorGame, before use is read.
 */
using System.Collections.Generic;
using UnityEngine;

public class ManagerFunctions : Singleton<ManagerFunctions> {
   public delegate void myMethod();

   /// <summary>
   /// Stops the main list while true. Gameplay.SetPause sets it, and Menu and World clear it on
   /// start.
   /// </summary>
   public bool isPause;

   List<myMethod> mainFunctions = new List<myMethod>();
   List<myMethod> indieFunctions = new List<myMethod>();
   /// <summary>
   /// The copy that one list is run from, reused every frame.
   /// </summary>
   List<myMethod> running = new List<myMethod>();

   public void Init() {
      SetUse(this);
      this.gameObject.name = "[MANAGER FUNCTIONS]";
      isPause = false;
   }

   public void addFunction(myMethod n) {
      AddTo(mainFunctions, n);
   }

   public void removeFunction(myMethod n) {
      mainFunctions.Remove(n);
   }

   public void addIndieFunction(myMethod n) {
      AddTo(indieFunctions, n);
   }

   public void removeIndieFunction(myMethod n) {
      indieFunctions.Remove(n);
   }

   /// <summary>
   /// Empties the main list and keeps the indie list.
   /// </summary>
   public void ClearMain() {
      mainFunctions.Clear();
   }

   public void ClearAll() {
      mainFunctions.Clear();
      indieFunctions.Clear();
   }

   void AddTo(List<myMethod> list, myMethod n) {
      if (n == null || list.Contains(n)) {
         return;
      }
      list.Add(n);
   }

   void Update() {
      if (!isPause) {
         RunList(mainFunctions);
      }
      RunList(indieFunctions);
   }

   void RunList(List<myMethod> list) {
      running.Clear();
      running.AddRange(list);
      for (int i = 0; i < running.Count; i++) {
         myMethod f = running[i];
         // Skips a method that an earlier one removed this frame.
         if (!list.Contains(f)) {
            continue;
         }
         // A destroyed component or object compares equal to null, so its method is dropped
         // instead of being called.
         Object owner = f.Target as Object;
         if (!ReferenceEquals(owner, null) && owner == null) {
            list.Remove(f);
            continue;
         }
         f();
      }
      running.Clear();
   }
}
