/*
 * A switch that toggles the lights object and keeps the lamp1 and lamp1off models in step with it.
 */
using UnityEngine;

public class Lamp : DataObj, InterfaceObj
{
   public GameObject lights;
   
	void Start ()
	{
		init ();
		BakePos ();
		typeObj = "alone";
		gameObject.GetComponent<MouseConnect> ().face = face;
		
		// lamp1off starts hidden; each action then sets both models from the new lights state.
		transform.Find ("lamp1off").gameObject.SetActive (false);
	}
	
	
	public void DoAction ()
	{
		lights.SetActive (!lights.activeSelf);
		transform.Find ("lamp1").gameObject.SetActive (lights.activeSelf);
		transform.Find ("lamp1off").gameObject.SetActive (!lights.activeSelf);
		Singleton<Sounds>.use.So ("lamp");
	}
	
	public void ShowInfo ()
	{
		gameplay.ShowInfo ("lamp");
	}
	
	
}
