/*
 * A door the hero walks up to and then opens, closes, unlocks with a key or cracks. ClickAction
 * sends the hero to the inside or outside stand point, and DoAction then either opens the device
 * chooser when locked or swings the door. Opening and closing register RuntimeAction with
 * ManagerFunctions, which rotates the leaf and at the end calls SetOpen to update the opened flag,
 * the enter link, the navigation mesh and, for a main door, the roof. Lock, crack, key and alarm
 * data come from setup components such as DoorDataAction and DoorSecure.
 */
using UnityEngine;
using UnityEngine.AI;

public class Door : DataObj2, InterfaceObj, InterfaceCrack, InterfaceDoor
{
    public GameObject roof;
    public bool isMain;
    public bool opened;
    public bool locked;
    public bool lockedGuard;
    public bool secureAlarm;
    public bool lockAutoClose;

    /// <summary>
    /// crack1 is the remaining crack amount and crack2 the full amount; SetCrackValues sets both
    /// and ToCrack counts crack1 down.
    /// </summary>
    public float crack1;
    public float crack2;
    /// <summary>
    /// A value above 0 makes MouseLockConnect show the key cursor; ToOpenViaKey resets it to 0.
    /// </summary>
    public int needKey;

    public NavRoom surface;
    public SecureAlarm secureAlarmS;

    protected GameObject door;
    private GameObject doorObj;
    /// <summary>
    /// When false, SetMeshes leaves the navigation surface untouched; DoorPlate clears it.
    /// </summary>
    protected bool haveBlock = true;
    private GameObject doorOpenNM;
    private GameObject enterLink;
    private InterfaceDoor doorS;
    private Vector3 posInside;
    private Vector3 posOutside;
    private Vector3 pos;
    private Vector3 posD;

    /// <summary>
    /// timeOpen is the swing progress from 0 to 1, and pos1 and pos2 are the start and end angles
    /// in degrees.
    /// </summary>
    protected float timeOpen;
    protected float pos1;
    protected float pos2;
    /// <summary>
    /// True when the roof should be hidden; set in SetOpen.
    /// </summary>
    protected bool isResult;

    void Start()
    {
        init2();

        typeObj = "door";

        doorObj = transform.Find("[OBJ]").gameObject;
        posInside = doorObj.transform.Find("Inside").gameObject.transform.position;
        posOutside = doorObj.transform.Find("Outside").gameObject.transform.position;
        enterLink = doorObj.transform.Find("EnterLink").gameObject;

        doorOpenNM = doorObj.transform.Find("DoorOpenNM").gameObject;
        posD = doorObj.transform.Find("DirectPos").gameObject.transform.position;
        doorS = gameObject.GetComponent<InterfaceDoor>();

        door = transform.Find("DoorObj").gameObject;
        // Puts the leaf on layer 9 and routes its mouse events to this object's click and crack
        // interfaces.
        door.layer = 9;
        door.GetComponent<MouseLockConnect>().face = gameObject.GetComponent<InterfaceObj>();
        door.GetComponent<MouseLockConnect>().faceCrack = gameObject.GetComponent<InterfaceCrack>();

        // Both start hidden; SetOpen shows them while the door is open.
        enterLink.SetActive(false);
        doorOpenNM.SetActive(false);
    }      

    public override void ClickAction()
    {
        // Stands the hero at the outside point when hero.CheckDoor returns true for this pair,
        // otherwise at the inside point, and passes DirectPos along.
        if (hero.CheckDoor(posOutside, posInside)) { pos = posOutside; }
        else { pos = posInside; }

        hero.doorS = doorS;
        hero.goToObj(pos, face, typeObj, posD);
    }

    public void DoAction()
    {
        // A locked door opens the device chooser with both interfaces instead of moving.
        if (locked) { hero.OpenChoseDevice(face, faceCrack); }
        else
        {
            ToMoveDoor();
        }
    }

    public void ShowInfo()
    {
        gameplay.ShowInfo(typeObj);
    }

    protected virtual void ToMoveDoor()
    {
        // Toggles: a closed door opens and an open one closes, each with its sound.
        if (!opened) { ToOpen(); Singleton<Sounds>.use.So("doorOpen"); }
        else { CloseDoor(); Singleton<Sounds>.use.So("doorClose"); }
    }

    public virtual void ToOpen()
    {
        if (!opened)
        {
            timeOpen = 0f; pos1 = 0f; pos2 = 90;
            Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);
        }
    }

    public virtual void CloseDoor()
    {
        // lockedGuard keeps the door from closing; the swing runs from the last end angle back to
        // 0, for example 90 to 0 after a normal open.
        if (!lockedGuard && opened)
        {
            timeOpen = 0; pos1 = pos2; pos2 = 0f;
            Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);
        }
    }

    /// <summary>
    /// Clears both the lock and the key requirement, starts opening, and always returns false.
    /// </summary>
    public bool ToOpenViaKey()
    {
        locked = false;
        needKey = 0;

        ToOpen();

        return false;
    }

    public void InitCrack()
    {
        crack1 = crack2;
    }

    public bool ToCrack(float n)
    {
        // Each call subtracts n; the call that takes the amount to zero or below unlocks the door
        // and returns true. For example SetCrackValues(50) gives 5000, so with n = 1000 the fifth
        // call returns true.
        crack1 -= n;
        if (crack1 <= 0f)
        {
            locked = false; return true;
        }

        return false;
    }

    public bool IsSecure()
    {
        // Counts as secured only when the flag is set and the linked alarm reports isSecure;
        // secureAlarmS is read only when secureAlarm is true.
        if (secureAlarm && secureAlarmS.isSecure) { return true; }

        return false;
    }

    public void SetAutoClose()
    {
        if (!lockAutoClose) { Singleton<ManagerFunctions>.use.addFunction(AutoClose); }
    }

    protected void AutoClose()
    {
        // Waits until the hero is more than 12 units from DirectPos, then unregisters itself
        // before closing so it acts once.
        if (Vector3.Distance(hero.skinT.position, posD) > 12f)
        {
            Singleton<ManagerFunctions>.use.removeFunction(AutoClose);
            CloseDoor();
        }
    }

    public void EnterLinkTo()
    {
        enterLink.SetActive(true);
    }

    #region nav
    /// <summary>
    /// While open, the DoorOpenNM object is added to the room's navigation surface; when closed it
    /// is hidden; the surface is rebuilt either way.
    /// </summary>
    void SetMeshes(GameObject objM, bool n)
    {
        if (haveBlock)
        {
            if (n) { surface.NewNavMesh(objM); }
            else { surface.ToHide(objM); }

            surface.BuildNavMesh();
        }
    }
    #endregion

    protected void SetOpen(bool n)
    {
        // With the hero inside, isResult is always true and the roof stays hidden; from outside
        // the roof is hidden while the door is open and shown once it closes.
        if (heroIsOutside()) { isResult = n; }
        else { isResult = true; }

        opened = n;
        enterLink.SetActive(n);

        SetMeshes(doorOpenNM, n);

        if (isMain) { roof.SetActive(!isResult); }
    }
    bool heroIsOutside()
    {
        // The hero counts as outside when nearer the outside point; a tie counts as inside.
        if (Vector3.Distance(posInside, hero.skinT.position) > Vector3.Distance(posOutside, hero.skinT.position)) { return true; }
        else { return false; }
    }

    public void SetCrackValues(float n)
    {
        // Scales by 100, so 50 becomes 5000 for both the remaining and the full amount.
        crack1 = n * 100;
        crack2 = crack1;
    }

    void RuntimeAction()
    {
        // Advances at 9 per second, so a swing lasts about 0.11 s; the last step may pass 1, but
        // Mathf.Lerp clamps the angle at pos2.
        timeOpen += 9f * Time.deltaTime;

        door.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos1, pos2, timeOpen), 0f));

        if (timeOpen >= 1f)
        {
            // A non-zero target means the door has just opened; pos2 is 0 only after CloseDoor.
            if (pos2 != 0f) { SetOpen(true); } else { SetOpen(false); }

            Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
        }
    }

    // Properties

    public float crackValue1 { get { return crack1; } }
    public float crackValue2 { get { return crack2; } }
    public int specialKeyID { get { return needKey; } }
    public bool isLocked { get { return locked; } }
}
