/*
 * Locks the SafeObj on this object at start and gives it its crack amount and key id.
 */
using UnityEngine;
using UnityEngine.AI;

public class SafeAction : MonoBehaviour
{
    public float crack;
    public int needKey;

    void Start()
    {
        SafeObj safe = gameObject.GetComponent<SafeObj>();
        safe.SetCrackValues(crack);
        safe.needKey = needKey;
        safe.locked = true;
    }
}
