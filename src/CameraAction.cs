/*
 * Configures the CameraButton on this object at start: crack amount from crack, no key required,
 * and locked.
 */
using UnityEngine;
using UnityEngine.AI;

public class CameraAction : MonoBehaviour
{
    public float crack;

    void Start()
    {
        CameraButton btn = gameObject.GetComponent<CameraButton>();
        btn.SetCrackValues(crack);
        btn.needKey = 0;
        btn.locked = true;
    }
}
