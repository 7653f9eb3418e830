/*
 * A drink the hero walks to; using it opens the device chooser until a drug has been added. Adding
 * goes through the key path of the crack interface: ToOpenViaKey sets the flag, plays the taking
 * animation and logs action info. After that, IsDone reports true and further uses do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WaterPub : DataObj2, InterfaceObj, InterfaceCrack, InterfaceCheckObj
{
    bool drugAdded = false;
    #region Interface
    public bool locked = false;
    public bool secureAlarm = false;
    public float crack1;
    public float crack2;
    public int needKey;
    #endregion

    void Start()
    {
        init2();
        BakePos();
        typeObj = "alone";
        // Fixed in Start, so any inspector value is replaced; specialKeyID returns this.
        needKey = 80;
        gameObject.GetComponent<MouseConnect>().face = face;
    }
    public override void ClickAction()
    {
        hero.goToObj(myPos, face, typeObj, myPos2);
    }
    public void DoAction()
    {
        if (!drugAdded)
        {
            hero.OpenChoseDevice(face, faceCrack);
            Singleton<Sounds>.use.So("addPill");
        }
    }
    public void ShowInfo()
    {
        gameplay.ShowInfo("waterPub");
    }
    public bool IsDone()
    {
        return drugAdded;
    }

    #region Interface
    public void InitCrack()
    {
        crack1 = crack2;
    }
    public bool ToOpenViaKey()
    {
        locked = false;
        drugAdded = true;
        hero.SetAnCross("Taking", 0.3f);
        hero.isAnimation = true;
        hero.AnimationName = "Taking";
        gameplay.AddActionInfo(1, 136);

        return true;
    }
    public void SetCrackValues(float n)
    {
       
    }

    /// <summary>
    /// Cracking never succeeds here and SetCrackValues stores nothing, so ToOpenViaKey is the only
    /// path that changes state.
    /// </summary>
    public bool ToCrack(float n)
    {
        return false;
    }
    public bool IsSecure()
    {
        return false;
    }

    public float crackValue1
    {
        get
        {
            return crack1;
        }
    }
    public float crackValue2
    {
        get
        {
            return crack2;
        }
    }

    public int specialKeyID
    {
        get
        {
            return needKey;
        }
    }

    public bool isLocked
    {
        get
        {
            return locked;
        }
    }
    #endregion
}
