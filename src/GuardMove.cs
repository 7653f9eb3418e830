/*
 * Holds a move type and two integer parameters as serialized fields, with no behaviour of its own.
 */
using UnityEngine;

public class GuardMove : MonoBehaviour
{
    public int type;
    public int param1;
    public int param2;
}
