/*
 * Fills three tutorial labels from translation entries on start and destroys its object as soon as
 * mission mode is off.
 */
using UnityEngine;
using TMPro;

public class TutorialMove : MonoBehaviour {
	public TextMeshProUGUI text1;
	public TextMeshProUGUI text2;
	public TextMeshProUGUI text3;

	void Start() {
		text1.text = Singleton<TorvotoTranslate>.use.gMain (275);
		text2.text = Singleton<TorvotoTranslate>.use.gMain (276);
		text3.text = Singleton<TorvotoTranslate>.use.gMain (277);
	}

	void Update () {
		if (Main.missionMode == false)
			Destroy (gameObject);
	}

}
