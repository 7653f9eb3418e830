/*
 * Interactable that plays the hero's "Sell" animation on use, then after about a second of
 * accumulated time starts homeless.FirstSpawn.
 */
using UnityEngine;

public class MoneyToHomeless : DataObj,InterfaceObj {
	public Homeless homeless;
	float waitTime;
	void Start () {
		init();BakePos();
		typeObj = "alone";
		this.gameObject.GetComponent<MouseConnect> ().face = face;
	}
	public void DoAction(){
		waitTime = 0;
		hero.SetAnCross("Sell",0.3f);
		hero.isAnimation = true;
		hero.AnimationName = "Sell";
		Singleton<ManagerFunctions>.use.addFunction (WaitSell);
	}
	public void ShowInfo(){
		gameplay.ShowInfo ("homeless");
	}
	/// <summary>
	/// Adds Time.deltaTime on each call. Once the total reaches 1 it registers homeless.FirstSpawn
	/// and unregisters itself, so each DoAction requests one spawn.
	/// </summary>
	void WaitSell(){
		waitTime += Time.deltaTime;
		if(waitTime >= 1){
			Singleton<ManagerFunctions>.use.addFunction (homeless.FirstSpawn);
			Singleton<ManagerFunctions>.use.removeFunction (WaitSell);
		}
	}
}
