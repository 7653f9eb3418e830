/*
 * In-mission HUD. init caches the hero, the dimming backdrop and the camera, then hides every
 * sub-panel. The end-of-mission confirmation pauses the game and sets sureEndMode, which blocks
 * hero selection and the copter button until the player answers. The same class also drives the
 * crack progress ring that follows the hero on screen, the money and loot bars, the item icon for
 * certain missions, and timed speech bubbles that close themselves.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class MissionUI: MissionInfo {

	public TextMeshProUGUI thingTx; 
	public TextMeshProUGUI moneyTx;
	public Image thingScale;
	public Image moneyScale;

	public GameObject talkPanel;
	public TextMeshProUGUI heroSayText;
	
	public GameObject crackObj;

	public Image crackRayObj;
	public GameObject tableEnd;
	public TextMeshProUGUI sureText;
	public Image item;
	public GameObject buttonCopter;

	private Camera cam;


	private Hero hero;
	private GameObject boxBG;

	private bool crackSaveMode;
	private bool sureEndMode;



	private float timeClose;
public void init(Hero _hero, GameObject _boxBG){
	boxBG = _boxBG;
	hero = _hero;
	cam = Main.gameplay.world.cam;
	sureText.text = Singleton<TorvotoTranslate>.use.gMain(61);

	talkPanel.SetActive(false);
	tableEnd.SetActive(false);
	crackObj.SetActive(false);
	item.gameObject.SetActive(false);
	timeClose = 0f;

	gameObject.SetActive(false);
}

public void Spawn(){
	gameObject.SetActive(true);
	tableEnd.SetActive(false);
	item.gameObject.SetActive(false);
	// Stores the current mission id in the planID field inherited from MissionInfo.
	planID = Main.missionID;
}

public void EndMissionCar(){
 	boxBG.SetActive(true);

	sureEndMode = true;
	Main.gameplay.SetPause(true);
	tableEnd.SetActive(true);
}

public void EndCompletedYes(){
	boxBG.SetActive(false);
	sureEndMode = false;
	Main.gameplay.SetBlock();
	Main.gameplay.MissionComplete(true);
}

public void EndNo(){
	boxBG.SetActive(false);
	sureEndMode = false;
	Main.gameplay.SetPause(false);
	tableEnd.SetActive(false);
}

public void ChoseHero(){
	if(!Main.gameplay.isPause && !sureEndMode){
		Main.gameplay.ChoseHero();
	}
}


public void HideObj(){
	CloseSay();
	crackObj.SetActive(false);
	tableEnd.SetActive(false);
	gameObject.SetActive(false);
	boxBG.SetActive(false);

}


public void SetCrack(float n, float n2){
	// Fill is a progress ratio. For example, n = 3 and n2 = 4 fills three quarters of the ring.
	crackRayObj.fillAmount = n / n2;
}

public void CrackPos(){

	// This converts the hero's position only once per call, so the ring tracks the hero only if it
	// is called again each time the hero moves.
	crackObj.transform.position = cam.WorldToScreenPoint(hero.skinT.position);

}

public void CrackMode(bool n){

crackObj.SetActive(n);
// Saved so that LoadCrack can restore the ring's visibility after the HUD has been hidden.
crackSaveMode = n;
CrackPos();


}
public void LoadCrack(){

crackObj.SetActive(crackSaveMode);

}

public void RefreshScales(){

	moneyScale.fillAmount = Main.gameplay.levelCounts.GetMoneyFraction();
	moneyTx.text = Main.gameplay.levelCounts.GetPercentOffMoney();

	thingScale.fillAmount = Main.gameplay.levelCounts.GetThingsFraction();
	thingTx.text = Main.gameplay.levelCounts.GetPercentOffThings();

}

public void AddItem(){

	item.gameObject.SetActive(true);

	// Missions not listed here show the item image with whatever sprite it already had.
	if(Main.missionID == 1)
	{
		item.sprite = Resources.Load<Sprite>("Textures/Items/items0006");
	}
	else if(Main.missionID == 10)
	{
		item.sprite = Resources.Load<Sprite>("Textures/Items/items0005");
	}
	else if(Main.missionID == 13)
	{
		item.sprite = Resources.Load<Sprite>("Textures/Items/items0001");
	}
	else if(Main.missionID == 4)
	{
		item.sprite = Resources.Load<Sprite>("Textures/Items/items0003");
	}
	else if(Main.missionID == 6)
	{
		item.sprite = Resources.Load<Sprite>("Textures/Items/items0002");
	}
	else if(Main.missionID == 11)
	{
		item.sprite = Resources.Load<Sprite>("Textures/Items/items0004");
	}
	

}


public void OpenCopter(){
	if(!Main.gameplay.isPauseMenu && !sureEndMode){
		Main.gameplay.SetCopterMode();
	}
}



/// <summary>
/// Each new phrase resets the timer, so the bubble stays up for a fresh 3 seconds.
/// </summary>
public void ToSay(int n){
	talkPanel.SetActive(true);
	heroSayText.text = Singleton<TorvotoTranslate>.use.gMain(n);
		Singleton<ManagerFunctions>.use.addFunction(CloseTalkPanel);
		timeClose = 0f;
}

/// <summary>
/// Registered with ManagerFunctions by ToSay. Each call adds the frame time, and once more than 3
/// seconds have added up, CloseSay unregisters it.
/// </summary>
void CloseTalkPanel(){
	timeClose += Time.deltaTime;
	if(timeClose > 3f){
		CloseSay();
	}
}

void CloseSay(){
    Singleton<ManagerFunctions>.use.removeFunction(CloseTalkPanel);
	talkPanel.SetActive(false);
}

}
