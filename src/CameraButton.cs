/*
 * Wall switch that turns a security camera and its box on or off when the hero reaches it. If the
 * switch is locked, it must be cracked with a device first. Crack progress counts down from crack2
 * through ToCrack, and reaching zero unlocks the switch and flips it. Start must run before
 * DoAction, which uses the on and off objects that Start caches.
 */
using UnityEngine;

public class CameraButton : DataObj2, InterfaceObj, InterfaceCrack {

	public GameObject secureCamera;
	public GameObject secureCameraBox;
	private GameObject cameraObj;
	private GameObject onObj;
	private GameObject offObj;
	[HideInInspector]
	public SecureAlarm secureAlarmS;
	public int type = 1; //0 - hand //1 - device
	public bool locked;
	/// <summary>
	/// Starts true, so the first DoAction turns the camera off. The colliders on both the camera
	/// and its box follow this flag.
	/// </summary>
	private bool isEnable = true;
	public bool secureAlarm;
	public float crack1;
	public float crack2;
	public int needKey;

	// Use this for initialization
	void Start() {
		init2();
		BakePos();
		typeObj = "cameraButton";
		cameraObj = transform.Find("CameraButton").gameObject;
		cameraObj.GetComponent<MouseConnect>().face = face;
		onObj = cameraObj.transform.Find("onState").gameObject;
		offObj = cameraObj.transform.Find("offState").gameObject;		
		// The box starts in its on state, which matches isEnable and the hiding of offObj at the
		// end of Start.
		secureCameraBox.transform.Find("offState").gameObject.SetActive(false);
		secureCameraBox.GetComponent<CameraBox>().type = type;
		GameObject g = gameObject.transform.GetChild(0).gameObject;
		g.transform.GetChild(0).gameObject.AddComponent<OutlineObj>();
		g.transform.GetChild(1).gameObject.AddComponent<OutlineObj>();
		offObj.SetActive(false);
	}

	public override void ClickAction(){
		hero.goToObj(myPos, face, typeObj, myPos2);
	}

	public void DoAction(){
		// While locked, the switch only opens device selection, passing the inherited face and
		// faceCrack values.
		if(locked){
			hero.OpenChoseDevice(face, faceCrack);
			return;
		}
		isEnable =! isEnable;
		secureCamera.GetComponent<BoxCollider>().enabled = isEnable;
		secureCameraBox.GetComponent<BoxCollider>().enabled = isEnable;
		onObj.SetActive(isEnable);
		offObj.SetActive(!isEnable);
		secureCameraBox.transform.Find("onState").gameObject.SetActive(isEnable);
		secureCameraBox.transform.Find("offState").gameObject.SetActive(!isEnable);
	}

	public void ShowInfo(){
		gameplay.ShowInfo2(typeObj, type);
	}

	public void InitCrack(){
		crack1 = crack2;
	}

	public bool ToOpenViaKey(){
		return false;
	}

	public void SetCrackValues(float n){
		// Scales by 100 and stores the result as both the current and the full value. For example,
		// n = 0.5 gives 50 and 50, so InitCrack can later restore crack1.
		crack1 = n * 100;
		crack2 = crack1;
	}

	public bool ToCrack(float n){
		crack1 -= n;
		// Unlocking calls DoAction at once, so a successful crack also flips the camera's state.
		if(crack1 <= 0){
			locked = false;
			DoAction();
			return true;
		}
		return false;
	}

	public bool IsSecure(){
		// Both flags must be set. Because of short-circuit evaluation, secureAlarmS is only read
		// when secureAlarm is true.
		return secureAlarm && secureAlarmS.isSecure;
	}

	public float crackValue1 {
		get {
			return crack1;
		}
	}

	public float crackValue2 {
		get {
			return crack2;
		}
	}

	public int specialKeyID {
		get {
			return needKey;
		}
	}

	public bool isLocked {
		get {
			return locked;
		}
	}
}
