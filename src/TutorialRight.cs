/*
 * Counts openings of the info panel and after the third saves tutorial3 and removes itself;
 * leaving mission mode also removes it.
 */
using UnityEngine;
using TMPro;

public class TutorialRight : MonoBehaviour {
	public TextMeshProUGUI text1;

	int openCount;
	bool isclicked;
	string textIn = "asdqw";
	
	void Start() {
		text1.text = Singleton<TorvotoTranslate>.use.gMain (29);
		isclicked = false;
	}

	void Update () {
		if (isclicked == true) {
			// A change of info text while open resets the flag, so the next frame counts it as a
			// new opening.
			if (Main.gameplay.infoS.gameObject.activeSelf == false || Main.gameplay.infoS.infoTx.text != textIn) {
				isclicked = false;
			}
		} else {
			if (Main.gameplay.infoS.gameObject.activeSelf == true) {
				openCount += 1;
				isclicked = true;
				textIn = Main.gameplay.infoS.infoTx.text;
				if (openCount > 2) {
					Singleton<Saves> .use.keep ("tutorial3", 1);
				}
			}
		}

		if (Main.missionMode == false || openCount > 2) {
			Destroy (gameObject);
		}
	}

}
