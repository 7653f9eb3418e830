/*
 * Links this object's SafeObj to the SecureAlarm on secureObj and flags it as alarm-protected.
 */
using UnityEngine;

public class SafeSecure : MonoBehaviour
{
    public GameObject secureObj;
    void Start()
    {
        SafeObj scr = gameObject.GetComponent<SafeObj>();
        scr.secureAlarm = true;
        scr.secureAlarmS = secureObj.GetComponent<SecureAlarm>();
    }
}
