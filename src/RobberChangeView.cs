/*
 * When triggered, sets guard.nearDistanceToSpy to 8 and guard.speedToHero to 10.
 */
using UnityEngine;
using UnityEngine.AI;

public class RobberChangeView : MonoBehaviour, InterfaceDistractObj
{
    public Guard guard;
    public void DoAction()
    {
        guard.nearDistanceToSpy = 8;
        guard.speedToHero = 10;

    }
}
