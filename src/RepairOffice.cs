/*
 * Opening the repair office spawns the repairUI prefab under the gameplay canvas, reinitializes
 * fonts through ChangeFont, and fades in the office music.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RepairOffice : MonoBehaviour, InterfaceOffice{


    public void ToActive(){

        Instantiate(Resources.Load("Prefabs/UI/Office/repairUI"), Main.gameplay.canvasUI.transform);

        Main.gameplay.GetComponent<ChangeFont>().Init();

        Singleton<Music>.use.MusicStart("office2Music");
        Singleton<Music>.use.SetFadeUp();
    }

}
