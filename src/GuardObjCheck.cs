/*
 * Caches checkObj's InterfaceCheckObj component into checkObjS at Start.
 */
using UnityEngine;

public class GuardObjCheck : MonoBehaviour
{
    public GameObject checkObj;
    [HideInInspector]
    public InterfaceCheckObj checkObjS;

    private void Start()
    {
        checkObjS = checkObj.GetComponent<InterfaceCheckObj>();
    }
}
