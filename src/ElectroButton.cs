/*
 * A one-time lever switch: the first DoAction shows gateLinks, registers two functions that raise
 * doorObj and swing the lever, and makes IsDone report true.
 */
using UnityEngine;

public class ElectroButton : DataObj, InterfaceObj, InterfaceCheckObj
{
   bool isMoved;
   public GameObject doorObj;
   public GameObject gateLinks;
   GameObject lever;

   float timeOpen;
   float pos1;
   float pos2;
   
   
   void Start ()
   {
     typeObj = "alone";
     init();
     BakePos();
     
     lever = transform.Find("Lever").gameObject;
     
     gameObject.GetComponent<MouseConnect> ().face = face;
     
     gateLinks.SetActive(false);
     
     gameObject.AddComponent<OutlineObj>();
	}
	
	
	public bool IsDone()
	{
    return isMoved;
	}
   
 
 public void DoAction ()
 {
	if (!isMoved)
	{
	 Singleton<Sounds>.use.So ("electroGarage");

	 isMoved = true;
	 Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);
	 Singleton<ManagerFunctions>.use.addFunction(RuntimeLevelrF);
	 hero.SetAnCross ("ButtonDown", 0.3f );

	 gateLinks.SetActive (true);
	 
	 timeOpen = 0;
	 // Converts the lever's 0–360 Euler x into the −180..180 range before the Lerp. For example,
	 // 350 becomes Repeat(530, 360) − 180 = −10, so the lever swings from −10 to −150.
	 pos1 = Mathf.Repeat(lever.transform.localEulerAngles.x + 180f, 360f) - 180f;
	 pos2 = -150;
	}
 }
 
 public void ShowInfo ()
 {
	  gameplay.ShowInfo ("electroOpen");
 }
 
 
 
  void RuntimeAction () 
 {
	 // Raises the door 2.4 units per second; from local y 0 it passes 4.37 after about 1.8 s and
	 // unregisters.
	 doorObj.transform.localPosition = new Vector3 (doorObj.transform.localPosition.x, doorObj.transform.localPosition.y+2.4f*Time.deltaTime, doorObj.transform.localPosition.z);

	if (doorObj.transform.localPosition.y > 4.37f)
	Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
 }
 
 void RuntimeLevelrF ()
 {
	 timeOpen +=Time.deltaTime;
   // Lerp clamps timeOpen at 1, so the swing lasts one second and ends exactly at pos2.
   lever.transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Lerp(pos1,pos2,timeOpen),0,0));
   
   if (timeOpen>1)
   Singleton<ManagerFunctions>.use.removeFunction(RuntimeLevelrF);
 }
}
