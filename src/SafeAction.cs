using UnityEngine;
using UnityEngine.AI;

public class SafeAction : MonoBehaviour
{
    public float crack;
    public int needKey;

    void Start()
    {
        SafeObj btn = gameObject.GetComponent<SafeObj>();
        btn.SetCrackValues(crack);
        btn.needKey = needKey;
        btn.locked = true;
    }
}
