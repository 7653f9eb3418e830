/*
 * Runs the car showroom office. The cars object is hidden in Start and stays hidden until
 * ToActive, which spawns AutoUI, shows the cars, refreshes fonts and fades in officeMusic.
 */
using UnityEngine;

public class AutoDealer : MonoBehaviour, InterfaceOffice
{
    public GameObject cars;
    private GameObject autoUI;
    private void Start()
    {
        cars.SetActive(false);
    }
    public void ToActive()
    {
        autoUI = Instantiate(Resources.Load("Prefabs/UI/Office/AutoUI"), Main.gameplay.canvasUI.transform) as GameObject;
        cars.SetActive(true);
        Main.gameplay.GetComponent<ChangeFont>().Init();
        Singleton<Music>.use.MusicStart("officeMusic");
        Singleton<Music>.use.SetFadeUp();
    }
}
