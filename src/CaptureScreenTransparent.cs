using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using UnityEngine.UI;

public class CaptureScreenTransparent : MonoBehaviour {
    #region fields
    private string folderName = "";
	private const string folderBaseName = "Screenshots";
	private GameObject whiteCamGameObject;
    private Camera whiteCam;
    private GameObject blackCamGameObject;
    private Camera blackCam;
    private Camera mainCam;
    private float originalTimescaleTime;
    private int videoFrame = 1;
    private bool done = false;
    private int screenWidth;
    private int screenHeight;
    private Texture2D textureBlack;
    private Texture2D textureWhite;
    private Texture2D textureTransparentBackground;
    private Coroutine co;
    #endregion

    // Start is called before the first frame update
    void Start() {
		mainCam = this.gameObject.GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update() {
		if (!done) {
			if (Input.GetKeyDown(KeyCode.H)) {
				done = true;
				CreateBlackAndWhiteCameras();
				CreateNewFolderForScreenshots();
				CacheAndInitialiseFields();
				co = StartCoroutine(CaptureFrame());
			}
		}
	}

	#region methods
	IEnumerator CaptureFrame() {
		yield return new WaitForEndOfFrame();
		RenderCamToTexture(blackCam, textureBlack);
		RenderCamToTexture(whiteCam, textureWhite);
		CalculateOutputTexture();
		SavePng();
        videoFrame++;
        StopCoroutine(co);
    }

	private void RenderCamToTexture(Camera cam, Texture2D tex) {
		cam.enabled = true;
		cam.Render();
        WriteScreenImageToTexture(tex);
        cam.enabled = false;
	}

	private void CreateBlackAndWhiteCameras() {
		#region create camera that has white background
		whiteCamGameObject = new GameObject(); //unity bug, you sadly cant just do new New<Camera>()...
		whiteCamGameObject.name = "White Background Camera";
		whiteCam = whiteCamGameObject.AddComponent<Camera>();
		whiteCam.CopyFrom(mainCam);
		whiteCam.backgroundColor = Color.white;
		whiteCamGameObject.transform.SetParent(this.gameObject.transform, true);
		#endregion

		#region create camera that has black background
		blackCamGameObject = new GameObject();
		blackCamGameObject.name = "Black Background Camera";
		blackCam = blackCamGameObject.AddComponent<Camera>();
		blackCam.CopyFrom(mainCam);
		blackCam.backgroundColor = Color.black;
		blackCamGameObject.transform.SetParent(this.gameObject.transform, true);
		#endregion
	}

	void CreateNewFolderForScreenshots() {
		this.folderName = folderBaseName;
		Directory.CreateDirectory(this.folderName);
	}

	/// <summary>
	/// capture rendered image of current camera
	/// </summary>
	/// <param name="tex">write image to this texture</param>
	private void WriteScreenImageToTexture(Texture2D tex) {
		tex.ReadPixels(new Rect(0, 0, screenWidth, screenHeight), 0, 0);
		tex.Apply();
    }

	/// <summary>
	/// calculate output texture - this is where the magic happens of calculating the transparency!
	/// </summary>
	private void CalculateOutputTexture() {
		Color pixelTransparent;
		for (int y = 0; y < textureTransparentBackground.height; y++) {
			for (int x = 0; x < textureTransparentBackground.width; x++) {
				//this is how much the alpha changed when the black and white background changed, allowing us to derive the pixel transparency (pretty smart if you ask me)
				float alphaValue = textureWhite.GetPixel(x, y).r - textureBlack.GetPixel(x, y).r;
				alphaValue = 1.0f - alphaValue; //I actually dont understand why this is required...Im sure if the texture was 100% transparent this would not be required, but it works...
												//calculate original colour
				if (alphaValue == 0) { //avoid divide by 0 exception
					pixelTransparent = Color.clear;
				} else {
					pixelTransparent = textureBlack.GetPixel(x, y) / alphaValue;
				}
				pixelTransparent.a = alphaValue;
				textureTransparentBackground.SetPixel(x, y, pixelTransparent);
			}
		}
	}

	private string ShotName() {
		return folderName + "/shot" + videoFrame.ToString() + ".png";

	}

	private void SavePng() {
		string currentName = ShotName();
		bool isFree = true;
		while ((File.Exists(currentName))) {
            videoFrame++;
			currentName = ShotName();
			if (videoFrame > 500) {
				isFree = false;
				print("some goind bed");
				break;
			}

		}
		if (isFree) { print("Saved: " + currentName); }
		byte[] bytes = textureTransparentBackground.EncodeToPNG();
        if (isFree) { File.WriteAllBytes(currentName, bytes); }
        done = false;
		Destroy(whiteCamGameObject);
		Destroy(blackCamGameObject);
		Destroy(textureBlack);
		Destroy(textureWhite);
		Destroy(textureTransparentBackground);
	}
	#endregion

	/// <summary>
	/// cache fields that will be needed for computations, as well as initialising required fields
	/// </summary>
	private void CacheAndInitialiseFields() {
		originalTimescaleTime = Time.timeScale; //remember user set timescale
		screenWidth = Screen.width;
		screenHeight = Screen.height; 
		#region create textures
		this.textureBlack = new Texture2D(screenWidth, screenHeight, TextureFormat.RGB24, false);
		this.textureWhite = new Texture2D(screenWidth, screenHeight, TextureFormat.RGB24, false);
		this.textureTransparentBackground = new Texture2D(screenWidth, screenHeight, TextureFormat.ARGB32, false);
		#endregion
	}
}
