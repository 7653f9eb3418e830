/*
 * Hands zoneObj to the Distract on this object at start.
 */
using UnityEngine;
using UnityEngine.AI;

public class DistractZoneAlarm : MonoBehaviour
{
    public GameObject zoneObj;
    private void Start()
    {
        gameObject.GetComponent<Distract>().SetZone(zoneObj);
    }
}
