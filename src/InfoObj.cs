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
	pos.y +=80;
    transform.position = parentCanvas.transform.TransformPoint(pos);
	
	

	infoTx.text = n;
	float myPos = 0;
	float myPosTransform = 300f;
	if(infoTx.preferredHeight > 120f){
		myPos = 90f;

	}else if(infoTx.preferredHeight > 100f){
		myPos = 70f;

	}else{
		myPos = 40f;
		myPosTransform = infoTx.text.Length * 15;

	}
	bg.sizeDelta = new Vector2(50 + myPosTransform, myPos );
    }

    public void ToHide(){
        gameObject.SetActive(false);
    }
}
