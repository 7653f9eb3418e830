/*
 * Locks the child Window at start, giving it its crack amount through SetCrackValues and its key
 * id.
 */
using UnityEngine;
using UnityEngine.AI;

public class WindowAction : MonoBehaviour
{
    public float crack;
    public int needKey;

    void Start()
    {
        WindowDoor window = transform.Find("Window").gameObject.GetComponent<WindowDoor>();
        window.SetCrackValues(crack);
        window.needKey = needKey;
        window.locked = true;
    }
}
