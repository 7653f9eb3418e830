/*
 * One travel destination slot. Buying deducts the price and sets the relaxN flag in Saves.
 * Pressing an owned slot stores its id as onRelax and loads the scene named Relax plus that id
 * after a short loader delay. Names and descriptions come from translation entries offset by the
 * id.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class TravelSlot : MonoBehaviour
{
	public TextMeshProUGUI price;
	public TextMeshProUGUI priceName;
	public TextMeshProUGUI namePlace;
    public TextMeshProUGUI desPlace;
	public TextMeshProUGUI moneyTx;
	public TextMeshProUGUI desTx;
	public int id;
	private ReformerText moneyReformer;
	public GameObject b1;
	public GameObject b2;
	public GameObject bSet;
	public TravelSlot[] slots;

	void Start()
    {
		moneyReformer = new ReformerText();
		price.text = "$ " + moneyReformer.ReformT(GetPrice());
		// Id 1 reads name entry 251 and description entry 255.
		namePlace.text = Singleton<TorvotoTranslate>.use.gMain(250 + id);
        desPlace.text = Singleton<TorvotoTranslate>.use.gMain(254 + id);
        priceName.text = Singleton<TorvotoTranslate>.use.gMain(259);
		UpdateSlot();
		UpdatePlayerMoney();
    }

	private int GetPrice(){
		switch(id){
			case 1:
				return 120_000;
			case 2:
				return 180_000;
			case 3:
				return 250_000;
			case 4:
				return 500_000;
			}
		// Ids outside 1 to 4 cost 0.
		return 0;
	}

	private void UpdatePlayerMoney(){
		moneyTx.text = "$ " + moneyReformer.ReformT(Singleton<Saves>.use.save("overallmoney"));
	}

	/// <summary>
	/// Owned slots always show bSet. Unlike the repair slots, there is no "current" state here.
	/// </summary>
	public void UpdateSlot(){

		if(Singleton<Saves>.use.save("relax" + id.ToString()) == 0){
			b1.SetActive(Singleton<Saves>.use.save("overallmoney") >= GetPrice());
			b2.SetActive(!b1.activeSelf);
			bSet.SetActive(false);
			desTx.text = Singleton<TorvotoTranslate>.use.gMain(58);
		}else{
			b1.SetActive(false);
			b2.SetActive(false);
			desTx.text = Singleton<TorvotoTranslate>.use.gMain(250);
			
			bSet.SetActive(true);
			
		}

	}

	public void BuyHome(){

		if(Singleton<Saves>.use.save("relax" + id.ToString()) == 0){

			if(Singleton<Saves>.use.save("overallmoney") >= GetPrice()){
				Singleton<Saves>.use.keep("relax" + id.ToString(), 1);
				Singleton<Saves>.use.keep("overallmoney", Singleton<Saves>.use.save("overallmoney") - GetPrice());
				
				UpdatePlayerMoney();
				Singleton<Sounds>.use.So2("buy", 0.6f);
				Singleton<SteamF>.use.AddAch(5);
			}

		}else{

			// The coroutine runs only up to its first wait here, so the onRelax value saved two
			// lines later is already in place when it builds the scene name.
			StartCoroutine(GoToScene());
			Singleton<ManagerFunctions>.use.ClearAll();
			Singleton<Saves>.use.keep("onRelax", id);
			Singleton<Music>.use.SetFadeDown();
		
		}

		foreach(TravelSlot slot in slots){
			slot.UpdateSlot();
		}
		
	}

IEnumerator GoToScene(){

	Singleton<LoaderBg>.use.SetLoader();
		yield return new WaitForSeconds(0.2f);
		// Id 2 loads the scene named "Relax2".
		SceneManager.LoadScene("Relax" + Singleton<Saves>.use.save("onRelax").ToString());
	}
	
}
