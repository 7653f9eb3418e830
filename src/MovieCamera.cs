/*
 * Plays a scripted scene: it sets up game services, then exposes public steps that switch hero
 * animations, show translated caption lines, play music and sounds, and finally load the "Game"
 * scene. Awake calls InitiatorGame.Init only while Main.managerDone is false. Start then hides the
 * loader, starts the "bgWorld" track and fades it up.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MovieCamera : MonoBehaviour
{
	public Animator heroAn;
	public TextMeshProUGUI textMeshProUgui;
	public AudioSource musicClip;
	public AudioSource musicClip2;
	private void Awake()
	{
		// The check runs in Awake, so any initialization finishes before Start uses the Singleton
		// services.
		if (!Main.managerDone)
		{
			ScriptableObject.CreateInstance<InitiatorGame>().Init();
		}
	}

	void Start()
	{
		Singleton<LoaderBg>.use.HideLoader();
		gameObject.GetComponent<ChangeFont>().Init();
		Singleton<Music>.use.MusicStart("bgWorld");
		Singleton<Music>.use.maxVolume = 1f;
		Singleton<Music>.use.SetFadeUp();
	}

	/// <summary>
	/// Starts the closing clip, then stops both musicClip and the global Music track, leaving only
	/// musicClip2 playing.
	/// </summary>
	public void EndSoundPlay()
	{
		musicClip2.Play();
		MusicStop();
		Singleton<Music>.use.MusicStop();
	}
		
	public void MusicPlay()
	{
		musicClip.Play();
	}

	public void MusicStop()
	{
		musicClip.Stop();
	}
		
	public void HeroOpenDoor()
	{
		// The crossfade blends into the state over 0.2 seconds instead of cutting.
		heroAn.CrossFadeInFixedTime("OpenDoor", 0.2f);
	}

	public void HeroLook()
	{
		heroAn.CrossFadeInFixedTime("Look", 0.2f);
	}

	public void HeroIdle()
	{
		heroAn.CrossFadeInFixedTime("Idle", 0.2f);
	}

	public void HeroIdleStay()
	{
		// Play with layer -1 and time 0 jumps straight to the state's start without blending, even
		// if it is already playing.
		heroAn.Play("IdleStay",-1,0f);
	}
	public void HeroIdleNoActions()
	{
		heroAn.Play("IdleNoAction",-1,0f);
	}
	
	
	public void HeroWalk()
	{
		heroAn.Play("Walk",-1,0f);
	}
	public void HeroTalk()
	{
		heroAn.CrossFadeInFixedTime("talk", 0.2f);
	}
		
	public void HideText() => textMeshProUgui.gameObject.SetActive(false);

	/// <summary>
	/// Each TextN call reactivates the label first, so it shows again after HideText, then sets
	/// translated entry 260 to 266.
	/// </summary>
	public void Text1()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(260);
	}
		
	public void Text2()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(261);
	}
		
	public void Text3()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(262);
	}
		
	public void Text4()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(263);
	}

	public void Text5()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(264);
	}

	public void Text6()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(265);
	}
		
	public void Text7()
	{
		textMeshProUgui.gameObject.SetActive(true);
		textMeshProUgui.text = Singleton<TorvotoTranslate>.use.gMain(266);
	}
		
	public void SoundDoor()
	{
		Singleton<Sounds>.use.So("doorOpen");
	}

	public void SoundEnd()
	{
		Singleton<Sounds>.use.So("picklockMovie");
	}

	public void SetLoader()
	{
		Singleton<LoaderBg>.use.SetLoader();
	}
		
	public void EndMovie()
	{
		// Loading by name in the default single mode replaces the current scene.
		SceneManager.LoadScene("Game");
	}
}
