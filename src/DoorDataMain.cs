/*
 * Marks the child Door as a main door and gives it the roof to toggle and its navigation surface.
 */
using UnityEngine;

public class DoorDataMain : MonoBehaviour
{
    public GameObject roof;
    public GameObject surfaceObj;

    void Start()
    {
        Door d = transform.Find("Door").gameObject.GetComponent<Door>();
        d.roof = roof;
        d.isMain = true;
        d.surface = surfaceObj.GetComponent<NavRoom>();
    }
}
