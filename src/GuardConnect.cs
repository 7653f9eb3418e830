/*
 * Mouse handling for a guard: right-clicking calls guard.LineMode(true), hovering shows the enemy
 * cursor only while the guard's skin mesh is active, and leaving restores the classic cursor.
 */
using UnityEngine;

public class GuardConnect : MonoBehaviour
{
    [HideInInspector]
    public Guard guard;
    private MyCursor cursorObj;

    void Start()
    {
        cursorObj = Main.gameplay.GetComponent<MyCursor>();
    }
    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(1)) { guard.LineMode(true); }

        if (guard.skinMesh.activeSelf)
        {
            cursorObj.SetMyCursor("enemy");
        }
    }
    void OnMouseExit()
    {
        cursorObj.SetMyCursor("classic");
    }
}
