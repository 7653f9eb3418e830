/*
 * Switches the Distract on this object to its aggressive mode at start.
 */
using UnityEngine;
using UnityEngine.AI;

public class DistractAgressive : MonoBehaviour
{
    private void Start()
    {
        gameObject.GetComponent<Distract>().SetAgressive();
    }
}
