/*
 * Drives the pause panel: init stores the background box and fills labels, and SetMode shows or
 * hides the panel and relabels the buttons from the onRelax save and the mission and office modes.
 * In mission mode EndMission and RestartMission open a confirmation table and record in sureEnd
 * what EndYes should do, while EndNo just closes it. Scene changes go through GoToScene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class PauseMenu : MonoBehaviour {
	[Header("Screens")]
	public TextMeshProUGUI sureText;
	public TextMeshProUGUI backText;
	public TextMeshProUGUI restartText;
	public TextMeshProUGUI endText;
	public GameObject tableEnd;
	public GameObject allBT;
	public GameObject endBT;
	public GameObject restartBT;

	GameObject boxBG;
	bool sureEnd;
	int i;

	/// <summary>
	/// init must run before any other method, since SetMode and BackToGame use boxBG.
	/// </summary>
	public void init (GameObject _boxBG) {
		boxBG = _boxBG;
		tableEnd.SetActive (false);
		backText.text = Singleton<TorvotoTranslate>.use.gMain (50);
		restartText.text = Singleton<TorvotoTranslate>.use.gMain (49);
		endText.text = Singleton<TorvotoTranslate>.use.gMain (51);
		SetMode (false);
	}

	// Если нужно - выключить/включить игровой объект
	public void SetMode (bool n) {
		boxBG.SetActive(n);
		gameObject.SetActive (n);
		tableEnd.SetActive (false);
		// When onRelax is nonzero both buttons get other labels and the end button stays visible;
		// otherwise it is shown only in mission mode.
		if (Singleton<Saves>.use.save("onRelax") == 0) {
			endText.text = Singleton<TorvotoTranslate>.use.gMain(51);
			if (!Main.missionMode) {
				if (Main.officeMode) {
					restartText.text = Singleton<TorvotoTranslate>.use.gMain(138);
					endBT.SetActive (false);
				} else {
					restartText.text = Singleton<TorvotoTranslate>.use.gMain(71);
					endBT.SetActive (false);
				}
			} else {
				restartText.text = Singleton<TorvotoTranslate>.use.gMain(49);
				endBT.SetActive (true);
			}
		} else {
			restartText.text = Singleton<TorvotoTranslate>.use.gMain(27);
			endText.text = Singleton<TorvotoTranslate>.use.gMain(71);
			endBT.SetActive (true);
		}

		ShowButtons (n);
	}
	public void BackToGame () {
		Singleton<Sounds>.use.So("click");
		if (Singleton<Saves>.use.save("onRelax") == 0) {
			Main.gameplay.OpenPauseMenu ();
		} else {
			boxBG.GetComponent<Relax> ().ClosePause ();
		}
		
	}

	public void EndMission () {
		Singleton<Sounds>.use.So ("click");
		if (Singleton<Saves>.use.save("onRelax") == 0) {
			if (Main.missionMode) {
				tableEnd.SetActive (true);
				sureText.text = Singleton<TorvotoTranslate>.use.gMain (56);
				ShowButtons (false);
				// Remembered so that EndYes rejects the mission instead of restarting it.
				sureEnd = true;
			}
		} else {
			Main.openMode = true;
			Main.officeMode = false;
			Singleton<ManagerFunctions>.use.ClearAll ();
			StartCoroutine (GoToScene ("Menu"));
		}
	}

	/// <summary>
	/// The 0.2 second wait lets the loader and the music fade start before LoadScene replaces the
	/// scene.
	/// </summary>
	IEnumerator GoToScene (string n) {
		Singleton<LoaderBg>.use.SetLoader ();
		Singleton<Music>.use.SetFadeDown ();
		yield return new WaitForSeconds (0.2f);
		SceneManager.LoadScene (n);
	}

	public void RestartMission () {
		Singleton<Sounds>.use.So("click");
		if (Singleton<Saves>.use.save ("onRelax") == 0) {
			if (Main.missionMode) {
				tableEnd.SetActive(true);
				sureText.text = Singleton<TorvotoTranslate>.use.gMain(121);
				ShowButtons(false);
				sureEnd = false;
			} else {
				// Outside missions and office mode this calls ManagerFunctions.ClearAll, unpauses
				// the world and returns to the Menu scene.
				if (!Main.officeMode) {
					Singleton<ManagerFunctions>.use.ClearAll ();
					Main.gameplay.world.SetPause (false);
					StartCoroutine (GoToScene ("Menu"));
				} else {
					Main.gameplay.OpenPauseMenu();
					tableEnd.SetActive(false);
					Main.gameplay.OfficeRejected ();
					SetMode (false);
				}
			}
		} else {
			Main.openMode = true;
			Main.officeMode = false;
			// Clearing onRelax before loading Game makes the next SetMode take the non-relax
			// branch.
			Singleton<Saves>.use.keep ("onRelax", 0);
			StartCoroutine (GoToScene ("Game"));
		}
	}

	private void ShowButtons (bool n) {
		allBT.SetActive (n);
	}


	public void EndYes () {
		Singleton<Sounds>.use.So ("click");
		tableEnd.SetActive (false);
		ShowButtons (true);
		Main.gameplay.OpenPauseMenu();
		// sureEnd was set by EndMission (true) or RestartMission (false) when the confirmation
		// opened.
		if (sureEnd) {
			Main.gameplay.MissionRejected ();
		} else {
			Main.gameplay.RestartMission ();
		}
		SetMode (false);
	}

	public void EndNo () {
		Singleton<Sounds>.use.So ("click");
		tableEnd.SetActive (false);
		ShowButtons (true);
		Main.gameplay.OpenPauseMenu ();
		SetMode (false);
	}
}
