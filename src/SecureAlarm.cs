using UnityEngine;

/// <summary>
/// An alarm panel that stays locked until cracked. Each ToCrack call subtracts from a counter set
/// by SetCrackValues. At zero it swaps the on and off visuals, clears isSecure and locked, and
/// disables the AlarmBox on signalObj. When unlocked, DoAction shows the alarm camera view; SafeObj
/// reads isSecure.
/// </summary>
public class SecureAlarm : DataObj2, InterfaceObj, InterfaceCrack {
	public Vector3 camPos, camTarget;
	private float crack1, crack2;
	private bool locked = true;
	public bool isSecure;
	private int needKey;
	private GameObject onObj, offObj;
	[HideInInspector]
	public GameObject signalObj;
	
	void Start() {
		init2();
		BakePos();
		gameObject.GetComponent<MouseConnect>().face = face;
		typeObj = "alarm";
		onObj = gameObject.transform.Find("onState").gameObject;
		offObj = gameObject.transform.Find("offState").gameObject;
		onObj.AddComponent<OutlineObj>();
		offObj.SetActive(false);
	}
	public void DoAction() {
		if(locked) {
			hero.OpenChoseDevice(face, faceCrack);
		} else {
			ShowInfo();
		}
	}
	public void ShowInfo() {
		gameplay.ShowAlarm(camPos, camTarget);
	}
    public void SetCrackValues(float n) {
		// Same scaling as SafeObj: n = 0.5 gives 50.
		crack1 = n * 100;
		crack2 = crack1;
    }
    public bool ToCrack(float n) {
		crack1 -= n;
		if(crack1 <= 0f) {
			onObj.SetActive(false);
			offObj.SetActive(true);
			isSecure = false;
			locked = false;
			signalObj.GetComponent<AlarmBox>().ToDisable();
			return true;
		} else {
			return false;
		}
    }
    public override void ClickAction() {
		hero.goToObj(myPos, face, typeObj, myPos2);
    }
    public void InitCrack() {
		crack1 = crack2;
    }

    public bool IsSecure() {
        // The panel never reports itself as secured.
        return false;
    }

    public bool ToOpenViaKey() {
		// Clears isSecure but leaves locked, the visuals and the signal box unchanged.
		isSecure = false;
		return false;
    }
    public float crackValue1 {
		get {return crack1;}
    }
    public float crackValue2 {
		get {return crack2;}
    }
    public int specialKeyID {
		// needKey is never assigned here, so this returns 0.
		get {return needKey;}
    }
    public bool isLocked {
		get {return locked;}
    }
}
