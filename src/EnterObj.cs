/*
 * A door that the hero walks to and then toggles, or passes to hero.OpenChoseDevice while it is
 * locked. Its lock, key and crack values are exposed through the crack interface. SetOpen switches
 * the curtain, the enter link and, on the main door, the roof. Once registered, AutoClose shuts
 * the door when the hero walks away.
 */
using UnityEngine;

public class EnterObj : DataObj2, InterfaceObj, InterfaceCrack, InterfaceDoor
{
   GameObject doorObj;//объект анимированый
   GameObject enterLink;//гейт скинается на нее
	
	protected GameObject door;//1 устройство
	GameObject curtainObj;//объект закрывающий вход
	
	InterfaceDoor doorS;
	
   Vector3 posInside;
   Vector3 posOutside;
   Vector3 pos;
   Vector3 posD;//директ
   
   protected float timeOpen;
   protected float pos1;//плавное открытие двери
   protected float pos2;
   protected bool isResult;
   
 
   public GameObject roof;//деакт если мейн на выходе
   public bool isMain;//если главный
   public bool opened;//открыта
   protected bool haveBlock = true;
   
   public bool locked;//запертая для устройств
   public bool lockedGuard;//заперта на время для охран без выхода
   public bool secureAlarm;//крякнута
   
   public float crack1;
   public float crack2;//для взлома
   public int needKey;//нужен клюц
   

   
   public NavRoom surface;
 
   public SecureAlarm secureAlarmS;
   

   void Start ()
   {

		init2();
		typeObj = "door";
		
		// Child objects are looked up by exact name, so [OBJ], Inside, Outside, EnterLink,
		// DirectPos, DoorObj and curtain1 must exist.
		doorObj = transform.Find("[OBJ]").gameObject;
		posInside = doorObj.transform.Find("Inside").gameObject.transform.position;
		posOutside = doorObj.transform.Find("Outside").gameObject.transform.position;
		enterLink = doorObj.transform.Find("EnterLink").gameObject;
		posD = doorObj.transform.Find("DirectPos").gameObject.transform.position;

		doorS = gameObject.GetComponent<InterfaceDoor>();
		
		door = transform.Find("DoorObj").gameObject;
		curtainObj = door.transform.Find("curtain1").gameObject;

		door.GetComponent<MouseLockConnect> ().face = gameObject.GetComponent<InterfaceObj> ();
		door.GetComponent<MouseLockConnect> ().faceCrack = gameObject.GetComponent<InterfaceCrack> ();
		
		enterLink.SetActive(false);
   }

   
   
   
   public override void ClickAction()
   {

		// Sends the hero to posInside when CheckDoor returns false and to posOutside otherwise,
		// passing posD as the direction point.
		if (!hero.CheckDoor(posOutside, posInside))
		pos = posInside;
		else
		pos = posOutside;
		
		hero.doorS = doorS;
		hero.goToObj(pos, face, typeObj, posD);
   }

   public void DoAction()
   {

    if (locked)
    hero.OpenChoseDevice(face, faceCrack);
    else
    ToMoveDoor();
   }
   
   public void ShowInfo()
   {
    gameplay.ShowInfo (typeObj);
   }
   
 
   
  public virtual void ToMoveDoor ()
  {
	  if (!opened)
	  ToOpen();
	  else
	  CloseDoor();
   }
   
   public virtual void ToOpen ()
   {
		// The guard stops a second open from resetting the swing; the door turns from 0 to 90
		// degrees.
		if (!opened)
		{
		timeOpen = 0;
		pos1 = 0;
		pos2 = 90;
		SetOpen(true);
		}
   }
   
   public virtual void CloseDoor ()//комньенд от ии.
   {
	   // A door held by lockedGuard ignores close requests. pos1 takes the previous end angle, so
	   // after an open the swing runs from 90 to 0.
	   if (!lockedGuard && opened)
		{
		timeOpen = 0;
		pos1 = pos2;
		pos2 = 0;
		SetOpen(false);
		}
   }
   
   
   

   

   public float crackValue1 {get{return crack1;}}
   public float crackValue2 {get{return crack2;}}
   public int specialKeyID {get{return needKey;}}
   public bool isLocked {get{return locked;}}
   
   public bool ToOpenViaKey()//взлом/устройства сигнализации
   {locked = false; needKey = 0; ToOpen(); return false;}
   
   public void InitCrack() //при открытии меню устройства задается макс
   { crack1 = crack2; }
    
    public bool ToCrack(float n) //1 to 10 control power крякается
    { crack1 = crack1 - n; if (crack1<=0) {locked = false; return true;} return false; }
    
    /// <summary>
    /// Returns true only when the door is flagged secureAlarm and the linked SecureAlarm reports
    /// isSecure.
    /// </summary>
    public bool IsSecure() { if (secureAlarm) if(secureAlarmS.isSecure) return true; return false; }
   
   
   public void SetAutoClose()
   {
    Singleton<ManagerFunctions>.use.addFunction(AutoClose);
   }
   
   
   public void EnterLinkTo()//по скрипту входа/выхода
   {
    enterLink.SetActive(true);
   }
   
   public void SetOpen(bool n)
   {
    curtainObj.SetActive(!n);
    // When the hero is inside, isResult is true whatever n is, so the main door keeps its roof
    // hidden. When the hero is outside, the roof hides while the door is open and shows while it
    // is closed.
    isResult = heroIsOutside()?n:true;
    opened = n;
    enterLink.SetActive(n);
    if (isMain)
    roof.SetActive(!isResult);
   }
   
   bool heroIsOutside()
   {
    if (Vector3.Distance(posInside, hero.skinT.position)>Vector3.Distance(posOutside, hero.skinT.position))
    return true;
    
    return false;
   }
   
   public void SetCrackValues(float n)
   {
	    crack1 = n * 100;//n указ в 10
	    crack2 = crack1;
   }
   
  protected void AutoClose ()
  {
   
    // Closes the door once the hero is more than 12 units from posD, unregistering first so the
    // check does not repeat.
    if (Vector3.Distance(hero.skinT.position, posD)>12)
    {
		Singleton<ManagerFunctions>.use.removeFunction(AutoClose);
		CloseDoor();
    }
  }
  
  
 
  
  

}
