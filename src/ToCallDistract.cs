/*
 * When triggered, calls ToDistract on the Distract component of distractObj.
 */
using UnityEngine;
using UnityEngine.AI;

public class ToCallDistract : MonoBehaviour, InterfaceDistractObj
{
    public GameObject distractObj;
    public void DoAction()
    {
        distractObj.GetComponent<Distract>().ToDistract();
    }
}
