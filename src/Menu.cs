/*
 * Runs the main menu. Start restores the panels, the translated texts, the resolution and the
 * volume sliders from Saves, and the button handlers switch panels, change language or resolution,
 * and start play. ContinueBT and SureYes show the loader, fade the music, and call PlayGame after
 * 0.1 s to choose the Game, Movie or Relax scene. BTsliderBegin and BTsliderEnd toggle dragMode,
 * and while it is set Update moves the dragged slider and writes its volume every frame.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class Menu: MonoBehaviour
{
    public GameObject ButtonsObj;
    public GameObject SettingsObj;
	public GameObject continieBT;
	public GameObject sureTab;
	public GameObject credits;

	public TextMeshProUGUI btText1, btText2, btText3, btText4, btText5, sureText;
	public TextMeshProUGUI text1, text2, text3, text4, textBT, text2BT, creditsText;
	public GameObject[] flags;
	/// <summary>
	/// resLevel indexes Main.FullscreenResolutions when isFull is true and Main.WindowedResolutions
	/// otherwise. resolutionS applies that choice.
	/// </summary>
	ResolutionManager resolutionS;
	int resLevel;
	bool isFull;
	public GameObject isFullimage;
	public TextMeshProUGUI resText;
	bool dragMode;
	float offsetDrag;
	int sliderDragID;
	public RectTransform[] sliders;
	RectTransform rectT;
	Vector3 dragP;
	/// <summary>
	/// Slider track bounds in anchored x. lB means volume 0, rB means volume 1, and distB is the
	/// span between them.
	/// </summary>
	const float lB = -160;
	const float rB = 160;
	const float distB = 320;
	const int nOfLanguages = 5;
	void Start()
	{
		Singleton<LoaderBg>.use.HideLoader();
		// The hotspot (2, 34) is the click point inside the cursor texture, counted in pixels from
		// its top-left corner.
		Cursor.SetCursor(Resources.Load("Textures/UI/cursor/myCursor0001") as Texture2D, new Vector2(2, 34), CursorMode.ForceSoftware);

		Singleton<Music>.use.MusicStart("mainMenu");
        Singleton<Music>.use.SetFadeUp();
		if (Singleton<Saves>.use.save("movieEnd") == 1)
		{
			continieBT.SetActive(true);
		}
		else
		{
			continieBT.SetActive(false);
		}
		sureTab.SetActive(false);
		credits.SetActive(false);
		SettingsObj.SetActive(false);
		// Fonts are set up before UpdateAllTexts writes the translated strings.
		gameObject.GetComponent<ChangeFont>().Init();
		UpdateAllTexts();

		// LoadResolution reads resolutionS, so the component must be fetched first.
		resolutionS = GetComponent<ResolutionManager>();

		LoadResolution();
		// This is the inverse of the mapping in Update: a saved volume v puts the handle at lB +
		// 320·v.
		sliders[0].localPosition = new Vector3(lB + distB * Singleton<Saves>.use.saveF("volumeSFX"), sliders[0].localPosition.y, 0);
		sliders[1].localPosition = new Vector3(lB +distB * Singleton<Saves>.use.saveF("volumeMusic"), sliders[1].localPosition.y, 0);
	}
	public void PlayBT()
	{
		// When progress exists (movieEnd is 1), play asks for confirmation first, because a
		// confirmed start wipes saved data. Otherwise play begins at once.
		if (Singleton<Saves>.use.save("movieEnd") == 1)
		{
			sureTab.SetActive(true);
		}
		else
		{
			ContinueBT();
		}
		
	}

	public void ContinueBT()
	{
		Singleton<LoaderBg>.use.SetLoader();
        Singleton<Music>.use.SetFadeDown();

		Invoke("PlayGame", 0.1f);
	}
	public void SettingsBT()
	{
		ButtonsObj.SetActive(false);
		SettingsObj.SetActive(true);
	}
	public void CreditsBT()
	{
		ButtonsObj.SetActive(false);
		credits.SetActive(true);
	}
	public void ExitBT()
	{
		Application.Quit();
	}
	public void SureYes()
	{
		// Wipes saved progress, then starts play the same way ContinueBT does.
		Singleton<Saves>.use.ClearData();
		Singleton<LoaderBg>.use.SetLoader();
		Singleton<Music>.use.SetFadeDown();
		Invoke("PlayGame", 0.1f);
	}
	public void SureNo()
	{
		sureTab.SetActive(false);
	}

	public void BTsliderBegin(int n)
	{
		SetDrag(n);
	}

	public void BTsliderEnd()
	{
		dragMode = false;
	}

	void SetDrag(int n)
    {
		dragMode = true;
		rectT = sliders[n];
		// The gap between the handle and the cursor is kept for the whole drag, so the handle does
		// not jump under the cursor.
		offsetDrag =  sliders[n].position.x - Input.mousePosition.x;
		sliderDragID = n;
	}

	void PlayGame()
    {
		// An onRelax value of 0 means normal play: the first start shows the Movie scene and later
		// starts load Game. Any other value n loads the scene "Relax" + n.
		if (Singleton<Saves>.use.save("onRelax") == 0)
		{
			if (Singleton<Saves>.use.save("movieEnd") == 1)
			{
				SceneManager.LoadScene("Game");
			}
			else
			{
				// movieEnd is saved before the load, so the next menu visit offers Continue and
				// the next start skips the movie.
				Singleton<Saves>.use.keep("movieEnd", 1);
				
				SceneManager.LoadScene("Movie");
			}
		}
		else
		{
			SceneManager.LoadScene("Relax" + Singleton<Saves>.use.save("onRelax").ToString());
		}
	}

	public void LanguageBT(bool isNext)
	{
		// Languages run from 1 to nOfLanguages and wrap around.
		if (isNext)
		{
			Singleton<Saves>.use.keep("languageGame", Singleton<Saves>.use.save("languageGame")+1);
			if (Singleton<Saves>.use.save("languageGame") > nOfLanguages)
            {
				Singleton<Saves>.use.keep("languageGame", 1);
			}
        }
        else
        {
			Singleton<Saves>.use.keep("languageGame", Singleton<Saves>.use.save("languageGame") - 1);
			if (Singleton<Saves>.use.save("languageGame") < 1)
			{
				Singleton<Saves>.use.keep("languageGame", nOfLanguages);
			}
		}

		// Translations and fonts are reloaded before the texts are rewritten in the new language.
		Singleton<TorvotoTranslate>.use.LoadLanguage();
		gameObject.GetComponent<ChangeFont>().ReInit();

		UpdateAllTexts();
	}
	public void CloseSettingsBT()
	{
		ButtonsObj.SetActive(true);
		SettingsObj.SetActive(false);
		credits.SetActive(false);

	}

	public void SwitchResBT(bool isNext)
    {
		// Steps resLevel through the list for the current mode and wraps at both ends.
		if (isNext)
		{
			resLevel++;

			if (isFull)
			{
				if (resLevel >= Main.FullscreenResolutions.Count)
				{
					resLevel = 0;
				}
			}
			else
			{
				if (resLevel >= Main.WindowedResolutions.Count)
				{
					resLevel = 0;
				}
			}

		}
        else
        {
			resLevel--;
            if (resLevel < 0)
			{
				if (isFull)
				{
					resLevel = Main.FullscreenResolutions.Count - 1;
				}
				else
				{
					resLevel = Main.WindowedResolutions.Count - 1;
				}
			}
		}

        resolutionS.SetResolution(resLevel, isFull);
        Singleton<Saves>.use.keep("settings_currentRes",resLevel);

		ShowCurrentResText();
	}

	void UpdateAllTexts()
	{
		btText1.text = Singleton<TorvotoTranslate>.use.gMain(50);
		btText2.text = Singleton<TorvotoTranslate>.use.gMain(268);
		btText3.text = Singleton<TorvotoTranslate>.use.gMain(52);
		btText4.text = Singleton<TorvotoTranslate>.use.gMain(269);
		btText5.text = Singleton<TorvotoTranslate>.use.gMain(71);
		sureText.text = Singleton<TorvotoTranslate>.use.gMain(267);
		textBT.text = Singleton<TorvotoTranslate>.use.gMain(42);
		text2BT.text = Singleton<TorvotoTranslate>.use.gMain(42);
		text1.text = Singleton<TorvotoTranslate>.use.gMain(270);
		text2.text = Singleton<TorvotoTranslate>.use.gMain(271);
		text3.text = Singleton<TorvotoTranslate>.use.gMain(272);
		text4.text = Singleton<TorvotoTranslate>.use.gMain(273);
		// Shows only the flag for the current language, where flags[0] belongs to language 1.
		for (int i = 0; i < flags.Length; i++)
		{
			flags[i].SetActive(false);
		}

		flags[Singleton<Saves>.use.save("languageGame") - 1].SetActive(true);

        if (Main.isChina)
        {
			creditsText.lineSpacing = 10;
		}
        else
        {
			creditsText.lineSpacing = 21.4f;

		}
	}

	void ShowCurrentResText()
    {
		// If the lookup throws, the text update is retried by Invoke after 1 s, and this repeats
		// until it succeeds.
		try
		{
			if (isFull)
			{
				resText.text = Main.FullscreenResolutions[resolutionS.currFullscreenRes].x.ToString() + "x" + Main.FullscreenResolutions[resolutionS.currFullscreenRes].y.ToString();

			}
			else
			{
				resText.text = Main.WindowedResolutions[resolutionS.currWindowedRes].x.ToString() + "x" + Main.WindowedResolutions[resolutionS.currWindowedRes].y.ToString();

			}
		}
		catch
        {
			Invoke("ShowCurrentResText", 1);
		}


			
	}

	void LoadResolution()
	{
		if (Singleton<Saves>.use.save("settings_isFull") == 1)
		{
			isFull = true;

		}
		else
		{
			isFull = false;
		}
		// A negative saved index falls back to resolutionS.currFullscreenRes. Out-of-range values
		// then wrap: too high becomes 0, and negative becomes the last entry of the current list.
		if (Singleton<Saves>.use.save("settings_currentRes") >= 0)
		{
			resLevel = Singleton<Saves>.use.save("settings_currentRes");

		}
		else
		{
			resLevel = resolutionS.currFullscreenRes;

		}


		if (isFull)
		{
			if (resLevel >= Main.FullscreenResolutions.Count)
			{
				resLevel = 0;
			}
		}
		else
		{
			if (resLevel >= Main.WindowedResolutions.Count)
			{
				resLevel = 0;
			}
		}
		if (resLevel < 0)
		{
			if (isFull)
			{
				resLevel = Main.FullscreenResolutions.Count - 1;
			}
			else
			{
				resLevel = Main.WindowedResolutions.Count - 1;
			}
		}

		UpdateFullIcon();
		ShowCurrentResText();
	}
	public void SwitchFullBT()
    {
		// Switching mode selects the last entry of the new mode's list, applies and saves it, and
		// saves the mode as 1 or 0.
		isFull = !isFull;

        if (isFull)
        {
			resLevel = Main.FullscreenResolutions.Count -1;
		}
        else
        {
			resLevel = Main.WindowedResolutions.Count - 1;
		}
		UpdateFullIcon();

		resolutionS.SetResolution(resLevel, isFull);
		ShowCurrentResText();
        Singleton<Saves>.use.keep("settings_currentRes",resLevel);

        if (isFull)
        {
			Singleton<Saves>.use.keep("settings_isFull", 1);

		}
        else
        {
			Singleton<Saves>.use.keep("settings_isFull", 0);

		}
    }
	void UpdateFullIcon()
    {
		isFullimage.SetActive(isFull);
    }

	void Awake()
    {
		// Awake runs before Start, which reads several Singleton instances, so InitiatorGame is
		// run here when Main.managerDone is not yet set.
		if (!Main.managerDone)
		{
			ScriptableObject.CreateInstance<InitiatorGame>().Init();
		}
        Singleton<ManagerFunctions>.use.isPause = false;
	}

	void Update()
	{
        if (dragMode)
        {
			// The handle follows the cursor x plus offsetDrag and is then clamped to the range
			// from lB to rB in anchored space.
			dragP = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
			dragP.x += offsetDrag;
			rectT.position = new Vector3(dragP.x, rectT.position.y, rectT.position.z);
            if (rectT.anchoredPosition.x > rB)
            {
				rectT.anchoredPosition = new Vector3(rB, rectT.anchoredPosition.y);
			}
			if (rectT.anchoredPosition.x < lB)
			{
				rectT.anchoredPosition = new Vector3(lB, rectT.anchoredPosition.y);
			}

			// Slider 0 controls sound effects and any other slider controls music. The volume is
			// (x + 160) / 320.
			if (sliderDragID == 0)
            {
                if (rectT.anchoredPosition.x > lB)
                {
                    Singleton<Sounds>.use.currentVolume = (rectT.anchoredPosition.x + rB) / distB;
                }
                else
                {
					Singleton<Sounds>.use.currentVolume = 0;
                }


                Singleton<Sounds>.use.soundSource.volume = Singleton<Sounds>.use.currentVolume;
                // The sound volume is saved on every frame of the drag and pushed to the existing
                // audio objects.
                Singleton<Saves>.use.keepF("volumeSFX", Singleton<Sounds>.use.currentVolume);
                Singleton<Sounds>.use.SetVolumeToAudioObj();
			}
			else
            {
                if (rectT.anchoredPosition.x > lB)
                {
                    Singleton<Music>.use.musicSource.volume = (rectT.anchoredPosition.x + rB) / distB;
                }
                else
                {
					Singleton<Music>.use.musicSource.volume = 0;
                }

                Singleton<Music>.use.maxVolume = Singleton<Music>.use.musicSource.volume;
                Singleton<Saves>.use.keepF("volumeMusic", Singleton<Music>.use.musicSource.volume);

            }
		}
	}
}
