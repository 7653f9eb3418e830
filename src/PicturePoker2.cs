/*
 * Picture that slides down when used. It disables its own collider and enables the alarm object's
 * collider, so that object becomes clickable.
 */
using UnityEngine;

public class PicturePoker2 : DataObj,InterfaceObj {
	public GameObject alarmObj;
	SafeObj safeS;
	float speed;bool isActionMode;bool toCor1,toCor2;
	bool toAlarm;
	Guard enemy1S,enemy2S;
	float lightPower;int status;int numberOf;
	void Start () {
		init();BakePos();
		typeObj = "alone";
		this.gameObject.GetComponent<MouseConnect> ().face = face; 
		alarmObj.GetComponent<BoxCollider> ().enabled = false;

		gameObject.AddComponent<OutlineObj> ();
	}
	public void DoAction(){
		if (!isActionMode) {
			isActionMode = true;
			speed = 0.09f;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			alarmObj.GetComponent<BoxCollider> ().enabled = true;
			Singleton<ManagerFunctions>.use.addFunction (RuntimeAction);
		}
	}
	public void ShowInfo(){
		gameplay.ShowInfo ("picture");
	}
	/// <summary>
	/// Adds 0.03 to speed on each call and moves down by 1.8·speed·deltaTime. It unregisters once
	/// the world y falls below -1.55.
	/// </summary>
	void RuntimeAction(){
		speed += 0.03f;
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y - 1.8f * speed * Time.deltaTime, gameObject.transform.position.z);
		if(gameObject.transform.position.y < -1.55f){
			Singleton<ManagerFunctions>.use.removeFunction (RuntimeAction);
		}
	}
}
