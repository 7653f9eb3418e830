/*
 * Caches the door's Door component into doorS at Start.
 */
using UnityEngine;

public class GuardDoorCheck : MonoBehaviour
{
    public GameObject door;
    [HideInInspector]
    public Door doorS;

    private void Start()
    {
        doorS = door.GetComponent<Door>();
    }
}
