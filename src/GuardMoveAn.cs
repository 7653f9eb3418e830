/*
 * Holds one animation name as a serialized field, with no behaviour of its own.
 */
using UnityEngine;

public class GuardMoveAn : MonoBehaviour
{
    public string anName;
}
