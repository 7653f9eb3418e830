/*
 * When an object named "Hero" enters the trigger, sets aggressiveMode on the Guard of every listed
 * guard.
 */
using UnityEngine;

public class ZoneAlarm : MonoBehaviour
{
    public GameObject[] guards;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Hero")
        {
            foreach (GameObject targetNPC in guards)
            {
                targetNPC.GetComponent<Guard>().aggressiveMode = true;
            }
        }
    }
}
