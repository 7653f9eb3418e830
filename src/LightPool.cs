/*
 * A distraction response that flips lightObj between active and inactive.
 */
using UnityEngine;

public class LightPool : MonoBehaviour, InterfaceDistractObj
{
	public GameObject lightObj;

	public void DoAction()
	{
		lightObj.SetActive(!lightObj.activeSelf);
	}
}
