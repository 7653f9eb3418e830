/*
 * Links the child Window to the SecureAlarm on secureObj and flags it as alarm-protected.
 */
using UnityEngine;
using UnityEngine.AI;

public class WindowSecure : MonoBehaviour
{
    public GameObject secureObj;
    void Start()
    {
        WindowDoor scr = transform.Find("Window").gameObject.GetComponent<WindowDoor>();
        scr.secureAlarm = true;
        scr.secureAlarmS = secureObj.GetComponent<SecureAlarm>();
    }
}
