/*
 * Runs a timed police arrival. Spawn builds a countdown table, caches each waypoint's param1 as a
 * target heading and registers UpdateTime. When the time runs out, the car appears facing the
 * first waypoint and CarGo drives it along arrWay, easing toward the next point whenever it comes
 * within 5 units. After the last point, StopCar slows it over about a second and turns it to the
 * last cached heading. It then adds the car mesh to the nav surface, sets Main.policeArrival and
 * spawns two policemen. free removes the table and the policemen.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class PoliceCar : MonoBehaviour {

	public GameObject[] arrWay;
	public Transform policemanPos1;
	public Transform policemanPos2;
	public NavRoom surface;
	GameObject policeCarMesh;
	private Gameplay gameplay;
	/// <summary>
	/// Policemen spawned by StopCar, destroyed by free.
	/// </summary>
	private List<GameObject> arrMans = new List<GameObject>();
	/// <summary>
	/// One target heading per waypoint, index-aligned with arrWay; refilled on each Spawn.
	/// </summary>
	private List<float> arrRotation = new List<float>();
	private GameObject policeTimer, car;
	private TextMeshProUGUI timerTx;
	private CarWheels wheels;
	private float timeCar, timeCar2;
	private int i, nextPos;
	private bool rotationMode;
	private float lerpF;
	private Quaternion pos1, pos2;

	void Start() {
		gameplay = Main.gameplay;
		car = gameObject.transform.Find("PoliceCar").gameObject;
		wheels = car.GetComponent<CarWheels>();
		car.SetActive(false);
		// Registers itself on gameplay so other code can reach it.
		gameplay.policeCar = gameObject.GetComponent<PoliceCar>();
		policeCarMesh = car.transform.Find("carBlock").gameObject;
	}

	public void Spawn(int n, string n2) {
		GameObject mainCanvas = GameObject.Find("Canvas");
		float sizeX = mainCanvas.GetComponent<RectTransform>().sizeDelta.x;
		float sizeY = mainCanvas.GetComponent<RectTransform>().sizeDelta.y;
		policeTimer = Instantiate(Resources.Load("Prefabs/UI/PoliceTable"), mainCanvas.transform, false) as GameObject;
		policeTimer.transform.localScale = new Vector3(1.0f, 1.0f, 0f);
		// Stretches the table to the canvas size.
		policeTimer.GetComponent<RectTransform>().sizeDelta = new Vector2(sizeX, sizeY);
		timerTx = policeTimer.transform.Find("TimerTx").GetComponent<TextMeshProUGUI>();
		policeTimer.transform.Find("DesTx").GetComponent<TextMeshProUGUI>().text = n2;
		if(Main.isChina) {
			timerTx.font = TorvotoTranslate.use.chinaFont;
			policeTimer.transform.Find("DesTx").GetComponent<TextMeshProUGUI>().font = TorvotoTranslate.use.chinaFont;
		}
		// n is the countdown length in seconds.
		timeCar = n;
		rotationMode = false;
		arrRotation.Clear();
		for(i = 0; i < arrWay.Length; ++ i) {
			arrRotation.Add(arrWay[i].GetComponent<GuardMove>().param1);
		}
		ManagerFunctions.use.addFunction(UpdateTime);
		// Called once directly so the timer text appears in the same frame, which also subtracts
		// that frame's time.
		UpdateTime();
	}

	private void UpdateTime() {
		timeCar -= Time.deltaTime;
		// Rounded up for display: 9.2 shows "00:10", 3.4 shows "00:04"; values of 100 or more
		// print three digits after "00:".
		timeCar2 = Mathf.CeilToInt(timeCar);
		if(timeCar2 < 10) {
			timerTx.text = "00:0" + timeCar2.ToString();
		} else {
			timerTx.text = "00:" + timeCar2.ToString();
		}
		if(timeCar < 0f) {
			Sounds.use.So("carStart");
			ManagerFunctions.use.removeFunction(UpdateTime);
			ManagerFunctions.use.addFunction(CarGo);
			timerTx.text = "";
			nextPos = 0;
			car.SetActive(true);
			// The car is only activated here, aimed at the first waypoint.
			car.transform.rotation = Quaternion.LookRotation(arrWay[0].transform.position - car.transform.position, Vector3.up);
		}
	}

	private void StopCar() {
		lerpF += Time.deltaTime;
		// Step per call falls from 0.2 to 0.1 as lerpF goes from 0 to 1; it is not scaled by frame
		// time.
		float move = 0.1f * (2f - lerpF);
		car.transform.Translate(move * Vector3.forward);
		wheels.WheelsRotate(move * 300f);
		// nextPos equals arrWay.Length here, so nextPos - 1 is the last waypoint's heading.
		car.transform.localEulerAngles = new Vector3(0f, Mathf.LerpAngle(car.transform.localEulerAngles.y, arrRotation[nextPos - 1], lerpF), 0f);
		if(lerpF >= 1f) {
			ManagerFunctions.use.removeFunction(StopCar);
			policeCarMesh.SetActive(true);
			surface.NewNavMesh(policeCarMesh);
			surface.BuildNavMesh();
			Main.policeArrival = true;
			Sounds.use.So("carDoor");
			// Two policemen: the first goes to policemanPos1, the second to policemanPos2.
			for(i = 1; i <= 2; ++ i) {
				GameObject p = Instantiate(Resources.Load("Prefabs/GameObj/Secure/Policeman")) as GameObject;
				if(i == 1) {
					p.GetComponent<Guard>().Spawn2(car.transform, i, policemanPos1);
				} else {
					p.GetComponent<Guard>().Spawn2(car.transform, i, policemanPos2);
				}
				arrMans.Add(p);
			}
		}
	}

	private void CarGo() {
		if(rotationMode) {
			// Turns at 12 units per second instead of 18; lerpF grows at 2 per second, so a turn
			// lasts about half a second.
			car.transform.Translate(Vector3.forward * 12 * Time.deltaTime);
			wheels.WheelsRotate(200);
			lerpF += Time.deltaTime * 2f;
			car.transform.rotation = Quaternion.Lerp(pos1, pos2, lerpF);
			if(lerpF >= 1f) {rotationMode = false;}
		} else {
			car.transform.Translate(Vector3.forward * 18 * Time.deltaTime);
			wheels.WheelsRotate(300);
		}
		if(Vector3.Distance(car.transform.position, arrWay[nextPos].transform.position) < 5f) {
			// No turn is set up after the last waypoint; passing it hands control to StopCar.
			if(nextPos < arrWay.Length - 1) {
				rotationMode = true;
				lerpF = 0f;
				pos1 = car.transform.rotation;
				pos2 = Quaternion.LookRotation(arrWay[nextPos + 1].transform.position - car.transform.position, Vector3.up);
			}
			nextPos ++;
			if(nextPos >= arrWay.Length) {
				lerpF = 0f;
				ManagerFunctions.use.addFunction(StopCar);
				ManagerFunctions.use.removeFunction(CarGo);
				Sounds.use.So("carFinish");
			}
		}
	}

	public void free() {
		// policeTimer is null if Spawn never ran.
		if(policeTimer != null) {
			Destroy(policeTimer);
		}
		for(i = 0; i < arrMans.Count; ++ i) {
			Destroy(arrMans[i]);
		}
		arrMans.Clear();
	}
	
}
