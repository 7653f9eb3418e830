using UnityEngine;

/// <summary>
/// A desk the hero pushes to block a door. It works only while the guard is distracted and its
/// nextWay is below 6. It then swaps colliders, closes the door and turns off the door's collider,
/// adds the DoorOpenNM object to the nav surface and rebuilds it. It slides the desk along +x until
/// its local x passes -4.4.
/// </summary>
public class DeskMilk : DataObj, InterfaceObj, InterfaceCheckObj {
	private bool isMoved;
	public GameObject doorObj, guardObj, surfaceObj;
	private NavRoom surface;
	private Guard guard;

	void Start() {
		typeObj = "alone";
		init();
		BakePos();
		gameObject.GetComponent<MouseConnect>().face = face;
		surface = surfaceObj.GetComponent<NavRoom>();
		// Kept inactive until the desk is moved, when it is handed to the nav surface.
		gameObject.transform.Find("DoorOpenNM").gameObject.SetActive(false);
		guard = guardObj.GetComponent<Guard>();
		gameObject.AddComponent<OutlineObj>();
	}

	public bool IsDone() {
		return isMoved;
	}

	public void DoAction() {
		if(!isMoved) {
			// Outside this window nothing happens and no message is shown, so the player can try
			// again later.
			if(guard.distractMode && guard.nextWay < 6) {
				Sounds.use.So("moveMilk");
				gameObject.GetComponent<BoxCollider>().enabled = false;
				gameObject.transform.Find("desk2").gameObject.GetComponent<BoxCollider>().enabled = true;
				doorObj.transform.Find("DoorObj").gameObject.GetComponent<BoxCollider>().enabled = false;
				doorObj.GetComponent<Door>().CloseDoor();
				isMoved = true;
				ManagerFunctions.use.addFunction(RuntimeAction);
				surface.NewNavMesh(gameObject.transform.Find("DoorOpenNM").gameObject);
				surface.BuildNavMesh();
			}
		}
	}

    public void ShowInfo() {
		gameplay.ShowInfo("deskMilk");
    }

	private void RuntimeAction() {
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + 3f * Time.deltaTime, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
		// Moves 3 units per second; if x already exceeds -4.4, it stops after a single step.
		if(gameObject.transform.localPosition.x > -4.4f) {
			ManagerFunctions.use.removeFunction(RuntimeAction);
		}
	}
}
