/*
 * CheckPaper refreshes the toilet paper and adds a phone NPC through the CityMain on the same
 * object. It then activates only the home and nav variant at the saved currentRepair index, and
 * finally respawns and rebuilds the nav surface.
 */
using UnityEngine;

public class House : MonoBehaviour
{
    public GameObject roof;
    public GameObject door;
    public GameObject[] homes;
    public GameObject[] homesNav;
    public NavRoom surface;
    public ToiletPaper toiletPaper;

    public void CheckPaper()
    {
        toiletPaper.CheckPaper();
        GetComponent<CityMain>().SetPeoples();
        foreach(GameObject g in homes)
        {
            g.SetActive(false);
        }
        foreach(GameObject g in homesNav)
        {
            g.SetActive(false);
        }
        // currentRepair must be a valid index into both homes and homesNav.
        homes[Singleton<Saves>.use.save("currentRepair")].SetActive(true);
        homesNav[Singleton<Saves>.use.save("currentRepair")].SetActive(true);
        
        surface.Spawn();
        surface.BuildNavMesh();
    }
}
