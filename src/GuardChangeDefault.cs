/*
 * At Start, overrides the walkingName of this object's Guard component with anName.
 */
using UnityEngine;

public class GuardChangeDefault : MonoBehaviour
{
    public string anName;

    private void Start()
    {
        gameObject.GetComponent<Guard>().walkingName = anName;
    }
}
