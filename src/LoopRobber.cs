/*
 * When triggered, calls LoopRobber on the robber's Guard component.
 */
using UnityEngine;
using UnityEngine.AI;

public class LoopRobber : MonoBehaviour, InterfaceDistractObj
{
    public GameObject robber;
    public void DoAction()
    {
        robber.GetComponent<Guard>().LoopRobber();
    }
}
