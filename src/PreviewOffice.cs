/*
 * Shows the preview panel for a non-mission location selected on the map. Spawn turns off every
 * photo, then uses the type string to choose a name key, a description key and one photo. It marks
 * the map inactive so further clicks are ignored. StartMission hands off to Map.StartOffice, and
 * ToBack makes the map active again.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PreviewOffice : MonoBehaviour {

    public TextMeshProUGUI desTx, nameTx;

    public GameObject officePhotos;

    public TextMeshProUGUI startText, backText;

    private Map map;

    public void init (Map _map) {
        map = _map;
        startText.text = Singleton<TorvotoTranslate>.use.gMain (38);
        backText.text = Singleton<TorvotoTranslate>.use.gMain (42);
        gameObject.SetActive (false);

    }

    /// <summary>
    /// The six known types, PAWN, AUTO, AGENCY, REPAIR, PUB and STRIP, show photos 0 to 5 in that
    /// order. Any other string leaves every photo off and keeps the previous texts.
    /// </summary>
    public void Spawn (string n) {
        gameObject.SetActive (true);
        map.isActive = false;

        for (int i = 0; i < officePhotos.transform.childCount; i++) {
            officePhotos.transform.GetChild (i).gameObject.SetActive (false);
        }

        if (Main.isChina) {
            desTx.lineSpacing = -15;
        }

        if (n == "PAWN") {
            nameTx.text = Singleton<TorvotoTranslate>.use.gMain (24);
            desTx.text = Singleton<TorvotoTranslate>.use.gMain (146);
            officePhotos.transform.GetChild (0).gameObject.SetActive (true);
        } else if (n == "AUTO") {
            nameTx.text = Singleton<TorvotoTranslate>.use.gMain (15);
            desTx.text = Singleton<TorvotoTranslate>.use.gMain (147);
            officePhotos.transform.GetChild (1).gameObject.SetActive (true);
        } else if (n == "AGENCY") {
            nameTx.text = Singleton<TorvotoTranslate>.use.gMain (26);
            desTx.text = Singleton<TorvotoTranslate>.use.gMain (248);
            officePhotos.transform.GetChild (2).gameObject.SetActive (true);
        } else if (n == "REPAIR") {
            nameTx.text = Singleton<TorvotoTranslate>.use.gMain (25);
            desTx.text = Singleton<TorvotoTranslate>.use.gMain (249);
            officePhotos.transform.GetChild (3).gameObject.SetActive (true);
        } else if (n == "PUB") {
            nameTx.text = Singleton<TorvotoTranslate>.use.gMain (10);
            desTx.text = Singleton<TorvotoTranslate>.use.gMain (149);
            officePhotos.transform.GetChild (4).gameObject.SetActive (true);
        } else if (n == "STRIP") {
            nameTx.text = Singleton<TorvotoTranslate>.use.gMain (12);
            desTx.text = Singleton<TorvotoTranslate>.use.gMain (148);
            officePhotos.transform.GetChild (5).gameObject.SetActive (true);
        }
    }

    public void StartMission () {
        Singleton<Sounds>.use.So ("click");
        map.StartOffice ();
        gameObject.SetActive (false);
    }

    /// <summary>
    /// Shows the panel again without changing its texts or photo, so it keeps whatever the last
    /// Spawn set.
    /// </summary>
    public void ShowPanel () {
        gameObject.SetActive (true);
    }

    public void ToBack () {
        Singleton<Sounds>.use.So ("click");
        map.isActive = true;
        gameObject.SetActive (false);
    }
}
