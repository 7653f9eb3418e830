/*
 * Caches thingObj's Thing component into thingS at Start.
 */
using UnityEngine;

public class GuardThingCheck : MonoBehaviour
{
    public GameObject thingObj;
    [HideInInspector]
    public Thing thingS;

    private void Start()
    {
        thingS = thingObj.GetComponent<Thing>();
    }
}
