/*
 * Lets the hero ride the bike away once three conditions hold. DoAction checks them in a fixed
 * order, and the first failure makes the hero say a numbered line. If all pass, it seats the hero
 * on the bike and registers RuntimeAction with ManagerFunctions. RuntimeAction is a small state
 * machine: wait, start the engine sound, wait again, then drive forward and speed up, carrying the
 * hero and spinning the wheels. When the bike's local z passes 45, it records the theft, restores
 * the hero and ends the mission.
 */
using UnityEngine;

public class Bike : DataObj2, InterfaceObj {
	public GameObject electroObj, keysObj;
	public Transform[] wheels;
	private InterfaceCheckObj checkDoors;
	/// <summary>
	/// Stage of the ride: 0 idle, 1 before the engine sound, 2 engine idling, 3 driving.
	/// </summary>
	private int status;
	private float timGo, speed;

	void Start() {
		init2();
		BakePos();
		typeObj = "alone";
		gameObject.GetComponent<MouseConnect>().face = face;
		checkDoors = electroObj.GetComponent<InterfaceCheckObj>();
		gameObject.GetComponent<MouseConnect>().SetEnterName = "drive";
		// Cleared on every Start, so it becomes true only when a ride in this scene reaches the
		// end.
		Main.bikeStolen = false;
	}

	public void DoAction() {
		// Police arrival is checked first, so its line wins even when the doors and keys checks
		// would also fail.
		if(Main.policeArrival) {
			hero.ToSay(22);
		} else if(!checkDoors.IsDone()) {
			hero.ToSay(20);
		} else if(!keysObj.GetComponent<InterfaceCheckObj>().IsDone()) {
			hero.ToSay(21);
		} else {
			hero.ModeCollider(false);
			hero.SetAn("Bike");
			hero.agent.transform.eulerAngles = new Vector3(0f, 180f, 0f);
			hero.gameObject.transform.position = gameObject.transform.position;
			// Offset of 0.767 up and 0.3 along z seats the hero on the bike; stage 3 reapplies the
			// same offset every call so the hero moves with it.
			hero.gameObject.transform.position = new Vector3(hero.gameObject.transform.position.x, hero.gameObject.transform.position.y + 0.767f, hero.gameObject.transform.position.z + 0.3f);
			hero.agent.enabled = false;
			Sounds.use.So("toBike");
			status = 1;
			timGo = 0f;
			speed = 1f;
			// Stays registered until stage 3 reaches z > 45, where it removes itself.
			ManagerFunctions.use.addFunction(RuntimeAction);
		}
	}

	public void ShowInfo() {
		gameplay.ShowInfo("bike");
    }

    public bool ToCrack(int n) {
        return false;
    }

    public override void ClickAction() {
		hero.goToObj(myPos, face, typeObj, myPos2);
    }

	private void RuntimeAction() {
		if(status == 1) {
			timGo += Time.deltaTime;
			if(timGo > 0.5f) {
				status = 2;
				timGo = 0f;
				Sounds.use.So("bikeStart");
			}
		} else if(status == 2) {
			timGo += Time.deltaTime;
			if(timGo > 2f) {
				status = 3;
			}
		} else if(status == 3) {
			// Speed grows by 3% per call, not per second: after 60 calls it is about 1.03^60 ≈ 5.9
			// times the start.
			speed *= 1.03f;
			gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z + 0.6f * speed * Time.deltaTime);
			hero.gameObject.transform.position = gameObject.transform.position;
			hero.gameObject.transform.position = new Vector3(hero.gameObject.transform.position.x, hero.gameObject.transform.position.y + 0.767f, hero.gameObject.transform.position.z + 0.3f);
			foreach (var w in wheels) {
				w.Rotate(w.localRotation * Vector3.back * Time.deltaTime * speed * 50f, Space.World);
			}
			if(gameObject.transform.localPosition.z > 45f) {
				// Crime rises by 10 only on the first theft recorded in saves; the flag,
				// achievement and mission completion run on every finished ride.
				if(Saves.use.save("stolenbike") == 0) {
					Saves.use.keep("stolenbike", 1);
					Saves.use.keep("crime", Saves.use.save("crime") + 10);
				}
				Main.bikeStolen = true;
				SteamF.use.AddAch(6);
				hero.ModeCollider(true);
				hero.agent.enabled = true;
				Main.gameplay.missionCompleted = true;
                ManagerFunctions.use.removeFunction(RuntimeAction);
				gameplay.MissionComplete(false);
				gameplay.ReturnToWorld();
			}
		}
	}

}
