/*
 * Swaps the font on every TextMeshProUGUI found through Resources.FindObjectsOfTypeAll, which also
 * returns inactive objects and loaded assets: the China font when Main.isChina is set, otherwise
 * the main font, which only ReInit applies.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class ChangeFont : MonoBehaviour {


	/// <summary>
	/// Outside China mode Init changes nothing, so texts keep whatever fonts they already have.
	/// </summary>
	public void Init () {
		if (Main.isChina) {
			SetChina ();
		}
	}

	public void ReInit () {
		if (Main.isChina) {
			SetChina ();
		} else {
			List<GameObject> allObjects = new List<GameObject> ();
			foreach (GameObject go in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[]) {
				allObjects.Add(go);
			}

			foreach (GameObject go in allObjects) {
				if (Main.HasComponent <TextMeshProUGUI>(go))
					go.GetComponent<TextMeshProUGUI>().font = Singleton<TorvotoTranslate>.use.mainFont;
			}
			allObjects.Clear ();
		}
	}

	void SetChina() {
		List<GameObject> allObjects = new List<GameObject> ();
		foreach (GameObject go in Resources.FindObjectsOfTypeAll(typeof(GameObject)) as GameObject[]) {
			allObjects.Add(go);
		}
		foreach (GameObject go in allObjects) {
			if (Main.HasComponent <TextMeshProUGUI>(go))
				go.GetComponent<TextMeshProUGUI>().font = Singleton<TorvotoTranslate>.use.chinaFont;
		}
		allObjects.Clear ();
	}
}
