using UnityEngine;

/// <summary>
/// A spot where a bomb is placed, with its own screen icon. BombExpodeZone calls Init rather than
/// Unity's Start, and it checks isPlaced and drives SetIcon every frame.
/// </summary>
public class BombZone : DataObj, InterfaceObj {
	[HideInInspector]
	public bool isPlaced;
	public bool isFloor2, isFloor1;
	private GameObject iconBomb;
	private Vector3 screenPosition;
    public void Init() {
		init();
		BakePos();
		typeObj = "distract";
		gameObject.GetComponent<MouseConnect>().face = face;
		gameObject.GetComponent<MouseConnect>().SetEnterName = "use";
		iconBomb = Instantiate(Resources.Load("Prefabs/UI/BombIcon")) as GameObject;
		iconBomb.transform.SetParent(GameObject.Find("Canvas").transform, false);
		iconBomb.transform.localScale = new Vector3(1.0f, 1.0f, 0f);
    }

	public void DoAction() {
		// Placing is final: the collider is disabled and the icon hidden, and SetIcon skips placed
		// spots, so the icon stays hidden.
		isPlaced = true;
		typeObj = "alone";
		gameObject.GetComponent<BoxCollider>().enabled = false;
		iconBomb.SetActive(false);
	}

    public void ShowInfo() {
		gameplay.ShowInfo("bombZone");
    }

	public void SetIcon2() {
		Destroy(iconBomb);
	}

	public void SetIcon() {
		if(!isPlaced) {
			screenPosition = gameObject.transform.position;
			iconBomb.transform.position = Camera.main.WorldToScreenPoint(screenPosition);
			// If both floor flags are set, isFloor1 decides because it runs last; with neither
			// set, the icon's visibility is left unchanged.
			if(isFloor2) {
				iconBomb.SetActive(gameplay.floor2State);
			}
			if(isFloor1) {
				iconBomb.SetActive(!gameplay.floor2State);
			}
		}
	}
}
