/*
 * Fades the result music out after StartMusic: each frame the volume drops by half a unit per
 * second, and once it falls to 0.05 or below the source stops.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResultMusic : MonoBehaviour {
	AudioSource music;

	void Start() {
		music = GetComponent<AudioSource> ();
	}

	public void StartMusic () {
		StartCoroutine ("EndMusic");
	}

	IEnumerator EndMusic () {
		while (true) {
			music.volume -= Time.deltaTime * 0.5f;
			if (music.volume <= 0.05f) {
				music.Stop ();
				StopCoroutine ("EndMusic");
				yield return null;
			} else {
				yield return new WaitForEndOfFrame ();
			}
		}
	}
}
