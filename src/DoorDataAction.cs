/*
 * Locks the child Door at start and gives it its crack amount, scaled by SetCrackValues, and its
 * key id.
 */
using UnityEngine;
using UnityEngine.AI;

public class DoorDataAction : MonoBehaviour
{
    public float crack;
    public int needKey;

    void Start()
    {
        Door scr = transform.Find("Door").gameObject.GetComponent<Door>();
        scr.SetCrackValues(crack);
        scr.needKey = needKey;
        scr.locked = true;
    }
}
