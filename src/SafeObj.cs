using UnityEngine;

/// <summary>
/// A safe or lock door that can be locked, cracked or opened with a key, and animates open and
/// shut. DoAction opens the device chooser while locked; otherwise ToOpen flips direction by status
/// (1 closed, 2 open) and registers RuntimeAction. RuntimeAction lerps either a rotation around y
/// or x, or an x position, between pos1 and pos2 over about a third of a second. SetOpen then
/// updates the nav block, the click box and the colliders of the objects inside. Crack values count
/// down through ToCrack until the lock clears.
/// </summary>
public class SafeObj : DataObj2, InterfaceObj, InterfaceCrack {
	public GameObject surfaceObj;
	public GameObject[] arrIntoObj;
	public bool isY;
	public bool isChangeBox;
	public bool isMove;
	public bool haveBlock;
	public bool isSafeBox;
	public float openPos;
	[HideInInspector]
	public bool isOpen;
	GameObject safeObj;
	GameObject doorOpenNM;
	private NavRoom surface;
	public SecureAlarm secureAlarmS;
	public bool locked;
	public bool secureAlarm;
	public float crack1, crack2;
	public int needKey;
	public string nameSafe;
	[Header("Разные коллайдеры")]
	public bool twoBox;
	public BoxCollider boxClose, boxOpen;
	private int i, status;
	private float timeOpen, pos1, pos2;
	private Vector3 posClose, sizeClose;
	private BoxCollider zoneClick;

	void Start() {
		init2();
		BakePos();
		if(isSafeBox) {
			// typeObj also serves as the info key in ShowInfo.
			typeObj = "safe";
		} else {
			typeObj = "lock";
		}
		status = 1;
		safeObj = gameObject.transform.Find("safeObj").gameObject;
		safeObj.GetComponent<MouseLockConnect>().face = gameObject.GetComponent<InterfaceObj>();
		safeObj.GetComponent<MouseLockConnect>().faceCrack = gameObject.GetComponent<InterfaceCrack>();
		if(haveBlock) {
			doorOpenNM = gameObject.transform.Find("DoorOpenNM").gameObject;
			doorOpenNM.SetActive(false);
			// surface is only assigned when haveBlock is set, and only the haveBlock branch of
			// SetOpen uses it.
			surface = surfaceObj.GetComponent<NavRoom>();
		}
		zoneClick = safeObj.GetComponent<BoxCollider>();
		// Closed click box saved so SetOpen can restore it on closing.
		posClose = zoneClick.center;
		sizeClose = zoneClick.size;
		if(twoBox) {
			boxClose.enabled = true;
			boxOpen.enabled = false;
		}
		// Objects inside stay unclickable until the door finishes opening.
		IntoObj(false);
	}

	public override void ClickAction() {
		hero.goToObj(myPos, face, typeObj, myPos2);
	}

	public void ShowInfo() {
		gameplay.ShowInfo(typeObj);
	}

	public void DoAction() {
		if(locked) {
			hero.OpenChoseDevice(face, faceCrack);
		} else {
			ToOpen();
		}
	}

	private void ToOpen() {
		timeOpen = 0f;
		// Opening lerps 0 to openPos; closing lerps from the stored pos2 back to 0.
		if(status == 1) {
			pos1 = 0f;
			pos2 = openPos;
			if(nameSafe == "cash") {
				Sounds.use.So("openCash");
			} else if(nameSafe == "safe") {
				Sounds.use.So("openSafe");
			}
			if(twoBox) {
				boxClose.enabled = false;
				boxOpen.enabled = true;
			}
		} else if(status == 2) {
			pos1 = pos2;
			pos2 = 0f;
			if(twoBox) {
				boxClose.enabled = true;
				boxOpen.enabled = false;
			}
		}
		ManagerFunctions.use.addFunction(RuntimeAction);
	}

	/// <summary>
	/// Clears the lock and starts opening; it always returns false.
	/// </summary>
	public bool ToOpenViaKey() {
		locked = false;
		ToOpen();
		return false;
	}
	private void SetMeshes(GameObject objM, bool n) {
		if(n) {surface.NewNavMesh(objM);} else {surface.ToHide(objM);}
	}
	private void SetOpen(bool n) {
		if(haveBlock) {
			SetMeshes(doorOpenNM, n);
			surface.BuildNavMesh();
		}
		isOpen = n;
		if(isChangeBox) {
			if(n) {
				zoneClick.center = gameObject.GetComponent<SafePos>().posOpened;
				zoneClick.size = gameObject.GetComponent<SafePos>().sizeOpened;
			} else {
				zoneClick.center = posClose;
				zoneClick.size = sizeClose;
			}
		}
		IntoObj(n);
	}
	private void IntoObj(bool n) {
		for(i = 0; i < arrIntoObj.Length; ++ i) {
			arrIntoObj[i].GetComponent<BoxCollider>().enabled = n;
		}
	}
	private void RuntimeAction() {
		// timeOpen grows 3 per second, so a move takes about 0.33 s; Mathf.Lerp clamps past 1.
		timeOpen += 3f * Time.deltaTime;
		if(!isMove) {
			if(isY) {
				safeObj.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos1, pos2, timeOpen), 0f));
				
			} else {
				safeObj.transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Lerp(pos1, pos2, timeOpen), 0f, 0f));
			}
		} else {
			safeObj.transform.localPosition = new Vector3(Mathf.Lerp(pos1, pos2, timeOpen), safeObj.transform.localPosition.y, safeObj.transform.localPosition.z);
		}
		if(timeOpen >= 1f) {
			// The finished direction is read from pos2: with openPos of 0, the end of an opening
			// takes the closed branch.
			if(pos2 != 0f) {
				status = 2;
				SetOpen(true);
			} else {
				status = 1;
				SetOpen(false);
			}
			ManagerFunctions.use.removeFunction(RuntimeAction);
		}
	}
	public void InitCrack() {
		// Resets progress to the full value saved by SetCrackValues.
		crack1 = crack2;
	}
	public void SetCrackValues(float n) {
		// n is scaled by 100: n = 0.5 gives 50 points for ToCrack to wear down.
		crack1 = n * 100;
		crack2 = crack1;
	}
	public bool ToCrack(float n) {
		// Reaching zero only unlocks and returns true; opening still needs DoAction.
		crack1 -= n;
		if(crack1 <= 0f) {
			locked = false;
			return true;
		} else {
			return false;
		}
	}
	public bool IsSecure() {
		// True only when this safe is tied to an alarm and that alarm still has isSecure set.
		if(secureAlarm && secureAlarmS.isSecure) {return true;} else {return false;}
	}
	public float crackValue1 {
		get {return crack1;}
	}
	public float crackValue2 {
		get {return crack2;}
	}
	public int specialKeyID {
		get {return needKey;}
    }
    public bool isLocked {
		get {return locked;}
    }
}
