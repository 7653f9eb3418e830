/*
 * Fills the mission preview panel shown over the map. Spawn sets Main.missionID and the mission
 * title, then reads the title, description and saved results through the inherited MissionInfo
 * members. It marks the map inactive so other slot clicks are ignored while the panel is open.
 * ToBack and StartMission end the preview, either handing control back to the map or starting the
 * mission through it.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PreviewMission : MissionInfo {

    public TextMeshProUGUI desTx, nameTx, moneyTx, thingsTx, startText, backText;
    public Image scale1, scale2;

    public GameObject missionsPhotos;

    private Map map;

    public void init (Map _map) {
        map = _map;
        startText.text = Singleton<TorvotoTranslate>.use.gMain (41);
        backText.text = Singleton<TorvotoTranslate>.use.gMain (42);
        gameObject.SetActive (false);

    }

    public void Spawn (int n) {
        gameObject.SetActive (true);
        map.isActive = false;

        planID = n;

        // The global mission id is set before the title, description and CountResults calls below,
        // which is the same order HeroTab uses to score each mission.
        Main.missionID = n;

        Main.titleMission = MissionTitleID ();

        if (Main.isChina) {
            desTx.lineSpacing = -15;
        }

        nameTx.text = MissionTitle ();

        desTx.text = MissionDes ();

        Main.gameplay.levelCounts.CountResults ();
        scale2.fillAmount = Main.gameplay.levelCounts.GetThingsFraction ();
        scale1.fillAmount = Main.gameplay.levelCounts.GetMoneyFraction ();

        // A full fraction turns the matching amount yellow, to show that category is complete.
        if (Main.gameplay.levelCounts.GetThingsFraction () >= 1)
            thingsTx.color = new Color (228 / 255f, 225 / 255f, 0);
        else
            thingsTx.color = new Color (255, 255, 255);

        if (Main.gameplay.levelCounts.GetMoneyFraction () >= 1)
            moneyTx.color = new Color (228 / 255f, 225 / 255f, 0);
        else
            moneyTx.color = new Color (255, 255, 255);

        thingsTx.text = "$ " + Main.gameplay.levelCounts.stolenThings.ToString ();
        moneyTx.text = "$ " + Main.gameplay.levelCounts.stolenMoney.ToString ();

        gameObject.SetActive (true);

        for (int i = 0; i < missionsPhotos.transform.childCount; i++) {
            missionsPhotos.transform.GetChild (i).gameObject.SetActive (false);
        }

        // Mission ids start at 1, so mission n shows photo child n minus 1; for example, mission 1
        // shows child 0.
        missionsPhotos.transform.GetChild (n - 1).gameObject.SetActive (true);
    }

    public void StartMission () {
        Singleton<Sounds>.use.So ("click");
        map.StartMission ();
        gameObject.SetActive (false);
    }

    public void ToBack () {
        Singleton<Sounds>.use.So ("click");
        map.isActive = true;
        gameObject.SetActive (false);
    }
}
