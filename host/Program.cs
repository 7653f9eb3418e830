// The start: plays Unity's part for the game. It creates what the first scene holds (an object with
// Preloader), runs frames at a fixed step until the game asks for the next scene, then quits as a
// player closing the window would, so the save is written.
using System;
using UnityEngine;

GameObject boot = new GameObject("Preloader");
boot.AddComponent<Preloader>();

const float step = 1f / 60f;
for (int frame = 0; frame < 600 && Loop.ScenesRequested.Count == 0; frame++) {
   Loop.Frame(step);
}
Loop.Frame(step);

foreach (string scene in Loop.ScenesRequested) Console.WriteLine("Scene requested: " + scene);
Application.Quit();
Console.WriteLine("Saved to " + SaveSystem.GetPath());
return Loop.ScenesRequested.Count > 0 && Loop.Exceptions.Count == 0 ? 0 : 1;
