/*
 * An alarm box the player can inspect. Start routes its MouseConnect clicks to this object, finds
 * the onState and offState children, hides offState and adds an outline. ShowInfo picks its info
 * text by which state is showing, and ToDisable switches to the off look.
 */
using UnityEngine;

public class AlarmBox : MonoBehaviour, InterfaceObj
{
    [HideInInspector]
    public SecureAlarm alarmS;

    protected Gameplay gameplay;
    protected InterfaceObj face;

    private GameObject onState;
    private GameObject offState;
    void Start()
    {
        face = gameObject.GetComponent<InterfaceObj>();
        gameplay = Main.gameplay;

        gameObject.GetComponent<MouseConnect>().face = face;

        onState = transform.Find("onState").gameObject;
        offState = transform.Find("offState").gameObject;
        offState.SetActive(false);

        gameObject.AddComponent<OutlineObj>();
    }
    public void ClickAction()
    {

    }
    public void ShowInfo()
    {
        // offState stays hidden until ToDisable runs, so its active flag decides which info key is
        // shown.
        if (!offState.activeSelf) { gameplay.ShowInfo("alarmBox"); }
        else { gameplay.ShowInfo("alarmBox2"); }
    }
    public void DoAction()
    {

    }
    public void ToDisable()
    {
        onState.SetActive(false);
        offState.SetActive(true);
    }
}
