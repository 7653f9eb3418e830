/*
 * Runs the hero statistics tab and the timed speech bubble. init must be called before anything
 * else, because it stores the shared background and creates the money formatter. OpenHeroTab stops
 * the world, fills the labels from saves, counts the perfect missions and refreshes each device
 * slot. CloseTab undoes the world pause and background only if the tab was actually open. ToSay
 * registers a timer callback with ManagerFunctions, and the callback closes the bubble after three
 * seconds.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class HeroTab : MonoBehaviour {
    public TextMeshProUGUI title;

    public TextMeshProUGUI money;
    public TextMeshProUGUI moneyDes;

    public TextMeshProUGUI crime;
    public TextMeshProUGUI crimeDes;

    public TextMeshProUGUI cops;
    public TextMeshProUGUI copsDes;

    public TextMeshProUGUI perfect;
    public TextMeshProUGUI perfectDes;

    public GameObject tab;

    public GameObject talkPanel;
    public TextMeshProUGUI heroSayText;

    public TextMeshProUGUI backBTtext;

    public DeviceSlot[] devices;

    private GameObject boxBG;

    public void init (GameObject _boxBG) {
        boxBG = _boxBG;
        talkPanel.SetActive (false);

        tab.SetActive (false);

        moneyReformer = new ReformerText ();
    }

    public void OpenHeroTab () {
        // The world is stopped while the tab is open, and CloseTab turns it back on.
        Main.gameplay.world.isActive = false;
        boxBG.SetActive (true);

        tab.SetActive (true);

        title.text = Singleton<TorvotoTranslate>.use.gMain (70);

        moneyDes.text = Singleton<TorvotoTranslate>.use.gMain (43);
        crimeDes.text = Singleton<TorvotoTranslate>.use.gMain (44);

        copsDes.text = Singleton<TorvotoTranslate>.use.gMain (69);
        perfectDes.text = Singleton<TorvotoTranslate>.use.gMain (67);

        backBTtext.text = Singleton<TorvotoTranslate>.use.gMain (42);

        money.text = "$ " + moneyReformer.ReformT (Singleton<Saves>.use.save ("overallmoney"));
        crime.text = Singleton<Saves>.use.save ("crime").ToString ();

        cops.text = Singleton<Saves>.use.save ("policeCatch").ToString ();

        int perfectCount = 0;
        // Missions 1 to 13 are scored one at a time by setting Main.missionID before CountResults.
        // After the loop, Main.missionID is left at 13.
        for (int i = 1; i <= 13; i++) {
            Main.missionID = i;
            Main.gameplay.levelCounts.CountResults ();

            // A mission counts as perfect only when both the things fraction and the money
            // fraction reach at least 1.
            if (Main.gameplay.levelCounts.GetThingsFraction () >= 1 && Main.gameplay.levelCounts.GetMoneyFraction () >= 1) {
                perfectCount++;
            }
        }

        perfect.text = perfectCount.ToString ();

        foreach (DeviceSlot slot in devices) {
            slot.UpdateSlot ();
        }
    }

    public void CloseBT () {
        Singleton<Sounds>.use.So ("click");
        CloseTab ();
    }

    /// <summary>
    /// Returns true only if the tab was open and this call closed it, so a back-button handler can
    /// tell whether it did anything.
    /// </summary>
    public bool CloseTab () {
        if (tab.activeSelf) {
            boxBG.SetActive (false);
            tab.SetActive (false);
            Main.gameplay.world.isActive = true;
            return true;
        }
        return false;
    }

    public void ToSay (int n) {
        talkPanel.SetActive (true);
        heroSayText.text = Singleton<TorvotoTranslate>.use.gMain (n);
        // CloseTalkPanel is then called repeatedly and adds up the frame time. Resetting timeClose
        // here restarts the three-second count on each new line.
        Singleton<ManagerFunctions>.use.addFunction (CloseTalkPanel);
        timeClose = 0;
    }

    private void CloseTalkPanel () {
        timeClose += Time.deltaTime;
        if (timeClose > 3) {
            CloseSay ();
        }
    }

    /// <summary>
    /// Unregisters the timer first, so the callback stops running even when the bubble is closed
    /// early.
    /// </summary>
    public void CloseSay () {
        Singleton<ManagerFunctions>.use.removeFunction (CloseTalkPanel);
        talkPanel.SetActive (false);
    }

    float timeClose;

    private ReformerText moneyReformer;
}
