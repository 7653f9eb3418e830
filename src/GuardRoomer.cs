/*
 * Switches the Guard on this object to roomer mode at start.
 */
using UnityEngine;
using UnityEngine.AI;

public class GuardRoomer : MonoBehaviour
{
    private void Start()
    {
        gameObject.GetComponent<Guard>().SetToRoomer();
    }
}
