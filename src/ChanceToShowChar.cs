/*
 * Holds a chance set in the Inspector and draws a random value at start.
 */
using UnityEngine;

public class ChanceToShowChar : MonoBehaviour
{
    public float chance;
    void Start()
    {
        float z = UnityEngine.Random.value;
    }
}
