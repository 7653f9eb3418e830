/*
 * Controls the view zone of a security camera. It registers for outlining, shows or hides its zone
 * on request, and while the object named Hero is inside the trigger it keeps the zone visible in
 * the alarm material and reports the alert to the hero.
 */
using UnityEngine;

public class CameraSecure : MonoBehaviour, InterfaceOutline {

	private Hero hero;
	[HideInInspector]
	public GameObject zoneCamera;
	public GameObject CameraBox;
	private Material zoneGreen;
	private Material zoneRed;
	private bool inZone;

	// Use this for initialization
	void Start () {
		Main.gameplay.arrOutline.Add(gameObject.GetComponent<InterfaceOutline>());

		hero = Main.gameplay.hero;
		CameraBox.GetComponent<CameraBox>().Init(gameObject);
		zoneCamera = transform.Find("Zone").gameObject;
		zoneGreen = Resources.Load("Materials/Someobj/" + "CameraZone") as Material;
		zoneRed = Resources.Load("Materials/Someobj/" + "CameraAlarm") as Material;
		ToHide();
	}

	public void SetMode(bool n){
		if(n){
			ToShow();
		} else {
			ToHide();
		}
	}
	
	public void ToHide(){
		// The zone stays visible while the hero is inside it, so SetMode(false) does not hide an
		// active alarm.
		if(!inZone){
			zoneCamera.SetActive(false);
		}
	}

	public void ToShow(){
		zoneCamera.SetActive(true);
	}

	void OnTriggerEnter(Collider col){
		if(col.gameObject.name == "Hero"){
			hero.CameraAlert(true);
			ToShow();
			zoneCamera.GetComponent<MeshRenderer>().material = zoneRed;
			inZone = true;
		}
	}

	void OnTriggerExit(Collider col){
		if(col.gameObject.name == "Hero"){
			// inZone is cleared before ToHide is called, so the zone can actually be hidden on
			// exit.
			inZone = false;
			ToHide();
			hero.CameraAlert(false);
			zoneCamera.GetComponent<MeshRenderer>().material = zoneGreen;
		}
	}
}
