/*
 * Shows the end-of-mission results. On a completed mission Spawn saves new per-mission bests,
 * gives crime points and flags for thresholds reached the first time, then registers SetFill as a
 * per-frame function that fades in the result music and animates both bars and amounts from zero.
 * BTclose, or Spawn on an uncompleted mission, restarts world music and closes the results. init
 * must run first.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public class ResultTab : MissionInfo {

	[Header ("Screens")]
	public TextMeshProUGUI moneyTx;
	public TextMeshProUGUI thingsTx;
	public TextMeshProUGUI nameMissionTx;
	public TextMeshProUGUI titleMainTx;
	public TextMeshProUGUI titleTx;
	public TextMeshProUGUI buttonTx;
	public Image scale1;
	public Image scale2;
	public GameObject bestIcon1;
	public GameObject bestIcon2;
	public AudioSource so;
	public AudioClip musicEnd;
	public GameObject missionsPhotos;

	AudioSource music;
	GameObject musicObj;
	ReformerText moneyReformer;

	bool setBest1;
	bool setBest2;
	float waitTime;
	float aim1;
	float aim2;
	float aimProfit1;
	float aimProfit2;
	float lerpF;
	float maxVolume;


	public void init () {
		// The music sits on a separate new GameObject, so deactivating this panel does not stop
		// its source or the fade coroutine ResultMusic runs there.
		musicObj = new GameObject ("MusicEnd");
		musicObj.AddComponent<AudioSource> ();
		musicObj.AddComponent<ResultMusic> ();
		music = musicObj.GetComponent<AudioSource> ();
		music.clip = musicEnd;
		moneyReformer = new ReformerText ();
		
		titleTx.text = Singleton<TorvotoTranslate>.use.gMain(60);
		titleMainTx.text = Singleton<TorvotoTranslate>.use.gMain(40);
		buttonTx.text = Singleton<TorvotoTranslate>.use.gMain(50);
		so.volume = Singleton<Saves> .use.saveF("volumeSFX");
		maxVolume = Singleton<Saves> .use.saveF("volumeMusic");
		SetMode (false);
	}

	public void Spawn () {
		if (Main.gameplay.missionCompleted) {
			SetMode (true);
			planID = Main.missionID;

			// A stolen bike adds a flat 400000 to the things total, and the flag is cleared so it
			// counts once.
			if (Main.bikeStolen) {
				Main.gameplay.levelCounts.stolenThings += 400000;
				Main.bikeStolen = false;
			}

			for (int i = 0; i < missionsPhotos.transform.childCount; i++) {
				missionsPhotos.transform.GetChild (i).gameObject.SetActive (false);
			}
			// planID is a 1-based child index and must lie between 1 and the child count; plan 1
			// shows the first photo.
			missionsPhotos.transform.GetChild (planID - 1).gameObject.SetActive (true);

			Singleton<Music>.use.MusicStop ();
			music.Play ();
			bestIcon1.SetActive (false);
			bestIcon2.SetActive (false);
			nameMissionTx.text = MissionTitle ();
			setBest2 = false;
			setBest1 = false;

			int n = Mathf.CeilToInt(Main.gameplay.levelCounts.stolenThings);
			// A new best adds only the improvement to both totals: stored 300 and new 500 add 200,
			// then 500 is stored. The old best is saved last, so both differences use it.
			if (n > Singleton<Saves>.use.save ("things"+Main.missionID.ToString())) {
				Singleton<Saves>.use.keep ("overallmoney", Singleton<Saves>.use.save("overallmoney") + n - Singleton<Saves>.use.save ("things"+Main.missionID.ToString()));
				Singleton<Saves>.use.keep ("overallmoneySum", Singleton<Saves>.use.save("overallmoneySum") + n - Singleton<Saves>.use.save ("things"+Main.missionID.ToString()));
				Singleton<Saves>.use.keep ("things"+Main.missionID.ToString(), n);
				setBest2 = true;
			}

			n = Mathf.CeilToInt(Main.gameplay.levelCounts.stolenMoney);
			if (n > Singleton<Saves>.use.save ("money"+Main.missionID.ToString())) {
				Singleton<Saves>.use.keep ("overallmoney", Singleton<Saves>.use.save("overallmoney") + n - Singleton<Saves>.use.save ("money"+Main.missionID.ToString()));
				Singleton<Saves>.use.keep ("overallmoneySum", Singleton<Saves>.use.save("overallmoneySum") + n - Singleton<Saves>.use.save ("money"+Main.missionID.ToString()));
				Singleton<Saves>.use.keep ("money"+Main.missionID.ToString(), n);
				setBest1 = true;
			}


			Singleton<ManagerFunctions>.use.addFunction (SetFill);

			// Per-plan flags give each crime point only once; a first run at full money passes
			// both the 50 and 100 checks and adds two.
			if (Main.gameplay.levelCounts.GetMoneyFraction () >= 0.5f && Singleton<Saves> .use.save ("missionMoneyCrime50"+planID.ToString()) == 0) {
				Singleton<Saves> .use.keep ("missionMoneyCrime50"+planID.ToString(), 1);
				UpCrime ();
			}

			if (Main.gameplay.levelCounts.GetMoneyFraction () >= 1f && Singleton<Saves> .use.save ("missionMoneyCrime100"+planID.ToString()) == 0) {
				Singleton<Saves> .use.keep ("missionMoneyCrime100"+planID.ToString(), 1);
				UpCrime ();
			}

			if (Main.gameplay.levelCounts.GetThingsFraction () >= 0.5f && Singleton<Saves> .use.save ("missionThingCrime50"+planID.ToString()) == 0) {
				Singleton<Saves> .use.keep ("missionThingCrime50"+planID.ToString(), 1);
				UpCrime ();
			}

			if (Main.gameplay.levelCounts.GetThingsFraction () >= 1f && Singleton<Saves> .use.save ("missionThingCrime100"+planID.ToString()) == 0) {
				Singleton<Saves> .use.keep ("missionThingCrime100"+planID.ToString(), 1);
				UpCrime ();
			}

			if (Main.gameplay.levelCounts.GetMoneyFraction () >= 1f && Main.gameplay.levelCounts.GetThingsFraction () >= 1f) {
				Singleton<Saves> .use.keep ("goldMission"+planID.ToString(), 1);
				// The achievement id is offset by the plan: plan 3 gives 13.
				Singleton<SteamF>.use.AddAch (10 + planID);
			}

			// For pawnshop 13 the flag also needs stolenbike set to 1.
			if (Main.gameplay.levelCounts.GetMoneyFraction () >= 0.5f && Main.gameplay.levelCounts.GetThingsFraction () >= 0.5f && Singleton<Saves>.use.save("pawnshop") == Main.missionID) {
				if (Singleton<Saves>.use.save("pawnshop") != 13) {
					Singleton<Saves>.use.keep ("pawnshopNext", 1);
				} else {
					if (Singleton<Saves>.use.save ("stolenbike") == 1) {
						Singleton<Saves>.use.keep ("pawnshopNext", 1);
					}
				}
			}


			// Targets for SetFill; the counters reset so a repeated Spawn starts the bars and
			// texts from zero.
			aim1 = Main.gameplay.levelCounts.GetMoneyFraction ();
			aim2 = Main.gameplay.levelCounts.GetThingsFraction ();
			aimProfit1 = Main.gameplay.levelCounts.stolenMoney;
			aimProfit2 = Main.gameplay.levelCounts.stolenThings;
			waitTime = 0;
			lerpF = 0;
			scale2.fillAmount = 0;
			scale1.fillAmount = 0;
			thingsTx.text = "$ 0";
			moneyTx.text = "$ 0";


			// Checked on every completed mission, not only when a new best was recorded.
			if (Singleton<Saves>.use.save ("overallmoneySum") >= 1000000)
				Singleton<SteamF>.use.AddAch (9);

		} else {
			Singleton<Music>.use.MusicStart ("bgWorld");
			Singleton<Music>.use.SetFadeUp ();
			Main.gameplay.CloseResultMission();
		}


	}

	void UpCrime () {
		Singleton<Saves>.use.keep ("crime", Singleton<Saves>.use.save("crime") + 1);
	}

	public void SetMode (bool n) {
		gameObject.SetActive (n);
	}

	/// <summary>
	/// Music volume rises one unit per second up to maxVolume; after a 0.5 second delay lerpF grows
	/// by deltaTime, so the bars and amounts take about a second. At lerpF 0.5 with aimProfit1
	/// 1000, the money text is built from ReformT(500).
	/// </summary>
	void SetFill () {
		waitTime += Time.deltaTime;

		if (music.volume < maxVolume) {
			music.volume += Time.deltaTime;
		} else {
			music.volume = maxVolume;
		}

		if (waitTime > 0.5f) {
			// The counting sound plays only when there is something to count.
			if (so.isPlaying == false && (aim1 > 0 || aim2 > 0)) {
				so.Play ();
			}

			lerpF += Time.deltaTime;
			scale1.fillAmount = Mathf.Lerp (0, aim1, lerpF);
			scale2.fillAmount = Mathf.Lerp (0, aim2, lerpF);
			moneyTx.text = "$ " + moneyReformer.ReformT (Mathf.CeilToInt (Mathf.Lerp (0, aimProfit1, lerpF)));
			thingsTx.text = "$ " + moneyReformer.ReformT (Mathf.CeilToInt (Mathf.Lerp (0, aimProfit2, lerpF)));
			// Unregistering ends the animation; the best icons appear only after the counters
			// finish.
			if (lerpF >= 1f) {
				Singleton<ManagerFunctions>.use.removeFunction (SetFill);
				bestIcon1.SetActive (setBest1);
				bestIcon2.SetActive (setBest2);
				so.Stop ();
			}
		}
	}

	public void BTclose () {
		Singleton<Sounds>.use.So ("click");
		musicObj.GetComponent<ResultMusic> ().StartMusic ();
		so.Stop ();
		Singleton<Music>.use.MusicStart ("bgWorld");
		Singleton<Music>.use.SetFadeUp ();
		Singleton<ManagerFunctions>.use.removeFunction (SetFill);
		Main.gameplay.CloseResultMission();
	}
}
