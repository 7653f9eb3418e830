/*
 * Defeat panel with translated labels. Each of its two buttons plays a click, unpauses the game,
 * asks the gameplay object to leave or restart the mission, and then destroys the panel.
 */
using UnityEngine;
using TMPro;

public class DefeatTab : MonoBehaviour
{
	public TextMeshProUGUI titleTx;
    public TextMeshProUGUI restartText;
    public TextMeshProUGUI endText;

	void Start(){

		if(Main.isChina){
			titleTx.font = Singleton<TorvotoTranslate>.use.chinaFont;
			restartText.font = Singleton<TorvotoTranslate>.use.chinaFont;
			endText.font = Singleton<TorvotoTranslate>.use.chinaFont;
		}

		titleTx.text = Singleton<TorvotoTranslate>.use.gMain(54);
		restartText.text = Singleton<TorvotoTranslate>.use.gMain(49);
		endText.text = Singleton<TorvotoTranslate>.use.gMain(51);
	}

    public void BackToHome(){
		Singleton<Sounds>.use.So("click");
		// The game is unpaused before the mission call, so that call runs with the pause cleared.
		Main.gameplay.SetPause(false);
		Main.gameplay.MissionRejected();
		Destroy(gameObject);
    }
    public void RestartMission(){
		Singleton<Sounds>.use.So("click");
		Main.gameplay.SetPause(false);
		Main.gameplay.RestartMission();
		Destroy(gameObject);
    }

}
