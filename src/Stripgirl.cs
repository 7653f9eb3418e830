/*
 * Plays the "StripDance1" animation from its start when the object starts.
 */
using UnityEngine;

public class Stripgirl : MonoBehaviour {
	private Animator an;
	void Start () {
		an = this.gameObject.GetComponent<Animator> ();
		an.Play ("StripDance1", -1, 0);
	}
}
