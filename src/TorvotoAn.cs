/*
 * Plays the intro splash. A spot light widens, a letter spins, then sweeps right and back left
 * while text and a wall of small cubes appear, and finally the cubes drop under gravity in random
 * order. Update runs the sequence as a status state machine advanced by time. A second mouse click
 * or the Cancel axis skips ahead, and once loading starts the Menu scene is loaded a few frames
 * later.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TorvotoAn : MonoBehaviour {
	public GameObject torvotoLetter;
	public GameObject words;
	public GameObject light1;
	public GameObject light2;
	public GameObject overBG;

	/// <summary>
	/// arrCube holds every spawned cube. arrCubeID lists the indices of cubes not yet released and
	/// shrinks as they fall.
	/// </summary>
	private List<GameObject> arrCube = new List<GameObject>();
	private List<int> arrCubeID = new List<int>();
	private int i;
	private int i2;
	private int status = 1;
	private float timeAn;
	private Vector3 overPos;
	private GameObject wall;
	private bool SetToUseGravity;
	private float nextSet;
	public AudioSource so;
	private int nOfClicks;
	private bool loadNextScene;

	/// <summary>
	/// Builds the shared managers through InitiatorGame when Main.managerDone is false, before
	/// Start uses LoaderBg.
	/// </summary>
	void Awake(){
		if(!Main.managerDone){
			ScriptableObject.CreateInstance<InitiatorGame>().Init();
		}
	}

	// Start is called before the first frame update
	void Start() {
		loadNextScene = false;
		overPos = overBG.transform.position;
		wall = new GameObject();
		Spawn();
		Singleton<LoaderBg>.use.HideLoader();
	}

	/// <summary>
	/// Resets every object to its starting state and rebuilds the wall. Old cubes are destroyed and
	/// both lists cleared first, so calling it again does not leave duplicates.
	/// </summary>
	private void Spawn() {
		SetToUseGravity = false;
		words.SetActive(false);
		light2.SetActive(false);
		overBG.SetActive(false);
		status = 0;
		timeAn = 0;
		light1.SetActive(true);
		light1.GetComponent<Light>().range = 0f;
		light1.transform.position = new Vector3(0, 0.89f, -2.74f);
		torvotoLetter.transform.position = new Vector3(0, 0, -0.5f);
		torvotoLetter.transform.eulerAngles = new Vector3(0, 180f, 0);
		overBG.transform.position = overPos;

		int n = 0;
		for(i= 0; i < arrCube.Count; i++) {
			GameObject.Destroy(arrCube[i]);
		}
		arrCube.Clear();
		arrCubeID.Clear();
		// Builds two bands of 38 columns by 9 rows, 684 cubes at 0.1 spacing. The first band
		// covers y from 1.74 to 0.94, the second continues from 0.84 to 0.04, and x runs from
		// -0.951 to 2.749.
		for(i = 1; i<= 38; i++) {
			for(i2 = 1; i2 <= 9; i2++) {
			GameObject g = Instantiate(Resources.Load("Prefabs/Roads/"+"Cube1"),wall.transform,true) as GameObject;
				g.transform.position = new Vector3(-0.951f + (i-1) * 0.1f, 1.74f - (i2-1) * 0.1f, -0.21f);
				arrCube.Add(g);
				arrCubeID.Add(n);
				n++;
			}
		}
		for(i= 1; i <= 38; i++) {
			for(i2= 1; i2 <= 9; i2++) {
			GameObject g = Instantiate(Resources.Load("Prefabs/Roads/"+"Cube2"),wall.transform,true) as GameObject;
				g.transform.position = new Vector3(-0.951f + (i-1) * 0.1f, 1.74f - (i2+8) * 0.1f, -0.21f);
				arrCube.Add(g);
				arrCubeID.Add(n);
				n++;
			}
		}
		wall.SetActive(false);
	}

	private void ToNextScene(){
		Singleton<LoaderBg>.use.SetLoader();
		loadNextScene = true;
		nOfClicks = 0;
		so.Stop();
		status = 999;
	}

	// Update is called once per frame
	void Update() {
		// After ToNextScene, nOfClicks counts frames instead of clicks, so Menu loads on the
		// fourth frame, after the loader has been shown.
		if(loadNextScene){
			nOfClicks++;
			if(nOfClicks>3){
				SceneManager.LoadScene("Menu");
			}
		} else {
		if(Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) {
			nOfClicks++;
			// The first click is only counted; the second click skips the intro.
			if(nOfClicks>1){
				ToNextScene();
				return;
			}
		}
		if(Input.GetAxis("Cancel")>0){
			ToNextScene();
			return;
		}
		if(SetToUseGravity){
			nextSet-= Time.deltaTime;
			if(nextSet<0){
				nextSet = 0.016666668f;
				// Each step, roughly every 1/60 second, releases up to 20 random cubes still in
				// arrCubeID and removes them from it, so each cube is dropped only once. WakeUp
				// wakes each body as its gravity is turned on.
				for(i = 0; i < 20; i++){
					i2 = _rnd(arrCubeID.Count);
					arrCube[arrCubeID[i2]].GetComponent<Rigidbody>().useGravity = true;
					arrCube[arrCubeID[i2]].GetComponent<Rigidbody>().WakeUp();
					arrCube[arrCubeID[i2]].transform.position = new Vector3(arrCube[arrCubeID[i2]].transform.position.x,arrCube[arrCubeID[i2]].transform.position.y + 0.01f,arrCube[arrCubeID[i2]].transform.position.z) ;
					arrCubeID.RemoveAt(i2);
					if(arrCubeID.Count == 0){
						break;
					}
				}
			}
			if(arrCubeID.Count == 0){
				SetToUseGravity = false;
			}
		}
		if(status == 0) {
			timeAn+=Time.deltaTime;
			if(timeAn>0.5f){
				status = 1;
				timeAn = 0;
				so.Play();
			}
		}
		else if(status == 1) {
			// The light's range grows by 48 per second, so reaching 15 takes about 0.31 seconds.
			light1.GetComponent<Light>().range+=48*Time.deltaTime;
			if(light1.GetComponent<Light>().range>=15) {
				status = 2;
				timeAn = 0;
			}
		}
		else if(status == 2) {
			torvotoLetter.transform.Rotate(300f * Time.deltaTime * Vector3.up );
			// Here timeAn counts degrees rather than seconds, so one full turn at 300 degrees per
			// second takes 1.2 seconds before the angle is reset.
			timeAn+=300f * Time.deltaTime;
			if(timeAn>=360){
				status = 3;
				torvotoLetter.transform.eulerAngles = new Vector3(0,180f,0);
			}
		}
		else if(status == 3) {
			float speed = 12f;
			// The letter faces 180 degrees about Y, so its local left is world +x. That is why the
			// check is on x rising past 3.7.
			torvotoLetter.transform.Translate(speed * Time.deltaTime * Vector3.left );
			light1.transform.Translate(speed * Time.deltaTime * Vector3.right );
			if(torvotoLetter.transform.position.x>3.7f) {
				status = 4;
				words.SetActive(true);
				wall.SetActive(true);
				overBG.SetActive(true);
			}
		}
		else if(status == 4) {
			float speed = 10.8f;
			torvotoLetter.transform.Translate(speed * Time.deltaTime * Vector3.right );
			light1.transform.Translate(speed * Time.deltaTime * Vector3.left );
			overBG.transform.Translate(speed * Time.deltaTime * Vector3.left );
			// The wall starts falling once the letter passes x = -0.1 on its way left. The letter
			// is clamped at -1.951, where the next stage begins.
			if(torvotoLetter.transform.position.x<-0.1f){
				SetToUseGravity = true;
			}
			if(torvotoLetter.transform.position.x<-1.951f){
				torvotoLetter.transform.position = new Vector3(-1.951f, torvotoLetter.transform.position.y, torvotoLetter.transform.position.z);
				light1.SetActive(false);
				light2.SetActive(true);
				overBG.SetActive(false);
				timeAn = 0;
				status = 5;
				SetToUseGravity = true;
			}
		}
		else if(status == 5) {
			// Statuses 5 and 6 are plain waits of 1.5 and 2 seconds before ToNextScene starts
			// loading the menu.
			timeAn+=Time.deltaTime;
			if(timeAn>1.5f){
				status = 6;
				timeAn = 0;
			}
		}
		else if(status == 6) {
			timeAn+=Time.deltaTime;
			if(timeAn>2){
				status = 7;
				timeAn = 0;
				ToNextScene();
			}
		}
		}
	}

	/// <summary>
	/// Scales Random.value by n and floors the result to pick a position in arrCubeID.
	/// </summary>
	protected int _rnd(int n) {
		return Mathf.FloorToInt(UnityEngine.Random.value * n);
	}
}
