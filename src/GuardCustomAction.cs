/*
 * Caches checkObj's WaterPub component at Start into checkObjS. customObj is only held, not read
 * here.
 */
using UnityEngine;

public class GuardCustomAction : MonoBehaviour
{
    public GameObject checkObj;
    public GameObject customObj;
    [HideInInspector]
    public WaterPub checkObjS;

    private void Start()
    {
        checkObjS = checkObj.GetComponent<WaterPub>();
    }
}
