/*
 * Runs the city map screen. It opens only in open mode, pauses the game once per opening, and sets
 * which icons show from save flags. Mission and office slots send clicks here, and isActive lets a
 * click open a preview only when no preview is already showing. Starting a mission or office
 * closes the map, which also unpauses the game, and then hands control to the gameplay object.
 * init must run once before OpenMap, because it sets up every mission slot and both previews.
 */
using UnityEngine;

public class Map : MonoBehaviour {
    public PreviewMission previewMission;
    public PreviewOffice previewOffice;

    public GameObject levels;
    public GameObject office;

    public GameObject iconNewLevel;

    public GameObject pubIcon;
    public GameObject stripIcon;
    public GameObject pawnIcon;

    public GameObject agency2Icon;

    /// <summary>
    /// PlansOpened is true from the first OpenMap until CloseMap. It keeps repeated OpenMap calls
    /// from pausing again, and ToClose uses it to tell whether the map is showing.
    /// </summary>
    bool PlansOpened;

    internal bool isActive;

    private GameObject boxBG;

    /// <summary>
    /// Every child of levels must carry a SlotMission component, or GetComponent returns null and
    /// Init fails.
    /// </summary>
    public void init (GameObject _boxBG) {
        boxBG = _boxBG;

        for (int i = 0; i < levels.transform.childCount; i++) {
            levels.transform.GetChild (i).gameObject.GetComponent<SlotMission> ().Init ();
        }

        previewMission.init (this);
        previewOffice.init (this);

        gameObject.SetActive (false);
    }

    public void OpenMap () {
        if (Main.openMode) {
            if (!PlansOpened) {
                Main.gameplay.SetPause (true);
                PlansOpened = true;
            }
            Main.gameplay.heroTab.gameObject.SetActive (false);
            Main.gameplay.infoS.ToHide ();
            Main.gameplay.actionInfoControl.RemoveAll ();
            gameObject.SetActive (true);
            boxBG.SetActive (true);

            for (int i = 0; i < levels.transform.childCount; i++) {
                levels.transform.GetChild (i).gameObject.GetComponent<SlotMission> ().SetLevel ();
            }

            if (Singleton<Saves>.use.save ("pawnshopNext") == 1) {
                iconNewLevel.SetActive (true);
            } else {
                iconNewLevel.SetActive (false);
            }

            // The office icon stays hidden until the tutorial2 save is set.
            if (Singleton<Saves>.use.save ("tutorial2") == 0) {
                office.SetActive (false);
            } else {
                office.SetActive (true);
            }

            // The pawn icon needs tutorial1 to be done, and it is hidden again when onFinalGo is
            // 2.
            if (Singleton<Saves>.use.save ("tutorial1") == 0 || Singleton<Saves>.use.save ("onFinalGo") == 2) {
                pawnIcon.SetActive (false);
            } else {
                pawnIcon.SetActive (true);
            }

            if (Singleton<Saves>.use.save ("slotMission10") == 1) {
                pubIcon.SetActive (false);
            }

            if (Singleton<Saves>.use.save ("slotMission12") == 1) {
                stripIcon.SetActive (false);
            }

            // In the final stage, when onFinalGo is 1, only the agency2 icon is offered. This
            // branch runs last, so it overrides the office, level and pawn choices made above.
            if (Singleton<Saves>.use.save ("onFinalGo") == 1) {
                agency2Icon.SetActive (true);
                office.SetActive (false);
                levels.SetActive (false);
                pawnIcon.SetActive (false);
            } else {
                agency2Icon.SetActive (false);
            }

            isActive = true;
        } else
            print ("YOU ARE IN MISSION MODE");
    }

    /// <summary>
    /// Pass true to play the click sound, as when the button is pressed. Called from code, the
    /// close is silent.
    /// </summary>
    public void CloseMap (bool n = false) {
        if (n)
            Singleton<Sounds>.use.So ("click");
        isActive = false;
        boxBG.SetActive (false);
        gameObject.SetActive (false);

        Main.gameplay.SetPause (false);
        Main.gameplay.heroTab.gameObject.SetActive (true);

        PlansOpened = false;
    }

    /// <summary>
    /// Returns true if the map was open and has been closed. Both previews are dismissed first, so
    /// the map reopens with neither showing.
    /// </summary>
    public bool ToClose () {
        if (PlansOpened) {
            previewMission.ToBack ();
            previewOffice.ToBack ();
            CloseMap ();
            return true;
        }
        return false;
    }

    public void OpenMissionPreview (int n) {
        if (isActive) {
            levelID = n;
            previewMission.Spawn (n);
        }
    }

    public void StartMission () {
        // The mode flags and mission id are set before CloseMap and SetMission run, so the
        // gameplay object sees mission mode when it builds the level.
        Main.openMode = false;
        Main.missionMode = true;
        Main.missionID = levelID;
        CloseMap ();
        Main.gameplay.SetMission ();
    }

    public void OpenOfficePreview (string n) {
        if (isActive) {
            Main.titleMission = n;
            previewOffice.Spawn (n);
        }
    }

    public void StartOffice () {
        CloseMap ();
        Main.openMode = false;
        Main.gameplay.SetOffice ();
    }

    /// <summary>
    /// Pads to four digits for ids up to 99, for example 5 gives "0005" and 12 gives "0012".
    /// </summary>
    string getN (int n) {
        if (n > 9)
            return "00" + n.ToString ();

        return "000" + n.ToString ();
    }

    int levelID;
}
