/*
 * Button that opens a secret room. DoAction runs only once: it shows the link and light objects,
 * swaps the button models, and slides the door along -x. IsDone reports true from the first press
 * onward, because isMoved stays set.
 */
using UnityEngine;

public class SecretRoom : DataObj,InterfaceObj,InterfaceCheckObj{
	bool isMoved,isGo;
	public GameObject doorObj,linkObj,lightObj;
	float soundTimer;
	void Start () {
		typeObj = "alone";
		init ();BakePos();
		this.gameObject.GetComponent<MouseConnect> ().face = face; 
		linkObj.SetActive (false);
		lightObj.SetActive(false);
		transform.Find ("buttonOn").gameObject.SetActive (true);
		transform.Find ("buttonOff").gameObject.SetActive (false);
		gameObject.AddComponent<OutlineObj> ();
	}
	/// <summary>
	/// isGo covers the period while the door is moving, and isMoved covers the time after it stops.
	/// Together they make the result true from the first press.
	/// </summary>
	public bool IsDone(){
		if(isGo){
			return true;
		}
		return isMoved;
	}
	public void DoAction(){
		// Both flags are false only before the first press. Because isMoved flips to true here and
		// is never reset, the press works once.
		if (!isGo && !isMoved) {
			isMoved = !isMoved;
			isGo = true;
			linkObj.SetActive (isMoved);
			lightObj.SetActive(isMoved);
			soundTimer = 0;
			transform.Find ("buttonOff").gameObject.SetActive (true);
			transform.Find ("buttonOn").gameObject.SetActive (false);
			Singleton<Sounds>.use.So("buttons");
			Singleton<ManagerFunctions>.use.addFunction (RuntimeAction);
		}
	}
	public void ShowInfo(){
		gameplay.ShowInfo ("secretRoom");
	}
	/// <summary>
	/// Setting the timer to -100 puts it far below the 0.5 threshold. "moveMilk" therefore plays
	/// once, half a second into the move. The door moves 1.2 units per second and stops when local
	/// x falls below 6.94.
	/// </summary>
	void RuntimeAction(){
		soundTimer += Time.deltaTime;
		if(soundTimer > 0.5f){
			soundTimer = -100;
			Singleton<Sounds>.use.So("moveMilk");
		}
		if (isMoved) {
			doorObj.transform.localPosition = new Vector3(doorObj.transform.localPosition.x - 1.2f * Time.deltaTime,doorObj.transform.localPosition.y, doorObj.transform.localPosition.z);
			if(doorObj.transform.localPosition.x < 6.94f){
				Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
				isGo = false;
			}
		}else{
			doorObj.transform.localPosition = new Vector3(doorObj.transform.localPosition.x + 1.2f * Time.deltaTime,doorObj.transform.localPosition.y, doorObj.transform.localPosition.z);
			if(doorObj.transform.localPosition.x > 9.38f){
				Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
				isGo = false;
			}
		}
	}
}
