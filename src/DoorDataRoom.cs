/*
 * Gives the child Door the NavRoom on surfaceObj to update when it opens or closes.
 */
using UnityEngine;

public class DoorDataRoom : MonoBehaviour
{
    public GameObject surfaceObj;

    void Start()
    {
        transform.Find("Door").gameObject.GetComponent<Door>().surface = surfaceObj.GetComponent<NavRoom>();
    }
}
