/*
 * Sets up the SecureAlarm on the child "Alarm" at start: crack amount, camera position from
 * usePos, camera target from DirectPos, and the signal object.
 */
using UnityEngine;
using UnityEngine.AI;

public class AlarmConnect : MonoBehaviour
{
    public GameObject signalObj;
    /// <summary>
    /// Passed to SetCrackValues; 50 by default.
    /// </summary>
    public float crack = 50;
    private void Start()
    {
        SecureAlarm scr = transform.Find("Alarm").gameObject.GetComponent<SecureAlarm>();
        scr.SetCrackValues(crack);
        scr.camPos = transform.Find("usePos").gameObject.transform.position;
        scr.camTarget = transform.Find("DirectPos").gameObject.transform.position;
        scr.signalObj = signalObj;
    }
}
