/*
 * Moves the mission talk panel far off screen and shows the copter button while this tutorial is
 * up.
 */
using UnityEngine;
using TMPro;

public class TutorialObjects : MonoBehaviour {
	public TextMeshProUGUI text1;

	Vector3 posTalkPanel;

	void Start() {
		text1.text = Singleton<TorvotoTranslate>.use.gMain (274);
		posTalkPanel = Main.gameplay.mission.talkPanel.transform.position;
		Main.gameplay.mission.talkPanel.transform.position = new Vector3(3000, 3000, 0);
		Main.gameplay.mission.buttonCopter.SetActive (true);
	}

	/// <summary>
	/// Once copter or open mode starts, the saved panel position is restored before
	/// self-destruction.
	/// </summary>
	void Update () {
		if (Main.gameplay.copterMode || Main.openMode) {
			Main.gameplay.mission.talkPanel.transform.position = posTalkPanel;
			Destroy (gameObject);
		}
	}

}
