/*
 * Links a group of BombZone spots to one detonation zone. Start gathers and initialises each spot
 * and creates this zone's own screen icon. Update moves every icon to its world position each
 * frame. When the hero walks into the trigger with every bomb placed, BoomLair(1) starts and
 * ToBoomRuntime counts calls before BoomLair(2). free destroys all icons.
 */
using UnityEngine;

public class BombExpodeZone : DataObj, InterfaceObj {
	public GameObject[] bombs;
	private BombZone[] bombsS;
	private int i, goBoom;
	private GameObject iconBomb;
	private Vector3 screenPosition;

	void Start() {
		init();
		BakePos();
		typeObj = "alone";
		gameObject.GetComponent<MouseConnect>().face = face;
		gameObject.GetComponent<MouseConnect>().SetEnterName = "use";
		gameObject.name = "BombExpodeZoneObj";

		iconBomb = Instantiate(Resources.Load("Prefabs/UI/BombIcon")) as GameObject;
		iconBomb.transform.SetParent(GameObject.Find("Canvas").transform, false);
		iconBomb.transform.localScale = new Vector3(1.0f, 1.0f, 0f);

		// All components are gathered before any Init runs; Init must come before Update, because
		// SetIcon uses the icon Init creates.
		bombsS = new BombZone[bombs.Length];
		for(i = 0; i < bombs.Length; ++ i) {
			bombsS[i] = bombs[i].GetComponent<BombZone>();
		}
		for(i = 0; i < bombsS.Length; ++ i) {
			bombsS[i].Init();
		}
	}

    public void DoAction() {
    }

    public void ShowInfo() {
		gameplay.ShowInfo("bombExpode");
    }
	void Update() {
		for(i = 0; i < bombsS.Length; ++ i) {
			bombsS[i].SetIcon();
		}
		screenPosition = gameObject.transform.position;
		iconBomb.transform.position = Camera.main.WorldToScreenPoint(screenPosition);
	}
	public void free() {
		for(i = 0; i < bombsS.Length; ++ i) {
			bombsS[i].SetIcon2();
		}
		Destroy(iconBomb);
	}
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.name == "Hero") {
			for(i = 0; i < bombsS.Length; ++ i) {
				// Any unplaced bomb makes entry do nothing; with an empty bombs array the
				// detonation starts at once.
				if(!bombsS[i].isPlaced) {
					return;
				}
            }
			goBoom = 0;
			ManagerFunctions.use.addFunction(ToBoomRuntime);
			gameplay.BoomLair(1);
		}
	}
	public void ToBoomRuntime() {
		goBoom ++;
		// Keeps the hero's skin pinned to the agent's next position during the countdown.
		hero.skinT.position = hero.agent.nextPosition;
		// Counts calls, not seconds: Bo§oomLair(2) fires on the 121st call.
		if(goBoom > 120) {
			ManagerFunctions.use.removeFunction(ToBoomRuntime);
			gameplay.BoomLair(2);
		}
    }
}
