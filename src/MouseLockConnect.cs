/*
 * Mouse handling for lockable objects such as doors: clicks and right-click info go to the
 * InterfaceObj, and the hover cursor reflects the InterfaceCrack state.
 */
using UnityEngine;

public class MouseLockConnect : MonoBehaviour
{
    public InterfaceObj face;
    public InterfaceCrack faceCrack;
    private MyCursor cursorObj;

    void Start()
    {
        cursorObj = Main.gameplay.GetComponent<MyCursor>();
    }
    void OnMouseDown()
    {
        face.ClickAction();
    }
    void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(1)) { face.ShowInfo(); cursorObj.SetMyCursor("classic"); }

        // Priority: a required key shows the key cursor, otherwise a lock shows the lock cursor,
        // otherwise the open cursor.
        if (faceCrack.specialKeyID > 0)
        {
            cursorObj.SetMyCursor("key");
            return;
        }

        if (faceCrack.isLocked)
        {
            cursorObj.SetMyCursor("lock");
            return;
        }

        cursorObj.SetMyCursor("open");

    }
    void OnMouseExit()
    {
        cursorObj.SetMyCursor("classic");
    }
}
