/*
 * Delay step used by a waypoint action: it holds the strip girl in place until the biker reaches
 * certain waypoints.
 */
using UnityEngine;

public class WaitBikerKitchen : MonoBehaviour, InterfaceDistractObj {
	public GameObject biker,distract,girl;
	Guard guardS;
	bool isWait;
	int toTimer;
	void Start () {
		guardS = biker.GetComponent<Guard> ();
	}
	public void DoAction(){
		if (!isWait) {
			Singleton<ManagerFunctions>.use.addFunction(WaitAction);
			toTimer = 0;
		} else {
			Singleton<ManagerFunctions>.use.removeFunction(WaitAction);
		}
	}
	/// <summary>
	/// Waits more than 5 calls. It then fires once the biker's nextWay is 1 or above 11, releasing
	/// the girl, triggering the distraction and unregistering.
	/// </summary>
	public void WaitAction(){
		toTimer ++;
		if (toTimer > 5) {
			if (guardS.nextWay == 1 || guardS.nextWay > 11) {
				girl.GetComponent<StripDistract>().EndKitchen();
				distract.GetComponent<Distract> ().ToDistract ();
				Singleton<ManagerFunctions>.use.removeFunction (WaitAction);
				isWait = false;
			}
		}
	}
}
