/*
 * One buyable repair option among several sibling slots. Ownership and the chosen option are
 * stored in Saves under repairN and currentRepair. BuyHome either buys an unowned option, which
 * deducts its price and makes it current, or switches to an owned one. It then refreshes every
 * slot listed in slots so their buttons stay consistent.
 */
using UnityEngine;
using TMPro;

public class RepairSlot : MonoBehaviour
{
	public TextMeshProUGUI moneyTx;
	public TextMeshProUGUI priceTx;
	public TextMeshProUGUI desTx;
	public GameObject b1;
	public GameObject b2;
	public GameObject bSet;
	public GameObject bSet2;
	public RepairSlot[] slots;
	public int id;
	private ReformerText moneyReformer;

	void Start()
    {
		moneyReformer = new ReformerText();
		priceTx.text = "$ " + moneyReformer.ReformT(GetPrice());
		UpdateSlot();
		UpdatePlayerMoney();
    }

	/// <summary>
	/// Ids outside 1 to 4 cost 0.
	/// </summary>
	private int GetPrice(){
		switch(id){
			case 1:
				return 1_000;
			case 2:
				return 4_000;
			case 3:
				return 10_000;
			case 4:
				return 50_000;
			}
		return 0;
	}

	private void UpdatePlayerMoney(){
		moneyTx.text = "$ " + moneyReformer.ReformT(Singleton<Saves>.use.save("overallmoney"));
	}

	/// <summary>
	/// Unowned slots show b1 or b2 depending on affordability. For owned slots, bSet2 always shows
	/// the opposite of bSet, so exactly one of them is visible.
	/// </summary>
	public void UpdateSlot(){

		if(Singleton<Saves>.use.save("repair" + id.ToString()) == 0){
			b1.SetActive(Singleton<Saves>.use.save("overallmoney") >= GetPrice());
			b2.SetActive(!b1.activeSelf);
			bSet.SetActive(false);
			bSet2.SetActive(false);
			desTx.text = Singleton<TorvotoTranslate>.use.gMain(58);
		}else{
			b1.SetActive(false);
			b2.SetActive(false);

			if(Singleton<Saves>.use.save("currentRepair") == id){
				desTx.text = Singleton<TorvotoTranslate>.use.gMain(107);
				bSet.SetActive(false);
			}else{
				desTx.text = Singleton<TorvotoTranslate>.use.gMain(59);
				bSet.SetActive(true);
			}
			bSet2.SetActive(!bSet.activeSelf);
		}

	}

	public void BuyHome(){

		if(Singleton<Saves>.use.save("repair" + id.ToString()) == 0){

			if(Singleton<Saves>.use.save("overallmoney") >= GetPrice()){
				Singleton<Saves>.use.keep("repair" + id.ToString(), 1);
				Singleton<Saves>.use.keep("currentRepair", id);
				// The money is deducted after the flags are written, using the same price that was
				// checked just above.
				Singleton<Saves>.use.keep("overallmoney", Singleton<Saves>.use.save("overallmoney") - GetPrice());
				
				UpdatePlayerMoney();
				Singleton<Sounds>.use.So2("buy", 0.6f);
				Singleton<SteamF>.use.AddAch(4);
			}

		}else{
			if(Singleton<Saves>.use.save("currentRepair") != id){
				Singleton<Sounds>.use.So("repair");
				Singleton<Saves>.use.keep("currentRepair", id);
			}
		}

		// Slots other than this one can change state too, for example by losing "current" status,
		// so each listed slot is redrawn. Their money labels are not refreshed.
		foreach(RepairSlot slot in slots){
			slot.UpdateSlot();
		}
		
	}
	
}
