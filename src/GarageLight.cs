/*
 * A distraction switch: each action calls DoAction on the Distract components of d1 and d2 and
 * flips the [LIGHT] child on or off.
 */
using UnityEngine;

public class GarageLight : DataObj, InterfaceObj, InterfaceDistractObj
{
   public GameObject d1;
   public GameObject d2;
   
   GameObject lightObj;
   
   void Start ()
   {
     init();
     BakePos();
     typeObj = "distract";
     gameObject.GetComponent<MouseConnect> ().face = face;
     
     lightObj = transform.Find("[LIGHT]").gameObject;
	}
   
   
   
   public void DoAction ()
   {
	   d1.GetComponent<Distract>().DoAction();
	   d2.GetComponent<Distract>().DoAction();
	   // Toggles relative to the current state, so two actions restore the light.
	   lightObj.SetActive(!lightObj.activeSelf);
   }
   
   public void ShowInfo ()
   {
    gameplay.ShowInfo ("garageLight");
   }
}
