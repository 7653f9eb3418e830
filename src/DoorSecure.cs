/*
 * Links the child Door to the SecureAlarm on secureObj so its IsSecure check consults that alarm.
 */
using UnityEngine;

public class DoorSecure : MonoBehaviour
{
    public GameObject secureObj;
    void Start()
    {
        Door scr = transform.Find("Door").gameObject.GetComponent<Door>();
        scr.secureAlarm = true;
        scr.secureAlarmS = secureObj.GetComponent<SecureAlarm>();
    }
}
