/*
 * Drives the player character: it turns mouse clicks into NavMesh walks, walks the hero to
 * interactive objects, and runs the pick-up, lock-cracking, hiding, climbing and knockout
 * sequences. HeroMove is the main callback registered with ManagerFunctions; other sequences
 * (OffMeshMove, KnockedOut, the alert watchers) are added and removed from the same manager while
 * they run. A walk starts in goTo, ends in HeroMove when the hero is within 0.5 units of the
 * destination, and then hands over to ObjAction, which either acts on the stored object or goes
 * idle. The mode flags (goMode, takeMode, crackMode, isAnimation, hideMode, goLink and others) are
 * shared by all of these paths, and clearMode resets the main ones before any new activity starts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.AI;

public class Hero : MonoBehaviour {
	
	public  GameObject gamepadCopter;
	public  GameObject axe;
	public ParticleSystem redPS;
	public ParticleSystem greenPS;
	
	/// <summary>
	/// Instance of the alert UI prefab, created under the Canvas in init.
	/// </summary>
	GameObject ns;
	
	internal GameObject heroClimb;
	
	GameObject hero1;
	GameObject hero2;
	GameObject movePoint;
	GameObject moveMousePoint;
	GameObject movePointRed;
	GameObject movePointGreen;
	NavMeshPath path;
	NavMeshPath pathSave;
    internal NavMeshAgent agent;
	
	RaycastHit hit;
	AlertPanel alert;
	DeviceBase deviceInfo;
	
	/// <summary>
	/// Set in init to the hero's own transform; walking moves it to the agent's simulated position.
	/// </summary>
	internal Transform skinT;
	
	internal Animator an;
	internal Animator anClimb;
	
	EventSystem eventS;

    private Money money;
	MyCursor cursorObj;
	
	InterfaceObj face;
	InterfaceCrack faceCrack;
	InterfaceThing thing;
	internal InterfaceDoor doorS;
	internal MissionUI mission;
	
	/// <summary>
	/// These flags are read and cleared across several callbacks, so a new action must go through
	/// clearMode or SetIdle to avoid two modes running at once.
	/// </summary>
	bool drag;
	internal bool kickMode;
	bool fallMode;
	internal bool goMode;
	internal bool climbWindowMode;
	bool takeMode;
	internal bool hideMode;
	Camera cam;
	internal bool crackMode;
	bool clickedToAction;
	bool isMission;
	bool isAction;
	
	internal bool isAnimation;
	
	bool isCorner;
	
	/// <summary>
	/// Held true for one second after a successful crack so the alert watchers can see it and call
	/// the police.
	/// </summary>
	bool crackIsCompleted;
	
	/// <summary>
	/// Key item currently held; DeviceAction compares it with a lock's specialKeyID.
	/// </summary>
	internal int specialObjectID;
    internal bool isPause;
	
	/// <summary>
	/// Footstep phase 0 to 3, used with nextStepTime to space the walking sounds.
	/// </summary>
	int stepSo;
	float nextStepTime;
	
	/// <summary>
	/// True while the hero is still moving to the start of an off-mesh link, false while moving on
	/// to its end.
	/// </summary>
	bool offFirst;
	
	internal string AnimationName;
	
	/// <summary>
	/// Last state requested through SetAn or SetAnCross, so the same state is not restarted.
	/// </summary>
	private string myAn="";
	const string goAnType="Walking";
	
	float saveSpeed;
	float floatTest;
	int devicePower;
	int typeToCrack;
	float knockoutTimer;
	bool actionDone;
	Material zoneGreen;
	Material zoneRed;
	Quaternion targetRotation;
	Vector3 objGoPos;
	/// <summary>
	/// Loop counter shared by GetPathLength.
	/// </summary>
	int i;
	int i2;
	int i3;
	Vector3 clickPoint;
	Vector3 destinationSave;
	Vector3 screenPosition;
	OffMeshLinkData dataOffMesh;
	Vector3 endPos;
	Vector3 startPos;
	Vector3 targetPos;
	Vector2 border1;
	Vector2 border2;
	/// <summary>
	/// True while OffMeshMove is carrying the hero across a link; blocks click handling and new
	/// object walks.
	/// </summary>
	bool goLink;
	/// <summary>
	/// Corners of the mission's clickable area in x and z, used to choose which line ToSay plays.
	/// </summary>
	internal Vector3 pos1;
	internal Vector3 pos2;
	/// <summary>
	/// Device levels loaded from the save by RefreshDevices, one each for door, electronic and safe
	/// cracking.
	/// </summary>
	int device1;
	int device2;
	int device3;
	/// <summary>
	/// When set, face.DoAction runs once doActionWaiterTime drops below zero, letting the opening
	/// animation play first.
	/// </summary>
	bool doActionWaiter;
	float doActionWaiterTime;
	internal string actionType="";
	
	// Use this for initialization
    public void init () {
		skinT=transform.gameObject.transform;
		agent=gameObject.GetComponent<NavMeshAgent>();
		gameObject.name="Hero";
		// Separate climbing model; it stays hidden until SetHeroClimb swaps it in for the hero.
		heroClimb = Instantiate(Resources.Load("Prefabs/Chars/Hero/Hero2Dress1")) as GameObject;
		heroClimb.transform.localScale=new Vector3(10.0f,10.0f,10.0f);
		heroClimb.SetActive(false);
		heroClimb.name="heroClimb";
        agent.enabled = false;
		redPS.Stop();
		greenPS.Stop();
		RefreshDevices();
		cursorObj = Main.gameplay.GetComponent<MyCursor>();
		cam=Main.gameplay.world.cam;
		deviceInfo=new DeviceBase();
		// Links are not crossed by the agent itself; HeroMove detects them and OffMeshMove moves
		// the hero across.
		agent.autoTraverseOffMeshLink=false;
		gamepadCopter.SetActive(false);
		axe.SetActive(false);
		agent.transform.eulerAngles=new Vector3(0.0f,-180.0f,0.0f);
		eventS=GameObject.Find("EventSystem").GetComponent<EventSystem>();
		movePoint = Instantiate(Resources.Load("Prefabs/GameObj/Other/MovePoint")) as GameObject;
		movePoint.SetActive(false);
		moveMousePoint = Instantiate(Resources.Load("Prefabs/GameObj/Other/MovePoint2")) as GameObject;
		// The mouse marker has two children: index 0 is shown for a reachable point, index 1 for
		// an unreachable one.
		movePointGreen=moveMousePoint.transform.GetChild(0).gameObject;
		movePointRed=moveMousePoint.transform.GetChild(1).gameObject;
		moveMousePoint.SetActive(false);
		ns = Instantiate(Resources.Load("Prefabs/UI/Alert"),GameObject.Find("Canvas").transform,false) as GameObject;
		ns.transform.localScale=new Vector3(1.0f,1.0f,0.0f);
		alert=ns.GetComponent<AlertPanel>();
		hero1=gameObject.transform.Find("HeroDress1").gameObject;
		hero2=gameObject.transform.Find("Hero2Dress1").gameObject;
		an=hero1.GetComponent<Animator>();
		hero2.SetActive(false);

		path = new NavMeshPath();
		// From here on HeroMove runs through ManagerFunctions until SetCopter or KickOff removes
		// it.
		Singleton<ManagerFunctions>.use.addFunction(HeroMove);
	}
	
	/// <summary>
	/// Hides the hero and shows the climbing model at the same position, turned 60 degrees about
	/// the vertical axis; EndHeroClimb swaps them back.
	/// </summary>
	public void SetHeroClimb(){
		heroClimb.SetActive(true);
		anClimb=heroClimb.GetComponent<Animator>();
		anClimb.Play ("Climbing",-1,0.0f);
		heroClimb.transform.position=gameObject.transform.position;
		heroClimb.transform.rotation=gameObject.transform.rotation;
		heroClimb.transform.Rotate(Vector3.up*60.0f);
		gameObject.SetActive(false);
	}
	
	public void EndHeroClimb(){
		heroClimb.SetActive(false);
		gameObject.SetActive(true);
	}
	
	/// <summary>
	/// On each call: starts an off-mesh link crossing, previews and handles clicks on the floor,
	/// advances walking, pick-up, cracking and one-shot animations, sets the cursor, and fires a
	/// delayed object action.
	/// </summary>
	public void HeroMove () {
		// Only the first call that finds the agent on a link starts the crossing; goLink keeps
		// later calls from adding OffMeshMove again.
		if(goLink==false && agent.isOnOffMeshLink){
			dataOffMesh=agent.currentOffMeshLinkData;
			offFirst=true;
			goLink=true;
			agent.updatePosition=true;
			endPos=dataOffMesh.endPos;
			startPos=dataOffMesh.startPos;
			// Both link ends are set to the hero's current height, so the crossing moves only
			// horizontally.
			startPos.y=agent.transform.position.y;
			endPos.y=agent.transform.position.y;
			targetRotation = Quaternion.LookRotation(startPos - agent.transform.position, Vector3.up);
      		agent.transform.rotation=targetRotation;
			Singleton<ManagerFunctions>.use.addFunction(OffMeshMove);
		}
		
		moveMousePoint.SetActive(false);
		// clickedToAction is set by goToObj, so the click that chose an object is not also taken
		// as a floor click.
		if(clickedToAction==false && goLink==false && hideMode==false && eventS.IsPointerOverGameObject()==false){
			// Rays reach 900 units; only hits tagged "walk" show the marker, green for a complete
			// path and red otherwise.
			if(Physics.Raycast(cam.ScreenPointToRay (Input.mousePosition), out hit,900.0f)){
				if(hit.transform.gameObject.CompareTag("walk")){
					agent.CalculatePath(hit.point,path);
					moveMousePoint.SetActive(true);
					if(path.status==NavMeshPathStatus.PathComplete){
						movePointRed.SetActive(false);
						movePointGreen.SetActive(true);
					}else{
						movePointRed.SetActive(true);
						movePointGreen.SetActive(false);
					}
					moveMousePoint.transform.position=hit.point;
				}
			}
			if(Input.GetMouseButtonDown(0)){
				// A green marker means the path was already computed into path, which goTo then
				// assigns to the agent.
				if(moveMousePoint.activeSelf && movePointGreen.activeSelf){
					goToPlace();
				}else if(isMission){
					clickPoint=hit.point;
					// In a mission a click off a reachable point picks its line by whether it
					// falls strictly inside the pos1 to pos2 rectangle; outside missions a fixed
					// rectangle is used instead.
					if(clickPoint.x>pos1.x && clickPoint.x<pos2.x &&
						 clickPoint.z>pos1.z && clickPoint.z<pos2.z){
						ToSay(19);
					}else{
						ToSay(55);
					}
				}else{
					if(hit.point.x>-62.6f && hit.point.x<44f &&
						 hit.point.z>-45f && hit.point.z<85f){
							ToSay(19);
						 }else{
							 ToSay(23);
						 }
				}
			}
		}
		
		clickedToAction=false;
		// The agent does not move the hero itself (updatePosition is false in goTo); its simulated
		// position is copied here.
		if(goMode){
			skinT.position=agent.nextPosition;
			nextStepTime+=Time.deltaTime;
			// After the first step at 0.21 s the resets to -0.21 give steps 0.35 s and 0.42 s
			// apart in turn: 0.56 minus 0.21, then 0.21 minus -0.21.
			if(stepSo==0 && nextStepTime>=0.21f){
				Singleton<Sounds>.use.So("footstep04");
				stepSo=1;
			}else if(stepSo==1 && nextStepTime>=0.56f){
				Singleton<Sounds>.use.So("footstep05");
				stepSo=2;
				nextStepTime=-0.21f;
			}else if(stepSo==2 && nextStepTime>=0.21f){
				Singleton<Sounds>.use.So("footstep06");
				stepSo=3;
			}else if(stepSo==3 && nextStepTime>=0.56f){
				Singleton<Sounds>.use.So("footstep05");
				stepSo=0;
				nextStepTime=-0.21f;
			}
			
			// If anything else changes the agent's destination, the walk is dropped and the hero
			// goes idle.
			if(targetPos!=agent.destination){
				movePoint.SetActive(false);
				agent.ResetPath();
				SetIdle();
			}
			if(pathComplete()){
				movePoint.SetActive(false);
				agent.velocity=Vector3.zero;
				agent.ResetPath();
				clearMode();
				
				// Only walks to objects turn the hero at the end, toward the point given to
				// goToObj, flattened to the hero's height.
				if(isCorner){
					isCorner=false;
					//вертим геро в сторону полигона, камеры или двери
					objGoPos.y=agent.transform.position.y;
					targetRotation = Quaternion.LookRotation(objGoPos - agent.transform.position, Vector3.up);
      				agent.transform.rotation=targetRotation;
				}
				
				ObjAction();
			}
		}
		
		if(takeMode){
			// The pick-up takes effect once, halfway through the Taking animation; actionDone
			// stops it repeating.
			if(actionDone==false){
				if(an.GetCurrentAnimatorStateInfo(0).normalizedTime>=0.5f){
					if(actionType=="thing"){
						thing.Taked();
						Main.gameplay.AddActionInfo(2,thing.gType);
						Singleton<Sounds>.use.So("takeThing");
					}else if(actionType=="thingPlay"){
						thing.Taked();
						Main.gameplay.AddActionInfo(5,thing.gType);
						specialObjectID=thing.gType;
						Main.gameplay.mission.AddItem();
						Singleton<Sounds>.use.So("takeItem");
					}else{
						money.Taked();
						Main.gameplay.AddActionInfo(4,money.numberOfMoney);
						Singleton<Sounds>.use.So("takeMoney");
					}
					actionDone=true;
				}
			}
			if(an.GetCurrentAnimatorStateInfo(0).IsName("Taking")){
				if(an.GetCurrentAnimatorStateInfo(0).normalizedTime>=1.0f){
					cursorObj.SetMyCursor("classic");
					SetIdle();
				}
			}
		}
		
		if(crackMode){
			// A right click while the crack alert is showing cancels cracking.
			if(alert.isAlert && Input.GetMouseButtonDown(1)){
				SetIdle();
				return;
			}
			mission.CrackPos();
			// devicePower is the crack progress per second; ToCrack returns true when the lock
			// gives way.
			if(faceCrack.ToCrack(devicePower*Time.deltaTime)){
				if(typeToCrack==1){
					Singleton<Sounds>.use.So("doorCracked");
					// Each success adds 1 experience until the level reaches 15. At the threshold
					// the skill parameter rises by 0.1, the threshold is multiplied by 1.2 (1.1
					// for safes) and experience resets: a threshold of 5 becomes 6 after the fifth
					// door.
					if(Singleton<Saves>.use.save("heroState1level")<15){
						Singleton<Saves>.use.keepF("heroState1exp",Singleton<Saves>.use.saveF("heroState1exp")+1.0f);
						if(Singleton<Saves>.use.saveF("heroState1exp")>=Singleton<Saves>.use.saveF("heroState1exp2")){
							Singleton<Saves>.use.keepF("heroStateParam1",Singleton<Saves>.use.saveF("heroStateParam1")+0.1f);
							Singleton<Saves>.use.keepF("heroState1exp2",Singleton<Saves>.use.saveF("heroState1exp2")*1.2f);
							Singleton<Saves>.use.keepF("heroState1exp",0.0f);
							Singleton<Saves>.use.keep("heroState1level",Singleton<Saves>.use.save("heroState1level")+1);
						}
					}
				}else if(typeToCrack==2){
					Singleton<Sounds>.use.So("cardKey");
					if(Singleton<Saves>.use.save("heroState2level")<15){
						Singleton<Saves>.use.keepF("heroState2exp",Singleton<Saves>.use.saveF("heroState2exp")+1.0f);
						if(Singleton<Saves>.use.saveF("heroState2exp")>=Singleton<Saves>.use.saveF("heroState2exp2")){
							Singleton<Saves>.use.keepF("heroStateParam2",Singleton<Saves>.use.saveF("heroStateParam2")+0.1f);
							Singleton<Saves>.use.keepF("heroState2exp2",Singleton<Saves>.use.saveF("heroState2exp2")*1.2f);
							Singleton<Saves>.use.keepF("heroState2exp",0.0f);
							Singleton<Saves>.use.keep("heroState2level",Singleton<Saves>.use.save("heroState2level")+1);
						}
					}
				}else if(typeToCrack==3){
					Singleton<Sounds>.use.So("safeCracked");
					if(Singleton<Saves>.use.save("heroState3level")<15){
						Singleton<Saves>.use.keepF("heroState3exp",Singleton<Saves>.use.saveF("heroState3exp")+1.0f);
						if(Singleton<Saves>.use.saveF("heroState3exp")>=Singleton<Saves>.use.saveF("heroState3exp2")){
							Singleton<Saves>.use.keepF("heroStateParam3",Singleton<Saves>.use.saveF("heroStateParam3")+0.1f);
							Singleton<Saves>.use.keepF("heroState3exp2",Singleton<Saves>.use.saveF("heroState3exp2")*1.1f);
							Singleton<Saves>.use.keepF("heroState3exp",0.0f);
							Singleton<Saves>.use.keep("heroState3level",Singleton<Saves>.use.save("heroState3level")+1);
						}
					}
				}
				crackIsCompleted=true;
				mission.CrackMode(false);
				SetAnCross("Idle",0.5f);
				clearMode();
				// crackIsCompleted stays true for one second so AlertCrackAction and
				// CameraAlertRuntime can react to it.
				Invoke("EndOfCrackComplete",1.0f);
			}else{
				mission.SetCrack(faceCrack.crackValue1,faceCrack.crackValue2);
			}
		}
		
		if(isAnimation){
			// Ends a one-shot animation when the named state finishes; if the animator is in
			// another state, the wait goes on.
			if(an.GetCurrentAnimatorStateInfo(0).IsName(AnimationName)){
				if(an.GetCurrentAnimatorStateInfo(0).normalizedTime>=1.0f){
					SetIdle();
					isAnimation=false;
				}
			}
		}
		
		if(takeMode || isAnimation || climbWindowMode){
			cursorObj.SetMyCursor("block");
			moveMousePoint.SetActive(false);
		}else{
			if(cursorObj.currentCursor=="block"){
				cursorObj.SetMyCursor("classic");
			}
		}
		
		if(doActionWaiter){
			doActionWaiterTime-=Time.deltaTime;
			if(doActionWaiterTime<0.0f){
				face.DoAction();
				doActionWaiter=false;
			}
		}
		
	}
	
	/// <summary>
	/// Starts walking along the path already computed into path; callers must fill it first. The
	/// destination is stored in targetPos so HeroMove can notice a change.
	/// </summary>
	void goTo(){
		if(!isPause){
			clearMode();
			agent.path=path;
			SetAn(goAnType);
			goMode=true;
			stepSo=0;
			nextStepTime=0.0f;
			movePoint.SetActive(true);
			movePoint.transform.position=agent.destination;
			targetPos=agent.destination;
			agent.updatePosition=false;
		}
	}
	
	/// <summary>
	/// Walks to the clicked floor point without an object action; it is ignored during pause,
	/// pick-up or a one-shot animation.
	/// </summary>
	void goToPlace(){
		if(!isPause && !takeMode && !isAnimation){
			goTo();
			isAction=false;
			isCorner=false;
			actionType="go";
		}
	}
	
	public void goToPosition(Vector3 nv3){
		if(!isPause){
			agent.CalculatePath(nv3,path);
			if(path.status==NavMeshPathStatus.PathComplete){
				goTo();
				isAction=false;
				isCorner=false;
				actionType="go";
			}else{
				ToSay(19);
			}
		}
	}
	
	/// <summary>
	/// Walks to nv3 and, on arrival, ObjAction performs typeAction on d after turning toward nvP.
	/// It is ignored while busy, hidden, crossing a link, with the agent disabled or when the
	/// pointer is over UI.
	/// </summary>
	public void goToObj(Vector3 nv3,InterfaceObj d,string typeAction,Vector3 nvP){
		if(!isPause && eventS.IsPointerOverGameObject()==false && !takeMode && !isAnimation && !goLink && !hideMode && agent.enabled){
			agent.CalculatePath(nv3,path);
			if(path.status==NavMeshPathStatus.PathComplete){
				goTo();
				face=d;
				isAction=true;
				actionType=typeAction;
				clickedToAction=true;
				objGoPos=nvP;
				isCorner=true;
			}else{
				ToSay(19);
			}
		}
	}
	
	public void TakeThing(InterfaceThing th,bool isP,bool isJustObj){//если объекта нет, то isP зануллить, если он для тестов то isJustObj выставить в true
		clearMode();
		takeMode=true;
		actionDone=false;
		thing=th;
		if(!isJustObj && !isP) Main.gameplay.AddThing(th.gType);
		SetAn("Taking");
	}
	
	/// <summary>
	/// The money is credited at once; HeroMove calls mn.Taked halfway through the animation.
	/// </summary>
	public void TakeMoney(Money mn){
		clearMode();
		takeMode=true;
		actionDone=false;
		money=mn;
		Main.gameplay.AddMoney(mn.numberOfMoney);
		SetAn("Taking");
	}
	
	/// <summary>
	/// Runs on arrival. Doors, windows, safes and locks play OpenDoor and call DoAction 0.68 s
	/// later, distract waits 0.5 s, and the other types act at once.
	/// </summary>
	void ObjAction(){
		if(isAction){
			if(actionType=="door" || actionType=="window" || actionType=="safe" || actionType=="lock"){
				SetAn("OpenDoor");
				doActionWaiter=true;
				doActionWaiterTime=0.68f;
				if(actionType=="door"){
					doorS.SetAutoClose();
				}
			}
			if(actionType=="hide"){
				SetAn("OpenDoor");
				isAnimation=true;
				AnimationName="OpenDoor2";
				face.DoAction();
			}
			if(actionType=="thing" || actionType=="money" || actionType=="thingPlay"){
				face.DoAction();
			}
			if(actionType=="distract"){
				SetAnCross("ButtonDown",0.3f);
				doActionWaiter=true;
				doActionWaiterTime=0.5f;
			}
			if(actionType=="alone" || actionType=="car" || actionType=="cameraButton" || actionType=="alarm" || actionType=="woods"){
				SetIdle();
				face.DoAction();
			}
			isAction=false;
		}else{
			SetIdle();
		}
	}
	
	/// <summary>
	/// With specialKeyID 0 the object is cracked with a device: type 1 for doors, windows and
	/// locks, 2 for alarms and camera buttons, 3 for safes, and only if still locked. A matching
	/// held key opens it directly; key IDs 1 and 5 without the key give spoken lines.
	/// </summary>
	void DeviceAction(){
		bool isCrackMode=false;
		if(faceCrack.specialKeyID==0){
			if(actionType=="safe"){
				typeToCrack=3;
				if(faceCrack.isLocked){
					InitCrack();
					isCrackMode=true;
				}
			}
			if(actionType=="window" || actionType=="door" || actionType=="lock"){
				typeToCrack=1;
				if(faceCrack.isLocked){
					InitCrack();
					isCrackMode=true;
				}
			}
			if(actionType=="alarm" || actionType=="cameraButton"){
				typeToCrack=2;
				if(faceCrack.isLocked){
					InitCrack();
					isCrackMode=true;
				}
			}
		}else if(faceCrack.specialKeyID==specialObjectID){
			isCrackMode=faceCrack.ToOpenViaKey();
			if(Main.titleMission=="CINEMA"){
				Singleton<Sounds>.use.So("cardKey");
			}else if(Main.titleMission=="TOM"){
				Singleton<Sounds>.use.So("openViaKey");
			}
		}else if(faceCrack.specialKeyID==1){
			ToSay(16);
		}else if(faceCrack.specialKeyID==5){
			ToSay(14);
		}
		isAction=false;
		if(!isCrackMode){
			SetIdle();
		}
	}
	
	/// <summary>
	/// Power is the level of the chosen device from DeviceBase times the skill parameter, rounded
	/// up: power 7 and parameter 1.1 give 7.7, so 8.
	/// </summary>
	void InitCrack(){
		crackIsCompleted=false;
		crackMode=true;
		if(typeToCrack==1){
			devicePower=deviceInfo.GetPower(device1);
		}else if(typeToCrack==2){
			devicePower=deviceInfo.GetPower(device2);
		}else if(typeToCrack==3){
			devicePower=deviceInfo.GetPower(device3);
		}
		
		if(typeToCrack==1){
			devicePower=Mathf.CeilToInt(devicePower*Singleton<Saves>.use.saveF("heroStateParam1"));
			Singleton<Sounds>.use.So("crackDoor");
		}else if(typeToCrack==2){
			devicePower=Mathf.CeilToInt(devicePower*Singleton<Saves>.use.saveF("heroStateParam2"));
			Singleton<Sounds>.use.So("crackElectro");
		}else if(typeToCrack==3){
			Singleton<Sounds>.use.So("crackSafe");
			devicePower=Mathf.CeilToInt(devicePower*Singleton<Saves>.use.saveF("heroStateParam3"));
		}
		
		// A secure object also shows an alert, unless the police are already called.
		mission.CrackMode(true);
		faceCrack.InitCrack();
		if(faceCrack.IsSecure()){
			SpawnCrackAlert();
		}
		SetAnCross("CrackDoor",0.3f);
	}
	
	public void OpenChoseDevice(InterfaceObj d,InterfaceCrack fc){
		face=d;
		faceCrack=fc;
		DeviceAction();
	}
	
	/// <summary>
	/// Restarts the state from time 0 only when it differs from the last one requested.
	/// </summary>
	public void SetAn(string n){
		if(myAn!=n){
			an.Play (n,-1,0.0f);
			myAn=n;
		}
	}
	
	public void SetAnCross(string n,float t){
		if(myAn!=n){
			an.InterruptMatchTarget();
			an.CrossFadeInFixedTime (n,t);
			myAn=n;
		}
	}
	
	/// <summary>
	/// Stops the agent and freezes the animator, saving its speed so unpausing restores it;
	/// repeated calls with the same value do nothing.
	/// </summary>
	public void PauseMode(bool n){
		if(n){
			if(!isPause){
				if(agent.enabled){
					agent.isStopped=true;
				}
				saveSpeed=an.speed;
				an.speed=0.0f;
				isPause=true;
			}
		}else{
			if(isPause){
				if(agent.enabled){
					agent.isStopped=false;
				}
				an.speed=saveSpeed;
				isPause=false;
			}
		}
	}
	
	/// <summary>
	/// Teleports the hero with Warp and sets its rotation. ResetPath is only called when the agent
	/// is on the NavMesh, as Unity requires.
	/// </summary>
	public void SetPos(Vector3 n,Vector3 n2){
		clearMode();
		agent.updatePosition=true;
		SetAn("Idle");
		if(agent.isOnNavMesh){
			agent.ResetPath();
		}
		agent.Warp(n);
		agent.transform.eulerAngles=n2;
	}
	
	void SetIdle(){
		SetAnCross("Idle",0.2f);
		clearMode();
	}
	
	/// <summary>
	/// Leaving crack mode also tells the mission UI to close its crack display.
	/// </summary>
	void clearMode(){
		doActionWaiter=false;
		takeMode=false;
		goMode=false;
		if(crackMode){
			mission.CrackMode(false);
			crackMode=false;
		}
	}
	
	/// <summary>
	/// Returns false and changes nothing while the hero is busy. Otherwise it stops walking and
	/// removes HeroMove, so clicks do not move the hero until SetCopter(false) adds it back.
	/// </summary>
	public bool SetCopter(bool n){
		if(n){
			if(isAnimation || takeMode || crackMode || goLink || kickMode || climbWindowMode){
				return false;
			}
			// While hidden, the hero neither plays the animation nor shows the gamepad.
			if(!hideMode){
				SetAnCross("Sending Fax",0.3f);
				gamepadCopter.SetActive(true);
			}
			agent.ResetPath();
			isAction=false;
			isCorner=false;
			goMode=false;
			Singleton<ManagerFunctions>.use.removeFunction(HeroMove);
			movePoint.SetActive(false);
			return true;
		}else{
			if(!hideMode && !goMode){
				SetAnCross("Idle",0.3f);
			}
			gamepadCopter.SetActive(false);
			Singleton<ManagerFunctions>.use.addFunction(HeroMove);
			return true;
		}
	}
	
	public void RefreshDevices(){
		device1=Singleton<Saves>.use.save("device1");
		device2=Singleton<Saves>.use.save("device2");
		device3=Singleton<Saves>.use.save("device3");
	}
	
	/// <summary>
	/// Uses straight-line distance to the destination, not the remaining path length; within 0.5
	/// units counts as arrived.
	/// </summary>
	bool pathComplete(){
		float pathRemDist=Vector3.Distance(agent.destination,agent.transform.position);
		if(pathRemDist<0.5f || pathRemDist<=0.0f){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Returns true when n1 is nearer than n2 along the NavMesh. An unreachable point counts as
	/// 99990 units, so if both are unreachable or equal, the result is false. It reuses and
	/// overwrites path.
	/// </summary>
	public bool CheckDoor(Vector3 n1,Vector3 n2){
		float f1=0.0f;
		float f2=0.0f;
		if(GetPath(path,agent.transform.position,n1)){
			f1=GetPathLength(path);
		}else{
			f1=99990.0f;
		}
		if(GetPath(path,agent.transform.position,n2)){
			f2=GetPathLength(path);
		}else{
			f2=99990.0f;
		}
		
		if(f1<f2){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Area mask 1 allows only NavMesh area 0. A partial path counts as failure.
	/// </summary>
	bool GetPath(NavMeshPath pathR,Vector3 fromPos,Vector3 toPos){
		pathR.ClearCorners();
		if(!NavMesh.CalculatePath(fromPos,toPos,1,pathR)){
			return false;
		}else{
			if(pathR.status==NavMeshPathStatus.PathComplete){
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Sums the corner-to-corner segments: corners (0,0,0), (3,0,4) and (3,0,10) give 5 + 6 = 11.
	/// Fewer than two corners give 0.
	/// </summary>
	float GetPathLength(NavMeshPath pathR){
		float l=0.0f;
		if(pathR.status!=NavMeshPathStatus.PathInvalid && pathR.corners.Length>1){
			for(i=1;i<pathR.corners.Length;i++) {
				l+=Vector3.Distance(pathR.corners[i-1],pathR.corners[i]);
    		}
		}
		return l;
	}
	
	/// <summary>
	/// First moves to the link start at agent speed, then faces and moves to the end. Within 0.1
	/// units of the end it completes the link and removes itself, so HeroMove can detect the next
	/// link.
	/// </summary>
	void OffMeshMove(){
		if(offFirst){
			agent.transform.rotation = targetRotation;
			if(agent.transform.position!=startPos){
				agent.transform.position=Vector3.MoveTowards(agent.transform.position,startPos,agent.speed*Time.deltaTime);
			}
			if(Vector3.Distance(agent.transform.position,startPos)<0.05f){
				offFirst=false;
				targetRotation = Quaternion.LookRotation(endPos - agent.transform.position, Vector3.up);
      			agent.transform.rotation=targetRotation;
			}
		}else{
			agent.transform.rotation = targetRotation;
			if(agent.transform.position!=endPos){
				agent.transform.position=Vector3.MoveTowards(agent.transform.position,endPos,agent.speed*Time.deltaTime);
			}
			if(Vector3.Distance(agent.transform.position,endPos)<0.1f){
				goLink=false;
				agent.CompleteOffMeshLink();
				Singleton<ManagerFunctions>.use.removeFunction(OffMeshMove);
			}
		}
	}
	
	void SpawnCrackAlert(){
		if(!Main.policeMode){
			alert.Spawn(1);
			Singleton<ManagerFunctions>.use.addFunction(AlertCrackAction);
		}
	}
	
	/// <summary>
	/// The alert ends with an alarm and a level 2 police call when the alert's own action fires or
	/// a crack completes. If cracking stops first, it closes quietly.
	/// </summary>
	void AlertCrackAction(){
		if(alert.DoAction() || crackIsCompleted){
			Singleton<Sounds>.use.So("alarm");
			Main.gameplay.CallPolice(2);
			alert.SetMode(false);
			Singleton<ManagerFunctions>.use.removeFunction(AlertCrackAction);
		}else{
			if(!crackMode){
				alert.SetMode(false);
				Singleton<ManagerFunctions>.use.removeFunction(AlertCrackAction);
			}
		}
	}
	
	/// <summary>
	/// Only acts during a mission. Turning it off closes the alert and stops the watcher.
	/// </summary>
	public void CameraAlert(bool n){
		if(isMission){
			if(n){
				if(!Main.policeMode){
					Singleton<ManagerFunctions>.use.addFunction(CameraAlertRuntime);
					alert.Spawn(2);
				}
			}else{
				alert.SetMode(false);
				Singleton<ManagerFunctions>.use.removeFunction(CameraAlertRuntime);
			}
		}
	}
	
	void CameraAlertRuntime(){
		// Hiding the hero object, as SetHeroClimb does, also triggers the police call.
		if(alert.DoAction() || crackIsCompleted || !gameObject.activeSelf){
			Main.gameplay.CallPolice(1);
			alert.SetMode(false);
			Singleton<ManagerFunctions>.use.removeFunction(CameraAlertRuntime);
		}
	}
	
	/// <summary>
	/// Shows the mission model (hero2) or the normal one (hero1) and takes its Animator. It then
	/// resets every action flag, re-enables the agent and collider and leaves hide mode.
	/// </summary>
	public void SetMission(bool n){
		hero1.SetActive(!n);
		hero2.SetActive(n);
		if(n){
			an=hero2.GetComponent<Animator>();
		}else{
			an=hero1.GetComponent<Animator>();
		}
		specialObjectID=0;
		doActionWaiter=false;
		goLink=false;
		kickMode=false;
		fallMode=false;
		isAction=false;
		isCorner=false;
		isAnimation=false;
		agent.enabled=true;
		clearMode();
		SetIdle();
		isMission=n;
		ModeCollider(true);
		gamepadCopter.SetActive(false);
	}
	
	public void HideObjs(){
		alert.SetMode(false);
		movePoint.SetActive(false);
	}
	
	/// <summary>
	/// Sends the line number to the mission UI in mission mode, otherwise to the hero tab.
	/// </summary>
	public void ToSay(int n){
		if(Main.missionMode){
			mission.ToSay(n);
		}else{
			Main.gameplay.heroTab.ToSay(n);
		}
	}
	
	/// <summary>
	/// n 1 starts a fight: it stops HeroMove and any link crossing, faces p and blocks all moves. n
	/// 2 starts the knockout and, in time, defeat. Each runs once because of its flag; other values
	/// are ignored.
	/// </summary>
	public void KickOff(int n,Vector3 p){
		if(n==1){
			if(!kickMode){
				clearMode();
				Singleton<ManagerFunctions>.use.removeFunction(OffMeshMove);
				Singleton<ManagerFunctions>.use.removeFunction(HeroMove);
				SetAnCross("Fight Idle To Standing Idle",0.3f);
				isAnimation=true;
				kickMode=true;
				agent.ResetPath();
				targetRotation = Quaternion.LookRotation(p - transform.position, Vector3.up);
      			transform.rotation=targetRotation;
				Main.gameplay.world.SetKick();
				Main.gameplay.blockAllMoves=true;
				Main.gameplay.world.isActive=false;
			}
		}else if(n==2){
			if(!fallMode){
				fallMode=true;
				Singleton<Sounds>.use.So("kickHero");
				SetAnCross("Knocked Out",0.3f);
				knockoutTimer=0.0f;
				Singleton<ManagerFunctions>.use.addFunction(KnockedOut);
			}
		}
	}
	
	/// <summary>
	/// The fall sound plays once after 1.3 s, as the timer is pushed to 3.0; defeat follows when it
	/// passes 5.0, about 2 s after the sound.
	/// </summary>
	void KnockedOut(){
		knockoutTimer+=Time.deltaTime;
		if(knockoutTimer>1.3f && knockoutTimer<3.0f){
			Singleton<Sounds>.use.So("fallDead");
			knockoutTimer=3.0f;
		}
		if(knockoutTimer>5.0f){
			Singleton<ManagerFunctions>.use.removeFunction(KnockedOut);
			Main.gameplay.Defeat();
		}
	}
	
	/// <summary>
	/// Hide mode is always the reverse of the collider's enabled state.
	/// </summary>
	public void ModeCollider(bool n){
		hideMode=!n;
		gameObject.GetComponent<CapsuleCollider>().enabled=n;
	}
	
	/// <summary>
	/// The target's height is not flattened, so a target above or below the hero tilts it.
	/// </summary>
	public void LookTo(Vector3 vn3){
		targetRotation = Quaternion.LookRotation(vn3 - agent.transform.position, Vector3.up);
        agent.transform.rotation=targetRotation;
	}
	
	void EndOfCrackComplete(){
		crackIsCompleted=false;
	}
}
