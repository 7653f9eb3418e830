using UnityEngine;

/// <summary>
/// Swings a crane out, pauses and swings it back when used. DoAction starts RuntimeAction unless a
/// swing is running or the job is done. On the outward swing, if the angle reaches 100 while the
/// guard's nextWay is 1, the guard is put into distract mode through the Distract component, keyObj
/// is shown and isMoved is set; IsDone reports it. A swing that misses the guard can be repeated
/// once the crane has returned.
/// </summary>
public class Crane : DataObj, InterfaceObj, InterfaceCheckObj {
	private bool isMoved;
	public GameObject enemy;
	public GameObject craneObj, keyObj;
	private Distract disS;
	private int status;
	private float pauseTime;
	private Guard enemyS;
	private bool isTurning;

    void Start() {
		typeObj = "alone";
		init();
		BakePos();
		gameObject.GetComponent<MouseConnect>().face = face;
		disS = gameObject.GetComponent<Distract>();
		enemyS = enemy.GetComponent<Guard>();
	}

	public bool IsDone() {
		return isMoved;
	}

	public void DoAction() {
		// isTurning blocks a restart during a swing; isMoved blocks any swing after the guard was
		// hit.
		if(!isTurning && !isMoved) {
			status = 1;
			Sounds.use.So("crane");
			isTurning = true;
			ManagerFunctions.use.addFunction(RuntimeAction);
		}
	}

    public void ShowInfo() {
		gameplay.ShowInfo("crane");
    }

    private void RuntimeAction() {
		if(status == 1) {
			// Adds directly to the quaternion's y component rather than to an angle; progress is
			// judged only through eulerAngles.y below.
			craneObj.transform.localRotation = new Quaternion(craneObj.transform.localRotation.x, craneObj.transform.localRotation.y + 6f * Time.deltaTime, craneObj.transform.localRotation.z, craneObj.transform.localRotation.w);
			if(!isMoved && craneObj.transform.eulerAngles.y >= 100f && enemyS.nextWay == 1) {
				Sounds.use.So("kickBiker");
				enemyS.SetDistract(1, disS.arrWay, disS.arrOpen, disS, false);
				enemyS.SetCrane();
				keyObj.SetActive(true);
				isMoved = true;
			}
			// At 160 degrees the outward swing ends and a 3.3 second pause begins.
			if(craneObj.transform.eulerAngles.y >= 160f) {
				status = 2;
				pauseTime = 0f;
			}
		} else if(status == 2) {
			pauseTime += Time.deltaTime;
			if(pauseTime >= 3.3f) {
				status = 3;
			}
		} else if(status == 3) {
			craneObj.transform.localRotation = new Quaternion(craneObj.transform.localRotation.x, craneObj.transform.localRotation.y - 3f * Time.deltaTime, craneObj.transform.localRotation.z, craneObj.transform.localRotation.w);
			// The return swing is half as fast, and the action unregisters once the angle is back
			// to 80 or below.
			if(craneObj.transform.eulerAngles.y <= 80f) {
				isTurning = false;
				ManagerFunctions.use.removeFunction(RuntimeAction);
			}
		}
    }
}
