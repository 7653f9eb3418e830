/*
 * Forwards mouse events on this collider to an InterfaceObj: a left press calls ClickAction, a
 * right press while hovering calls ShowInfo, and the cursor shows enterName while over the object
 * and classic after leaving.
 */
using UnityEngine;

public class MouseConnect : MonoBehaviour
{
    public InterfaceObj face;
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

        cursorObj.SetMyCursor(enterName);
    }
    void OnMouseExit()
    {
        cursorObj.SetMyCursor("classic");
    }

    /// <summary>
    /// Hover cursor name; "use" unless changed through SetEnterName.
    /// </summary>
    private string enterName = "use";
    public string SetEnterName
    {
        set
        {
            enterName = value;
        }
    }

}
