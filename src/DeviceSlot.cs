/*
 * Fills one device slot in the hero tab from saved progress. The slot's level number and
 * experience bar come from a heroState save group, and an equipped device is shown by name and by
 * turning on one child picture. Slot ids 1, 2 and 3 read the saves device1, device3 and device2,
 * and each offsets the saved value into its own range of translation keys and child pictures. A
 * saved value of zero shows the "no device" text instead.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DeviceSlot : MonoBehaviour {

    public TextMeshProUGUI name;
    public TextMeshProUGUI des;
    public TextMeshProUGUI level;
    public TextMeshProUGUI noDeviceText;

    public Image levelScale;
    public GameObject devices;

    /// <summary>
    /// Valid values are 1, 2 or 3. Any other id still sets the description and level, but no device
    /// branch matches it.
    /// </summary>
    public int id;

    public void UpdateSlot () {
        // Every device picture is hidden first, so that at most one is left on after the branches
        // below.
        for (int i = 0; i < devices.transform.childCount; i++) {
            devices.transform.GetChild (i).gameObject.SetActive (false);
        }

        name.text = "";

        // The description key is 61 plus the slot id, so slots 1 to 3 use keys 62 to 64.
        des.text = Singleton<TorvotoTranslate>.use.gMain (61 + id);
        int state = id == 1 ? 1 : 5 - id; // slot 2 shows the safe tool (heroState3), slot 3 the electronics tool (heroState2)
        level.text = Singleton<Saves>.use.save ("heroState" + state.ToString () + "level").ToString ();

        // The experience bar is the ratio of the exp save to the exp2 save, for example 30 of 120
        // gives a quarter-full bar.
        levelScale.fillAmount = Singleton<Saves>.use.saveF ("heroState" + state.ToString () + "exp") / Singleton<Saves>.use.saveF ("heroState" + state.ToString () + "exp2");

        if (id == 1) {
            if (Singleton<Saves>.use.save ("device1") > 0) {
                name.text = Singleton<TorvotoTranslate>.use.gMain (29 + Singleton<Saves>.use.save ("device1"));
                // Device values start at 1, so value 1 selects child 0 and value 2 selects child
                // 1.
                devices.transform.GetChild (Singleton<Saves>.use.save ("device1") - 1).gameObject.SetActive (true);
                noDeviceText.text = "";
            } else {
                noDeviceText.text = Singleton<TorvotoTranslate>.use.gMain (66);
                des.text = "";
            }
        } else if (id == 2) {
            if (Singleton<Saves>.use.save ("device3") > 0) {
                name.text = Singleton<TorvotoTranslate>.use.gMain (31 + Singleton<Saves>.use.save ("device3"));
                // This slot's pictures start at child 2: a device3 value of 1 selects child 2, and
                // its name key is 32.
                devices.transform.GetChild (1 + Singleton<Saves>.use.save ("device3")).gameObject.SetActive (true);
                noDeviceText.text = "";
            } else {
                noDeviceText.text = Singleton<TorvotoTranslate>.use.gMain (66);
                des.text = "";
            }
        } else if (id == 3) {
            if (Singleton<Saves>.use.save ("device2") > 0) {
                name.text = Singleton<TorvotoTranslate>.use.gMain (33 + Singleton<Saves>.use.save ("device2"));
                // This slot's pictures start at child 4: a device2 value of 1 selects child 4, and
                // its name key is 34.
                devices.transform.GetChild (3 + Singleton<Saves>.use.save ("device2")).gameObject.SetActive (true);
                noDeviceText.text = "";
            } else {
                noDeviceText.text = Singleton<TorvotoTranslate>.use.gMain (66);
                des.text = "";
            }
        }
    }
}
