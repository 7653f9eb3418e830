/*
 * Bakes a room's NavMeshSurface from two child groups, "[FLOOR]" and "[STOP]", which are inactive
 * except during the bake. Spawn sets every field the other methods use, so it must run first.
 * NewNavMesh and ToHide only move objects between groups, so BuildNavMesh has to be called again
 * for their effect to reach the nav mesh.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.Rendering;
using TMPro;
using UnityEngine.Rendering.PostProcessing;

public class NavRoom : MonoBehaviour
{
    private GameObject skin;
    private GameObject skinHide;
    private GameObject surfaceMeshesF;
    private GameObject surfaceMeshesS;
    private NavMeshSurface surface;
    private bool isSpawn;
    private void Start()
    {
        Spawn();
    }
    public void Spawn()
    {
        // isSpawn turns repeat calls into no-ops, so Start and World.SpawnRooms can both call
        // Spawn without the room being set up or baked twice.
        if (isSpawn == false)
        {
            skin = this.gameObject;
            surface = skin.GetComponent<NavMeshSurface>();
            surfaceMeshesF = skin.transform.Find("[FLOOR]").gameObject;
            surfaceMeshesS = skin.transform.Find("[STOP]").gameObject;
            surfaceMeshesF.SetActive(false);
            surfaceMeshesS.SetActive(false);
            skinHide = new GameObject();
            skinHide.name = "[HIDE MESHES]";
            skinHide.transform.SetParent(skin.transform);
            BuildNavMesh();
            isSpawn = true;
        }
    }
    public void NewNavMesh(GameObject n)
    {
        n.SetActive(true);
        n.transform.SetParent(surfaceMeshesF.transform);
    }
    public void ToHide(GameObject n)
    {
        n.SetActive(false);
        n.transform.SetParent(skinHide.transform);
    }
    public void BuildNavMesh()
    {
        // The groups are switched on only around the bake because NavMeshSurface gathers its
        // sources from active objects; afterwards they are switched off again.
        surfaceMeshesF.SetActive(true);
        surfaceMeshesS.SetActive(true);
        surface.BuildNavMesh();
        surfaceMeshesF.SetActive(false);
        surfaceMeshesS.SetActive(false);
    }
}
