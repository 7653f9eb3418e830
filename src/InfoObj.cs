/*
 * Tooltip that appears just above the mouse pointer. init must run before Spawn, since it caches
 * the canvas that Spawn converts the mouse position against. Spawn sizes the background from the
 * text's preferred height.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class InfoObj : MonoBehaviour
{
	public TextMeshProUGUI infoTx;
    public RectTransform bg;
	Canvas parentCanvas;

    public void init(){
	  parentCanvas = Main.gameplay.canvasUI.GetComponent<Canvas>();
	  ToHide();
    }

    public void Spawn(string n){
		Singleton<Sounds>.use.So("showInfo");
        gameObject.SetActive(true);
		
		
		Vector2 pos;
    RectTransformUtility.ScreenPointToLocalPointInRectangle(parentCanvas.transform as RectTransform, Input.mousePosition, parentCanvas.worldCamera, out pos);
	// Moves the tooltip 80 canvas units above the pointer.
	pos.y +=80;
    transform.position = parentCanvas.transform.TransformPoint(pos);
	
	

	infoTx.text = n;
	float bgHeight = 0;
	float bgWidth = 300f;
	if(infoTx.preferredHeight > 120f){
		bgHeight = 90f;

	}else if(infoTx.preferredHeight > 100f){
		bgHeight = 70f;

	}else{
		bgHeight = 40f;
		bgWidth = infoTx.text.Length * 15;

	}
	bg.sizeDelta = new Vector2(50 + bgWidth, bgHeight );
    }

    public void ToHide(){
        gameObject.SetActive(false);
    }
}
