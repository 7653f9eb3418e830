/*
 * Uses the same bake scheme as NavRoom for one "[OBJ]" group, set up in Start with no spawn guard.
 * The group is active only while BuildNavMesh bakes, and NewNavMesh/ToHide move objects into or
 * out of it before the next bake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;
using UnityEngine.Rendering;
using TMPro;
using UnityEngine.Rendering.PostProcessing;

public class NavWorld : MonoBehaviour
{
    private GameObject skin;
    private GameObject skinHide;
    private GameObject surfaceMeshes;
    private NavMeshSurface surface;
    private void Start()
    {
        skin = this.gameObject;
        surface = skin.GetComponent<NavMeshSurface>();
        surfaceMeshes = skin.transform.Find("[OBJ]").gameObject;
        surfaceMeshes.SetActive(false);
        // The hide holder is given no parent, so it is created at the scene root.
        skinHide = new GameObject();
        skinHide.name = "[HIDE MESHES]";
        BuildNavMesh();
    }
    public void NewNavMesh(GameObject n)
    {
        n.SetActive(true);
        n.transform.SetParent(surfaceMeshes.transform);
    }
    public void ToHide(GameObject n)
    {
        n.SetActive(false);
        n.transform.SetParent(skinHide.transform);
    }
    public void BuildNavMesh()
    {
        surfaceMeshes.SetActive(true);
        surface.BuildNavMesh();
        surfaceMeshes.SetActive(false);
    }
}
