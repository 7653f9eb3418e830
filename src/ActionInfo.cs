/*
 * Shows one short-lived notice line on the UI canvas and removes it again. ActionInfoControl
 * creates it and calls Spawn, which builds the text from the translation table, picks an icon by
 * message type and places the line in one of the control's row slots. After about 600 frames,
 * Update calls Free, which hands the slot and the list entry back to the control before destroying
 * the object.
 */
using UnityEngine;
using TMPro;

public class ActionInfo : MonoBehaviour
{
	private ActionInfoControl controlA;
    public TextMeshProUGUI infoTx;
	public int countOf;
	public int place;
	/// <summary>
	/// Counted in frames, not seconds: Update subtracts one per frame, and Free runs once the value
	/// drops below zero.
	/// </summary>
	private int timeLife = 600;

	private float pos;

    public void Spawn(int n, int f, int typeMsg, ActionInfoControl _m, int c, GameObject canvasUI){
		controlA = _m;
		countOf = c;
		place = n;
		if(Main.isChina){
			infoTx.font = Singleton<TorvotoTranslate>.use.chinaFont;
		}
		// Types 1, 3, 6 and 7 treat f as a translation index. Types 2 and 5 offset it by 149. Type
		// 4 prints f as a dollar amount. Any other type leaves the prefab's text unchanged.
		if(typeMsg == 1 || typeMsg == 3  || typeMsg == 6 || typeMsg == 7){
			if(typeMsg == 6){
			infoTx.text = Singleton<TorvotoTranslate>.use.gMain(57) + Singleton<TorvotoTranslate>.use.gMain(f);
			}else if(typeMsg == 7){
				infoTx.text = Singleton<TorvotoTranslate>.use.gMain(28) + " " + Singleton<TorvotoTranslate>.use.gMain(f);
				
			}else{
				infoTx.text = Singleton<TorvotoTranslate>.use.gMain(f);
			}
			
		}else{
			
			if(typeMsg == 2){
			infoTx.text = Singleton<TorvotoTranslate>.use.gMain(72) + " " + Singleton<TorvotoTranslate>.use.gMain(149 + f);
			}else if(typeMsg == 4){
			infoTx.text = Singleton<TorvotoTranslate>.use.gMain(73) + " $" + f.ToString();
			}else if(typeMsg == 5){
			infoTx.text = Singleton<TorvotoTranslate>.use.gMain(74) + " " + Singleton<TorvotoTranslate>.use.gMain(149 + f);
			}
		}
		
		
		// The icon file name is the type number appended to a fixed prefix, so type 4 loads
		// actionIc0004.
		gameObject.transform.Find("icon").gameObject.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("Textures/UI/ActionIcons/actionIc000" + typeMsg.ToString());
			
		pos = -1 * (canvasUI.GetComponent<RectTransform>().sizeDelta.x / 2) + 300f;
		gameObject.transform.SetParent(canvasUI.transform, false);
		
		// Each slot sits 50 units lower than the one before it: slot 0 is at y 300 and slot 5 is
		// at y 50.
		gameObject.transform.localPosition = new Vector3 (pos, 300- n * 50, 0);

    }

	/// <summary>
	/// Frees the row slot and the list entry on the control before destroying the object, so the
	/// control never keeps a reference to a destroyed notice.
	/// </summary>
	public void Free(){
		controlA.removeThis(place);
		controlA.removeObj(countOf);
		Destroy(gameObject);
	}

	void Update(){
		timeLife--;
		if(timeLife < 0){
			Free();
		}
	}

}
