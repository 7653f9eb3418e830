/*
 * NavMesh-driven character that walks a route built from GuardMove waypoints once the save key
 * "stripGirl" equals 1. CreateWay flattens the waypoints into a step list (arrType) with side
 * lists for doors, idle counts and rotations. MainAction consumes these steps through separate
 * cursors. Off-mesh links are crossed by hand in OffMeshMove. A "stay" step halts her until
 * ShowInfo (a mouse interaction) or EndKitchen sets newMove again.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AI;

public class StripDistract : MonoBehaviour,InterfaceObj {
	Animator an;
	protected GameObject skin;protected Transform skinT;
	protected Gameplay gameplay;protected Hero hero;
	protected Vector3 myPos,myPos2;
	protected InterfaceObj face;
	List <int> arrType = new List<int>();
	List <int> arrDoor = new List<int> ();
	List <int> arrIdle = new List<int>();
	List <float> arrRotation = new List<float>();
	private string walkingName = "Girl Walk";
	string myAn = "";
	protected string typeObj;bool goMode;
	int pointWay;
	public GameObject[] arrWay;public GameObject[] arrOpen;
	bool newMove;
	[HideInInspector]public int nextMove;
	[HideInInspector]public int nextWay;
	int nextIdle,nextOpen,nextRotation;
	int i;
	bool isPause;float saveSpeed;
	string typeAction;
	NavMeshAgent agent;
	float targetR;int idleTimer,idleTimer2;
	bool goLink;bool isTimerMode;
	bool offFirst;
	Vector3 endPos,startPos;
	OffMeshLinkData dataOffMesh;
	Quaternion targetRotation,oldRotation;
	Vector3 objGoPos;
	void Start () {
		skin = transform.Find ("GuardSkin").gameObject;
		skinT = skin.transform;
		gameplay = Main.gameplay;
		hero = GameObject.Find ("Hero").GetComponent<Hero> ();
		an = skin.GetComponent<Animator> ();
		face = this.gameObject.GetComponent<InterfaceObj> ();
		typeObj = "stripGirl";
		skin.GetComponent<MouseConnect> ().face = face;
		skin.GetComponent<MouseConnect> ().SetEnterName = "use";
		if(Singleton<Saves>.use.save("stripGirl") == 1){
			Singleton<ManagerFunctions>.use.addFunction(FirstSpawn);
		}
	}
	public void ClickAction(){
	}
	/// <summary>
	/// Resumes the route after a "stay" step, which clears goMode. While goMode is set, repeated
	/// clicks do nothing.
	/// </summary>
	public void ShowInfo(){
		if (!goMode) {
			goMode = true;
			pointWay ++;
			newMove = true;
		}
	}
	public void DoAction(){
	}
	/// <summary>
	/// Every waypoint except types 14 and 15 first gets a walk step (0), then its own typed step.
	/// Params go to side lists in waypoint order. For example, types [4,2,14] give arrType
	/// [0,4,0,2,14], arrIdle and arrRotation one entry each, and arrDoor one entry.
	/// </summary>
	void CreateWay(){
		arrType.Clear ();arrIdle.Clear ();arrRotation.Clear ();arrDoor.Clear ();
		for (i = 0; i < arrWay.Length; i ++) {
			GuardMove g = arrWay [i].GetComponent<GuardMove> ();
			if ((g.type != 14)&&(g.type != 15)) {
				arrType.Add (0);
			}
			if (g.type == 2) {
				arrType.Add (2);
				arrDoor.Add (g.param1);
			}else if(g.type == 3){
				arrType.Add (3);
				arrRotation.Add (g.param2);
			}else if(g.type == 4){
				arrType.Add (g.type);
				arrIdle.Add (g.param1);
				arrRotation.Add (g.param2);
			}else if((g.type == 5)||(g.type == 6)||(g.type == 7)||(g.type == 9)){
				arrType.Add (g.type);
				arrRotation.Add (g.param2);
			}else if((g.type == 8)||(g.type == 11)){
				arrType.Add (g.type);
				arrIdle.Add (g.param1);
				arrRotation.Add (g.param2);
			}else if((g.type == 12)||(g.type == 13)||(g.type == 14)||(g.type == 15)){
				arrType.Add (g.type);
			}
		}
	}
	/// <summary>
	/// Waits for gameplay.isGame. Automatic off-mesh traversal is turned off, so links are handled
	/// by MainAction and OffMeshMove.
	/// </summary>
	void FirstSpawn(){
		if (gameplay.isGame) {
			Singleton<ManagerFunctions>.use.addFunction(CheckPause);
			Singleton<ManagerFunctions>.use.addFunction (MainAction);
			Singleton<ManagerFunctions>.use.removeFunction(FirstSpawn);
			agent = skin.GetComponent<NavMeshAgent> ();
			agent.enabled = true;
			agent.autoTraverseOffMeshLink = false;
			nextMove = 0;nextWay = 0;nextIdle = 0;nextOpen = 0;nextRotation = 0;
			newMove = true;
			CreateWay ();
		}
	}
	void MainAction(){
		if (newMove) {
			// Past the last step, all cursors restart at zero, so the route loops. The agent speed
			// is set to 3 on each wrap.
			if (nextMove >= arrType.Count) {
				nextMove = 0;
				nextWay = 0;nextIdle = 0;nextOpen = 0;nextRotation = 0;
				agent.speed = 3f;
			}
				
			// A walk step advances nextWay. Steps 3, 8 and 13 therefore use arrWay[nextWay - 1],
			// the point just reached, while 14 and 15 have no walk step and use arrWay[nextWay]
			// directly.
			if (arrType [nextMove] == 0) {
				agent.SetDestination (arrWay [nextWay].transform.position);
				setAn(walkingName);
				typeAction = "go";
				newMove = false;
				nextMove ++;
				nextWay ++;
			} else if (arrType [nextMove] == 2) {
				nextMove ++;
				// arrDoor holds indices into arrOpen. nextOpen wraps separately, so door steps
				// cycle even if arrType does not wrap.
				arrOpen [arrDoor [nextOpen]].GetComponent<Door> ().ToOpen ();
				arrOpen [arrDoor [nextOpen]].GetComponent<Door>().EnterLinkTo();
				arrOpen [arrDoor [nextOpen]].GetComponent<Door> ().lockedGuard = true;
				nextOpen ++;
				if(nextOpen >= arrDoor.Count){
					nextOpen = 0;
				}
				newMove = true;
				typeAction = "none";

			} else if (arrType [nextMove] == 3) {
				ToRotation ();
				setAn (arrWay [nextWay - 1].GetComponent<GuardMoveAn> ().anName);
				typeAction = "stay";
				newMove = false;
				nextMove ++;
				goMode = false;
			} else if (arrType [nextMove] == 8) {
				setAn (arrWay [nextWay - 1].GetComponent<GuardMoveAn> ().anName);
				// The idle length is counted in MainAction calls, not seconds. A param1 of 120
				// lasts 120 calls.
				idleTimer = arrIdle [nextIdle];idleTimer2 = idleTimer;
				ToRotation ();
				typeAction = "idle";
				newMove = false;
				nextMove ++;
				nextIdle ++;
			} else if (arrType [nextMove] == 13) {
				arrWay [nextWay -1].GetComponent<GuardObjAction> ().ActionObj.GetComponent<InterfaceObj> ().DoAction ();
				newMove = true;
				typeAction = "none";
				nextMove ++;
			} else if (arrType [nextMove] == 14) {
				arrWay [nextWay].GetComponent<GuardObjAction> ().ActionObj.GetComponent<InterfaceDistractObj> ().DoAction ();
				newMove = true;
				typeAction = "none";
				nextMove ++;
				nextWay ++;
			} else if (arrType [nextMove] == 15) {
				arrWay [nextWay].GetComponent<GuardObjAction> ().ActionObj.GetComponent<Distract>().ToDistract();
				newMove = true;
				typeAction = "none";
				nextMove ++;
				nextWay ++;
			}
		}
		if (typeAction == "go") {
			if (pathComplete ()) {
				agent.ResetPath ();
				newMove = true;
				typeAction = "none";
			}
		}else if(typeAction == "idle"){
			idleTimer --;
			if (idleTimer < 1) {
				newMove = true;
				typeAction = "none";
			}
		}
		// Runs once per link because goLink stays set until OffMeshMove completes it. Both link
		// ends are flattened to the agent's height, so she moves horizontally.
		if((!goLink)&&(agent.isOnOffMeshLink)) {
			offFirst = true;
			goLink = true;
			dataOffMesh = agent.currentOffMeshLinkData;
			endPos = dataOffMesh.endPos;
			startPos = dataOffMesh.startPos;
			startPos.y = agent.transform.position.y;
			endPos.y = agent.transform.position.y;
			targetRotation = Quaternion.LookRotation (startPos - agent.transform.position, Vector3.up);
			agent.transform.rotation = targetRotation;
			Singleton<ManagerFunctions>.use.addFunction(OffMeshMove);
		}
	}
	void CheckPause(){
		if (gameplay.isPause) {
			PauseMode (true);
		} else {
			PauseMode (false);
		}
	}
	public void EndKitchen(){
		newMove = true;
		typeAction = "none";
	}
	void setAn (string n){
		if (myAn != n) {
			an.Play(n,-1,0);
			myAn = n;
		}
	}
	/// <summary>
	/// Idempotent in both directions. The animator's speed is saved before it is zeroed, so
	/// resuming restores the previous speed rather than 1.
	/// </summary>
	public void PauseMode(bool n){
		if (n) {
			if (!isPause) {
				agent.isStopped = true;
				saveSpeed = an.speed;
				an.speed = 0;
				isPause = true;
			}
		} else {
			if (isPause) {
				an.speed = saveSpeed;
				agent.isStopped = false;
				isPause = false;
			}
		}
	}
	/// <summary>
	/// nextRotation is one cursor shared by every step that stored a rotation, so the order in
	/// arrRotation must match the order of steps.
	/// </summary>
	void ToRotation(){
		targetR = arrRotation [nextRotation];
		nextRotation ++;
		skin.transform.localRotation = Quaternion.Euler(new Vector3(0,targetR,0));
	}
	/// <summary>
	/// Arrived means within the stopping distance and moving with squared speed at most 0.5, about
	/// 0.71 units per second.
	/// </summary>
	bool pathComplete() {
		float dist = Vector3.Distance (agent.destination, agent.transform.position);
		if ((dist <= agent.stoppingDistance) || (dist <= 0)) {
			if (agent.velocity.sqrMagnitude <= 0.5f) {
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Two phases: walk to the link start, then turn and walk to the end at agent speed. It
	/// finishes within 0.1 units of the end, then completes the link and unregisters.
	/// </summary>
	void OffMeshMove(){
		if (offFirst) {
			agent.transform.rotation = targetRotation;
			if (agent.transform.position != startPos) {
				agent.transform.position = Vector3.MoveTowards (agent.transform.position, startPos, agent.speed * Time.deltaTime);
			}
			if (Vector3.Distance (agent.transform.position, startPos) < 0.05f) {
				offFirst = false;
				targetRotation = Quaternion.LookRotation (endPos - agent.transform.position, Vector3.up);
				agent.transform.rotation = targetRotation;
			}
		} else {
			agent.transform.rotation = targetRotation;
			if (agent.transform.position != endPos) {
				agent.transform.position = Vector3.MoveTowards (agent.transform.position, endPos, agent.speed * Time.deltaTime);
			}
			if (Vector3.Distance (agent.transform.position, endPos) < 0.1f) {
				goLink = false;
				agent.CompleteOffMeshLink ();
				Singleton<ManagerFunctions>.use.removeFunction(OffMeshMove);
			}
		}
	}
}
