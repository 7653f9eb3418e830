/*
 * Gives the child AlarmBox a reference to the SecureAlarm on alarmObj at start.
 */
using UnityEngine;

public class AlarmBoxConnect : MonoBehaviour
{
    public GameObject alarmObj;
    private void Start()
    {
        transform.Find("AlarmBox").gameObject.GetComponent<AlarmBox>().alarmS = alarmObj.GetComponent<SecureAlarm>();
    }
}
