/*
 * When triggered, tells the guard's Guard component to go to robber, passing dis1_2 along.
 */
using UnityEngine;
using UnityEngine.AI;

public class GuardToRobber : MonoBehaviour, InterfaceDistractObj
{
    public GameObject guard;
    public GameObject robber;
    public GameObject dis1_2;
    public void DoAction()
    {
        guard.GetComponent<Guard>().ToRobber(robber, dis1_2);
    }
}
