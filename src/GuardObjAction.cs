/*
 * Holds one action object reference as a serialized field, with no behaviour of its own.
 */
using UnityEngine;

public class GuardObjAction : MonoBehaviour
{
    public GameObject ActionObj;
}
