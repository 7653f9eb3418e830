/*
 * A clickable standalone object whose action passes "openMap" to Sounds.So and then opens the
 * gameplay map.
 */
using UnityEngine;

public class Desk : DataObj, InterfaceObj
{
	void Start ()
	{
		init ();
		BakePos ();
		typeObj = "alone";
		gameObject.GetComponent<MouseConnect> ().face = face;
	}
	
	public void DoAction ()
	{
		Singleton<Sounds>.use.So ("openMap");
		Main.gameplay.map.OpenMap ();
	}
	
	public void ShowInfo ()
	{
		gameplay.ShowInfo ("heroTable");
	}
}
