using UnityEngine;

/// <summary>
/// A pickup that stays hidden until ToShow activates it. DoAction hands it to the hero once, and
/// IsDone then reports that it was taken. Taked hides it and turns off its collider.
/// </summary>
public class BikeKeys : DataObj, InterfaceObj, InterfaceCheckObj, InterfaceThing {
	private bool isMoved;
	protected bool isThingPlay = true;
	private int type = 91;
	private InterfaceThing thingFace;

	void Start() {
		typeObj = "alone";
		init();
		BakePos();
		gameObject.GetComponent<MouseConnect>().face = face;
		// Hidden at start, so it cannot be clicked until ToShow is called.
		gameObject.SetActive(false);
		thingFace = gameObject.GetComponent<InterfaceThing>();
	}

	public bool IsDone() {
		return isMoved;
	}

	public void DoAction() {
		if(!isMoved) {
			hero.actionType = "thingPlay";
			hero.TakeThing(thingFace, isThingPlay, false);
			// Set right after the hand-off, so later DoAction calls do nothing.
			isMoved = true;
		}
	}

	public void Taked() {
		HideObj();
	}

	public void HideObj() {
		gameObject.GetComponent<BoxCollider>().enabled = false;
		gameObject.SetActive(false);
	}

	public void ToShow() {
		gameObject.SetActive(true);
	}

    public void ShowInfo() {
		gameplay.ShowInfo("bikeKeys");
    }

    public int gType {
		get {return type;}
    }

}
