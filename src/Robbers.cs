/*
 * Scripted robbery event with a robbers' car and a police car. Start parks all four actors at a
 * shared hidden spot, spawns them, deactivates them, and removes their GuardAction callbacks so
 * they stay idle. ToCall drives the robbers' car in and unloads the robbers. ToPolice drives the
 * police car in, unloads the police, makes police2 and robber2 run, and sends the empty car away.
 * speedRobberCar is shared by both drives.
 */
using UnityEngine;

public class Robbers : MonoBehaviour {
	public GameObject cameraFake,car,carPolice;
	public GameObject robber1,robber2,police1,police2;
	public GameObject dis1,dis2;
	public CallRobbers callRobbersS;
	public CarWheels carWheels,carWheels2;
	public Door mainDoor;
	Gameplay gameplay;
	/// <summary>
	/// speedRobberCar is the speed multiplier for both cars; ToPolice resets it because RobbersGo
	/// leaves it as low as 0.25. speed and rotateCar belong only to CarBack.
	/// </summary>
	bool policeCalled;float speed,speedRobberCar;
	bool callRobbers;float rotateCar;
	void Start () {
		callRobbersS.robS = gameObject.GetComponent<Robbers> ();
		gameplay = Main.gameplay;
		robber1.transform.localPosition = new Vector3 (-72f, 0, 94f);
		robber2.transform.localPosition = new Vector3 (-72f, 0, 94f);
		police1.transform.localPosition = new Vector3 (-72f, 0, 94f);
		police2.transform.localPosition = new Vector3 (-72f, 0, 94f);
		car.transform.localPosition = new Vector3 (-73f, car.transform.localPosition.y, car.transform.localPosition.z);
		carPolice.transform.localPosition = new Vector3 (carPolice.transform.localPosition.x, carPolice.transform.localPosition.y, -77.9f);
		robber1.GetComponent<Guard> ().Spawn ();
		robber2.GetComponent<Guard> ().Spawn ();
		police1.GetComponent<Guard> ().Spawn ();
		police2.GetComponent<Guard> ().Spawn ();
		robber1.SetActive (false);
		robber2.SetActive (false);
		police1.SetActive (false);
		police2.SetActive (false);
		speedRobberCar = 1;
		rotateCar = 0;
		// Spawn registered each actor's GuardAction. Removing the callbacks here keeps the actors
		// idle until RobbersGo or PoliceGo adds them back.
		Singleton<ManagerFunctions>.use.removeFunction (robber1.GetComponent<Guard> ().GuardAction);
		Singleton<ManagerFunctions>.use.removeFunction (robber2.GetComponent<Guard> ().GuardAction);
		Singleton<ManagerFunctions>.use.removeFunction (police1.GetComponent<Guard> ().GuardAction);
		Singleton<ManagerFunctions>.use.removeFunction (police2.GetComponent<Guard> ().GuardAction);
		carPolice.SetActive (false);
		car.SetActive (false);
		Singleton<ManagerFunctions>.use.addFunction (CheckCallRobbers);
		Singleton<ManagerFunctions>.use.addFunction (DisableRobbers);
		gameplay.robbersS = gameObject.GetComponent<Robbers> ();
	}
	/// <summary>
	/// Works only once. Stopping CheckCallRobbers first means police mode can no longer block the
	/// call after it has started.
	/// </summary>
	public void ToCall(){
		if (!callRobbers) {
			Singleton<ManagerFunctions>.use.removeFunction(CheckCallRobbers);
			Singleton<ManagerFunctions>.use.addFunction(RobbersGo);
			car.SetActive(true);
			callRobbers = true;
			gameplay.Robbers(1);
			Singleton<Sounds>.use.So("carStart");
			// The main door is closed at the same moment the car starts.
			mainDoor.CloseDoor();
		}
	}
	public void ToPolice(){
		if (!policeCalled) {
			policeCalled = true;
			carPolice.SetActive (true);
			Singleton<ManagerFunctions>.use.addFunction (PoliceGo);
			cameraFake.SetActive(false);
			gameplay.Robbers(3);
			speedRobberCar = 1;
			Singleton<Sounds>.use.So("carStart");
		}
	}
	/// <summary>
	/// Moves the car along +x at 23·speedRobberCar units per second from x = -73. Past -25, which
	/// takes about 2.1 s at full speed, it slows by 1 per second down to 0.25. "carFinish" plays
	/// only on the first slowing frame, while the multiplier is still at least 1. Past -16 it stops
	/// and places both robbers at the door, facing 90°.
	/// </summary>
	void RobbersGo(){
		car.transform.localPosition = new Vector3 (car.transform.localPosition.x + 23 * speedRobberCar * Time.deltaTime, car.transform.localPosition.y, car.transform.localPosition.z);
		carWheels.WheelsRotate (300f * speedRobberCar);
		if (car.transform.localPosition.x > -25) {
			if(speedRobberCar >= 1){
				Singleton<Sounds>.use.So("carFinish");
			}
			speedRobberCar -= 1 * Time.deltaTime;
			if(speedRobberCar < 0.25f){
				speedRobberCar = 0.25f;
			}
		}
		if (car.transform.localPosition.x > -16) {
			Singleton<ManagerFunctions>.use.removeFunction (RobbersGo);
			robber1.SetActive (true);
			robber2.SetActive (true);
			Singleton<Sounds>.use.So("carDoor");
			Singleton<ManagerFunctions>.use.addFunction (robber1.GetComponent<Guard> ().GuardAction);
			Singleton<ManagerFunctions>.use.addFunction (robber2.GetComponent<Guard> ().GuardAction);
			robber1.transform.localPosition = new Vector3 (-14.84f, 0, -36f);
			robber2.transform.localPosition = new Vector3 (-14.84f, 0, -43.56f);
			robber1.GetComponent<Guard> ().skin.transform.localRotation = Quaternion.Euler(new Vector3(0,90,0));
			robber2.GetComponent<Guard> ().skin.transform.localRotation = Quaternion.Euler(new Vector3(0,90,0));
			robber1.GetComponent<Guard> ().ReSpawn ();
			robber2.GetComponent<Guard> ().ReSpawn ();
			gameplay.Robbers(2);
		}
	}
	/// <summary>
	/// Same pattern along +z from -77.9. The car slows past -50 to a floor of 0.3 and unloads past
	/// -44. police2 and robber2 get agent speed 12 and stopping distance 1.5, which sets up a
	/// chase. CarBack is registered to drive the empty car away.
	/// </summary>
	void PoliceGo(){
		carPolice.transform.localPosition = new Vector3 (carPolice.transform.localPosition.x, carPolice.transform.localPosition.y, carPolice.transform.localPosition.z + speedRobberCar * 20 * Time.deltaTime);
		carWheels2.WheelsRotate (300f * speedRobberCar);
		if (carPolice.transform.localPosition.z > -50f) {
			if(speedRobberCar >= 1){
				Singleton<Sounds>.use.So("carFinish");
			}
			speedRobberCar -= 1 * Time.deltaTime;
			if(speedRobberCar < 0.3f){
				speedRobberCar = 0.3f;
			}
		}
		if (carPolice.transform.localPosition.z > -44f) {
			Singleton<ManagerFunctions>.use.removeFunction(PoliceGo);
			Singleton<ManagerFunctions>.use.addFunction(CarBack);
			police1.SetActive (true);
			police2.SetActive (true);
			Singleton<ManagerFunctions>.use.addFunction (police1.GetComponent<Guard> ().GuardAction);
			Singleton<ManagerFunctions>.use.addFunction (police2.GetComponent<Guard> ().GuardAction);
			police1.transform.localPosition = new Vector3 (-7f, 0, -43f);
			police2.transform.localPosition = new Vector3 (-0.37f, 0, -43f);
			Singleton<Sounds>.use.So("carDoor");
			police1.GetComponent<Guard> ().ReSpawn ();
			police2.GetComponent<Guard> ().ReSpawn ();
			police2.GetComponent<Guard>().agent.speed = 12;
			police2.GetComponent<Guard>().agent.stoppingDistance = 1.5f;
			police2.GetComponent<Guard>().walkingName = "Fast Run";
			speed = 0.1f;
			robber2.GetComponent<Guard>().walkingName = "Fast Run";
			robber2.GetComponent<Guard>().agent.speed = 12;
			robber2.GetComponent<Guard>().agent.stoppingDistance = 1.5f;
			dis2.GetComponent<Distract>().ToDistract();
			gameplay.Robbers(2);
		}
	}
	/// <summary>
	/// Waits until police1's skinMesh is inactive. speed then rises from 0.1 by 0.3 per second
	/// toward 1. The car moves forward by speed units per call. It also turns 1.5° per call while
	/// rotateCar is below 90, which is 59 calls totalling 88.5°. It unregisters once the world x
	/// exceeds 75.
	/// </summary>
	void CarBack(){
		if (!police1.GetComponent<Guard> ().skinMesh.activeSelf) {
			if (speed < 1) {
				speed += 0.3f * Time.deltaTime;
			}
			carWheels2.WheelsRotate (150f * speed);
			carPolice.transform.Translate (Vector3.forward * speed);
			rotateCar += 1.5f;
			if (rotateCar < 90) {
					carPolice.transform.Rotate (Vector3.down * 1.5f);
			}
			if (carPolice.transform.position.x > 75f) {
				Singleton<ManagerFunctions>.use.removeFunction(CarBack);
				print("yeah remove police car");
			}
		}
	}
	/// <summary>
	/// Once the game is running, turns off patrolMode on all four actors and unregisters itself.
	/// </summary>
	void DisableRobbers(){
		if(gameplay.isGame){
			robber1.GetComponent<Guard>().patrolMode = false;
			robber2.GetComponent<Guard>().patrolMode = false;
			police1.GetComponent<Guard>().patrolMode = false;
			police2.GetComponent<Guard>().patrolMode = false;
			Singleton<ManagerFunctions>.use.removeFunction(DisableRobbers);
		}
	}
	/// <summary>
	/// When Main.policeMode is set, marks the robbers as already called, so ToCall does nothing.
	/// </summary>
	void CheckCallRobbers(){
		if (Main.policeMode) {
			callRobbers = true;
			Singleton<ManagerFunctions>.use.removeFunction (CheckCallRobbers);
		}
	}
}
