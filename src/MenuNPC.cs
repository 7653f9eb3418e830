/*
 * Plays the Animator state named by anName from its start whenever StartAn is called.
 */
using UnityEngine;

public class MenuNPC : MonoBehaviour {
	public string anName;
	public void StartAn() {
		GetComponent<Animator>().Play(anName,-1,0);
	}
}
