/*
 * Caches safeObj's SafeObj component into safeS at Start.
 */
using UnityEngine;

public class GuardSafeCheck : MonoBehaviour
{
    public GameObject safeObj;
    [HideInInspector]
    public SafeObj safeS;

    private void Start()
    {
        safeS = safeObj.GetComponent<SafeObj>();
    }
}
