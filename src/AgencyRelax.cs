/*
 * Opens the relax office. It spawns the RelaxUI prefab under the gameplay canvas, refreshes fonts
 * and fades in office2Music.
 */
using UnityEngine;

public class AgencyRelax : MonoBehaviour, InterfaceOffice
{
    public void ToActive()
    {
        Instantiate(Resources.Load("Prefabs/UI/Office/RelaxUI"), Main.gameplay.canvasUI.transform);
        Main.gameplay.GetComponent<ChangeFont>().Init();
        Singleton<Music>.use.MusicStart("office2Music");
        Singleton<Music>.use.SetFadeUp();
    }
}
