/*
 * A camera eye marker whose info view also shows the camera's zone. Init must run first to link
 * the mouse, the CameraSecure on the given object and an outline. ShowInfo shows the info and the
 * zone, and after 0.2 s registers CloseCameraZoneF, which hides both on the next key press or left
 * click.
 */
using UnityEngine;

public class CameraBox : MonoBehaviour, InterfaceObj
{
    protected Gameplay gameplay;
    protected InterfaceObj face;
    private CameraSecure camS;
    [HideInInspector]
    public int type = 1;
    public void Init(GameObject n)
    {
        face = gameObject.GetComponent<InterfaceObj>();
        gameplay = Main.gameplay;

        gameObject.GetComponent<MouseConnect>().face = face;

        camS = n.GetComponent<CameraSecure>();

        gameObject.AddComponent<OutlineObj>();
    }
    public void ClickAction()
    {

    }
    public void ShowInfo()
    {
        // Removing first keeps repeated ShowInfo calls from leaving the closer registered twice.
        Singleton<ManagerFunctions>.use.removeFunction(CloseCameraZoneF);

        // The delay keeps the press that opened the view from also being read as the press that
        // closes it.
        Invoke("CloseCameraZone", 0.2f);

        gameplay.ShowInfo2("cameraEye", type);

        camS.ToShow();
    }
    public void CloseCameraZoneF()
    {
        if (Input.anyKeyDown || Input.GetMouseButtonDown(0)) { camS.ToHide(); gameplay.infoS.ToHide(); Singleton<ManagerFunctions>.use.removeFunction(CloseCameraZoneF); }
    }
    private void CloseCameraZone() { Singleton<ManagerFunctions>.use.addFunction(CloseCameraZoneF); }
    public void DoAction()
    {

    }
}
