/*
 * A two-shutter window the hero climbs through. A click sends the hero to the marker on their
 * side. DoAction then opens the device chooser if the window is locked, or calls ToOpen. ToOpen
 * hands control to RuntimeAction, which opens the shutters, lifts and lowers the climbing figure,
 * slides the hero to the far marker and closes the shutters. Finally it unregisters itself and
 * restores the hero, and until then isActionMode keeps clicks out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WindowDoor : DataObj2, InterfaceObj, InterfaceCrack
{
    #region Interface
    public bool opened = false;
    public bool locked = false;
    public bool lockedGuard = false;
    public bool secureAlarm = false;
    public SecureAlarm secureAlarmS;
    public float crack1;
    public float crack2;
    public int needKey;
    #endregion
    GameObject door1, door2;
    Vector3 posD, posInside, posInside2, posOutside, posOutside2, pos, posTarget;
    /// <summary>
    /// Phase of RuntimeAction: 1 opening, 2 climbing up, 3 climbing down, 4 closing, 5 finishing.
    /// pos1 and pos2 hold angles or heights depending on phase, timeOpen is the 0-to-1 lerp factor,
    /// and door2 always turns the mirror of door1's angle.
    /// </summary>
    int status;
    float timeOpen, pos1, pos2, timeWait;
    /// <summary>
    /// isGo is separate from status: once it is set, the hero slides toward posTarget on every
    /// call, alongside the climb phases.
    /// </summary>
    bool isResult, isGo, isActionMode, soundGo;
    void Start()
    {
        init2();
        status = 1;
        typeObj = "window";
        gameObject.layer = 9;
        posInside = gameObject.transform.Find("Inside").gameObject.transform.position;
        posInside2 = gameObject.transform.Find("Inside2").gameObject.transform.position;
        posOutside = gameObject.transform.Find("Outside").gameObject.transform.position;
        posOutside2 = gameObject.transform.Find("Outside2").gameObject.transform.position;
        posD = gameObject.transform.Find("DirectPos").gameObject.transform.position;
        door1 = gameObject.transform.Find("d1").gameObject;
        door2 = gameObject.transform.Find("d2").gameObject;
        gameObject.GetComponent<MouseLockConnect>().face = gameObject.GetComponent<InterfaceObj>();
        gameObject.GetComponent<MouseLockConnect>().faceCrack = gameObject.GetComponent<InterfaceCrack>();
    }
    public override void ClickAction()
    {
        if (!isActionMode)
        {
            // A true result from CheckDoor starts the hero at the outside marker and ends the
            // climb at Inside2; otherwise the hero goes from inside to Outside2.
            if (hero.CheckDoor(posOutside, posInside))
            {
                pos = posOutside;
                posTarget = posInside2;
            }
            else
            {
                pos = posInside;
                posTarget = posOutside2;
            }
            hero.goToObj(pos, face, typeObj, posD);
        }
    }
    public void DoAction()
    {
        if (locked)
        {
            hero.OpenChoseDevice(face, faceCrack);
        }
        else
        {
            ToOpen();
        }
    }
    public void ShowInfo()
    {
        gameplay.ShowInfo(typeObj);
    }
    public void ToOpen()
    {
        // The agent and collider are turned off so RuntimeAction can move the hero's transform
        // directly. The agent returns in the isGo branch and the collider in status 5.
        isActionMode = true;
        hero.ModeCollider(false);
        hero.agent.enabled = false;
        hero.climbWindowMode = true;

        Singleton<Sounds>.use.So("openWindow");

        status = 1;
        timeOpen = 0;
        pos1 = 0;
        pos2 = 90f;

        Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);
    }

    #region Interface
    public bool ToOpenViaKey()
    {
        locked = false;
        ToOpen();
        return false;
    }
    public bool ToCrack(float n)
    {
        // Example: SetCrackValues(0.5) gives 50, and three ToCrack(20) calls leave 30, 10, then
        // -10. Only the third call unlocks and returns true, and it does not open the window;
        // DoAction has to run again.
        crack1 -= n;

        if (crack1 <= 0f)
        {
            locked = false;
            return true;
        }
        else
        {
            return false;
        }
    }
    public bool IsSecure()
    {
        return secureAlarm == true && secureAlarmS.isSecure == true;
    }
    public void SetCrackValues(float n)
    {
        crack1 = n * 100f;
        crack2 = crack1;
    }
    public void InitCrack()
    {
        crack1 = crack2;
    }

    void RuntimeAction()
    {
        if (isGo)
        {
            // Moves at 0.2 times the agent speed per second, so a speed of 3.5 gives 0.7 units a
            // second, and stops within 0.05 of posTarget.
            hero.agent.gameObject.transform.position = Vector3.MoveTowards(hero.agent.gameObject.transform.position, posTarget, 0.2f * (hero.agent.speed * Time.deltaTime));

            if (Vector3.Distance(hero.agent.gameObject.transform.position, posTarget) < 0.05f)
            {
                isGo = false;
                // Arriving jumps to closing whatever the climb phase is. The figure is ended, the
                // agent is re-enabled and warped to the moved position, and the shutter lerp is
                // set to run from 90 to 0.
                status = 4;
                hero.EndHeroClimb();
                hero.transform.Rotate(Vector3.down * 60);
                hero.agent.enabled = true;
                hero.agent.Warp(posTarget);
                timeOpen = 0;
                pos1 = 90f;
                pos2 = 0f;
                hero.SetAn("Idle");
            }
        }

        if(status == 1)
        {
            // At 6 per second, the swing from 0 to 90 degrees takes about a sixth of a second.
            timeOpen += 6*Time.deltaTime;
            door1.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos1, pos2, timeOpen), 0f));
            door2.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos1, -pos2, timeOpen), 0f));

            if(timeOpen >= 1)
            {
                isGo = true;
                status = 2;
                timeOpen = 0;

                hero.SetHeroClimb();
                pos1 = hero.heroClimb.transform.position.y;
                pos2 = hero.heroClimb.transform.position.y + 1.2f;
                timeWait = 0f;
                soundGo = true;
            }
        }
        else if(status == 2)
        {
            timeWait += Time.deltaTime;
            // The sound plays once, about 0.7 s into the climb. The 1.2-unit rise starts after
            // 0.25 s and lasts about a sixth of a second.
            if (soundGo && timeWait > 0.7f)
            {
                Singleton<Sounds>.use.So2("toWindow", 0.55f); soundGo = false;
            }

            if (timeWait > 0.25f && timeOpen < 1)
            {
                timeOpen += 6 * Time.deltaTime;
                hero.heroClimb.transform.position = new Vector3(hero.heroClimb.transform.position.x, Mathf.Lerp(pos1, pos2, timeOpen), hero.heroClimb.transform.position.z);
            }

            // Climbing down starts when the climb animator's first layer passes 90 percent, not
            // when the rise finishes.
            if (hero.anClimb.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9f)
            {
                hero.heroClimb.transform.position = posD;
                hero.heroClimb.transform.Rotate(Vector3.down * 60);
                hero.anClimb.Play("Climbing Down", -1, 0);
                status = 3;
                timeOpen = 0;

                pos1 = hero.heroClimb.transform.position.y;
                pos2 = hero.heroClimb.transform.position.y - 1.2f;
            }
        }
        else if (status == 3)
        {
            if (timeOpen < 1)
            {
                // Ten times slower than the rise: 1.2 units over about 1.67 s.
                timeOpen += 0.6f * Time.deltaTime;
                hero.heroClimb.transform.position = new Vector3(hero.heroClimb.transform.position.x, Mathf.Lerp(pos1, pos2, timeOpen), hero.heroClimb.transform.position.z);
            }
        }
        else if(status == 4)
        {
            timeOpen += 6 * Time.deltaTime;
            door1.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos1, pos2, timeOpen), 0f));
            door2.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(-pos1, pos2, timeOpen), 0f));

            if (timeOpen >= 1)
            {
                status = 5;
            }
        }
        else if(status == 5 && !isGo)
        {
            // Cleanup waits for isGo to clear, then unregisters the function, restores the
            // collider and accepts clicks again.
            Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
            hero.ModeCollider(true);
            isActionMode = false;
            hero.climbWindowMode = false;
        }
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
