/*
 * Getaway car. InitCar sets it up, DoAction sends the game to the car, and SetGo starts the escape
 * by registering GoWin with ManagerFunctions. GoWin removes itself once the drive finishes and the
 * mission is marked complete.
 */
using UnityEngine;

public class Car : DataObj, InterfaceObj {

	private float timeGo;
	public Transform[] wheels;
	public GameObject lightObj;
	public GameObject autoOn;
	public GameObject autoOff;

	public void InitCar(bool n){
		// When passed false, mirrors the use position's local x before init and BakePos run. For
		// example, 1.2 becomes -1.2.
		if(!n){
			Vector3 usePosVec = gameObject.transform.Find("usePos").gameObject.transform.localPosition;
			gameObject.transform.Find("usePos").gameObject.transform.localPosition = new Vector3(-1f*usePosVec.x,usePosVec.y,usePosVec.z);
		}
		init();
		BakePos();
		typeObj = "car";
		gameObject.GetComponent<MouseConnect>().face = face;
		gameObject.GetComponent<MouseConnect>().SetEnterName = "drive";
		autoOn.SetActive(false);
		autoOff.SetActive(true);
		lightObj.SetActive(false);
	}

	public void DoAction(){
		gameplay.GoToCar();
	}

	public void ShowInfo(){
		gameplay.ShowInfo(typeObj);
	}

	public void SetGo(){
		lightObj.SetActive(true);
		Singleton<ManagerFunctions>.use.addIndieFunction(GoWin);
		Singleton<Sounds>.use.So("carGo");
		autoOn.SetActive(true);
		autoOff.SetActive(false);
	}

	public void WheelsRotate(float speed){
		foreach(Transform t2 in wheels){
			// The spin per frame scales with both the given speed and speedCar, so the wheels turn
			// faster as the car speeds up.
			t2.Rotate(t2.localRotation * Vector3.right * Time.deltaTime * speed * speedCar, Space.Self);
		}
	}

	int status = 1;
	float speedCar = 1f;

	/// <summary>
	/// Status 1 waits just over one second. Status 2 drives forward at 6 units per second times
	/// speedCar, which grows by 1 each second, so the speed goes from about 6 to 18 over the 2
	/// seconds before GoWin removes itself.
	/// </summary>
	void GoWin(){
		if(status == 1){
			timeGo+=Time.deltaTime;
			if(timeGo>1f){
				status = 2;
				timeGo = 0;
			}
		} else if(status == 2){
			gameObject.transform.Translate(6f * Time.deltaTime * Vector3.forward * speedCar);
			WheelsRotate(200f);
			timeGo+=Time.deltaTime;
			speedCar+=Time.deltaTime;
			if(timeGo>2f ){
				Singleton<ManagerFunctions>.use.removeIndieFunction(GoWin);
				gameplay.missionCompleted = true;
				gameplay.ReturnToWorld();
			}
		}
	}
}
