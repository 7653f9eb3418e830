/*
 * Drives a hold-to-close gauge. Each SetProgress call adds twice the frame time and Update removes
 * one frame time, so calling it every frame fills the gauge at one unit per second. It returns
 * true at 2, after about two seconds; once calls stop, the gauge drains back.
 */
using UnityEngine;
using UnityEngine.UI;


public class CloseUI : MonoBehaviour
{
    public Image scaleClose;
    private float endTime;

    void Start()
    {
        scaleClose.fillAmount = 0;
    }
    public bool SetProgress()
    {
        endTime += Time.deltaTime * 2;
        if(endTime >= 2)
        {
           
            return true;
        }

        return false;
    }

    void Update()
    {
        if(endTime > 0)
        {
            
            endTime -= Time.deltaTime;
        }
        scaleClose.fillAmount = endTime / 2;
    }
}
