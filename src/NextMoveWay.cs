/*
 * A distraction response that sets newMove on the guard's Guard component.
 */
using UnityEngine;

public class NextMoveWay : MonoBehaviour, InterfaceDistractObj
{

	public GameObject guard;


	public void DoAction ()
	{
	  guard.GetComponent<Guard>().newMove = true;
	}
}
