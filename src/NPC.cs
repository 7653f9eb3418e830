/*
 * An NPC component whose Start and Update take no action.
 */
using UnityEngine;
using UnityEngine.AI;

public class NPC : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
