/*
 * Picture that slides down when used to uncover a safe, and a watcher that reacts once the safe is
 * unlocked. DoAction starts the slide and moves clickability from the picture to the safe. Update
 * waits for safeS.isLocked to turn false. It then triggers distractions, starts the strip
 * animation, and runs a flashing alarm light. It also sends three guards toward distraction
 * points, each chosen once from that guard's nextWay.
 */
using UnityEngine;

public class PicturePoker : DataObj,InterfaceObj {
	public GameObject dis1Obj,dis2Obj,dis3Obj,dis4Obj,dis5Obj,dis6Obj;
	public GameObject safeObj,enemy1Obj,enemy2Obj,enemy3Obj,stripObj;
	public GameObject alarmObj,alarmAllObj, lightRoom4;
	Light alarmL;
	SafeObj safeS;
	float speed;bool isActionMode;bool toCor1,toCor2,toCor3;
	bool toAlarm;
	Guard enemy1S,enemy2S,enemy3S;
	float lightPower;int status;int flashCount;
	void Start () {
		init();BakePos();
		typeObj = "alone";
		this.gameObject.GetComponent<MouseConnect> ().face = face; 
		// The SafeObj component is read from the assigned object before safeObj is replaced by its
		// "safeObj" child. Swapping these two lines would look up the component on the child.
		safeS = safeObj.GetComponent<SafeObj> ();
		safeObj = safeObj.transform.Find ("safeObj").gameObject;
		safeObj.GetComponent<BoxCollider> ().enabled = false;
		enemy1S = enemy1Obj.GetComponent<Guard>();
		enemy2S = enemy2Obj.GetComponent<Guard>();
		enemy3S = enemy3Obj.GetComponent<Guard>();
		alarmL = alarmObj.GetComponent<Light> ();
		alarmAllObj.SetActive (false);
		gameObject.AddComponent<OutlineObj> ();
	}
	public void DoAction(){
		if (!isActionMode) {
			isActionMode = true;
			speed = 0.09f;
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;
			safeObj.GetComponent<BoxCollider> ().enabled = true;
			Singleton<ManagerFunctions>.use.addFunction (RuntimeAction);
		}
	}
	public void ShowInfo(){
		gameplay.ShowInfo ("picture");
	}
	/// <summary>
	/// Speed starts at 0.09 and grows by 0.03 per call, so the fall accelerates. The slide stops
	/// once the world y drops below -1.55.
	/// </summary>
	void RuntimeAction(){
		speed += 0.03f;
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y - 1.8f * speed * Time.deltaTime, gameObject.transform.position.z);
		if(gameObject.transform.position.y < -1.55f){
			Singleton<ManagerFunctions>.use.removeFunction (RuntimeAction);
		}
	}
	/// <summary>
	/// Starts true, so the safe is polled until it unlocks. The alarm setup then runs a single
	/// time.
	/// </summary>
	bool isWaitAlarm = true;
	void Update(){
		if (isWaitAlarm) {
			if(!safeS.isLocked){
				dis1Obj.GetComponent<Distract>().ToDistract();
				dis4Obj.GetComponent<Distract>().ToDistract();
				stripObj.GetComponent<Animator>().Play("SittingSleep",-1,0);
				alarmAllObj.SetActive(true);
				lightPower = 20f;
				status = 1;flashCount = 0;
				toAlarm = true;
				isWaitAlarm = false;
				Singleton<Sounds>.use.So("alarmStrip");
				lightRoom4.SetActive(false);
			}
		}
		else {
		// Intensity starts at 20 and falls at 30 per second, taking about 0.57 s to pass below 3.
		// Each time it drops below 3, flashCount rises. On the sixth dip the flashing stops, so
		// the light climbs past 25 five times.
		if(toAlarm){
			if(status == 1){
				lightPower -= 30f * Time.deltaTime;
				alarmL.intensity = lightPower;
				if(lightPower < 3f){
					flashCount ++;
					if(flashCount > 5){
						toAlarm = false;
					}else{
						status = 2;	
					}
				}
			}else if(status == 2){
				lightPower += 30f * Time.deltaTime;
				alarmL.intensity = lightPower;
				if(lightPower > 25f){
					status = 1;
				}
			}
		}
		// Each guard check is a one-shot guarded by its toCor flag. Guard 2 always fires on the
		// first pass, taking either dis3 or dis6.
		if(!toCor1){
			if(enemy1S.nextWay <  8 || enemy1S.nextWay > 14){
				dis2Obj.GetComponent<Distract>().ToDistract();
				toCor1 = true;
			}
		}
		if(!toCor2){
			if(enemy2S.nextWay <= 3 || enemy2S.nextWay > 12){
				dis3Obj.GetComponent<Distract>().ToDistract();
				toCor2 = true;
			}else{
				dis6Obj.GetComponent<Distract>().ToDistract();
				toCor2 = true;
			}
		}
		if(!toCor3){
			if(enemy3S.nextWay > 4){
				dis5Obj.GetComponent<Distract>().ToDistract();
				toCor3 = true;
			}
		}
		}
	}
}
