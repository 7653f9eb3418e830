/*
 * Runs the car shop screen. The camera slides along a row of five cars while the player steps
 * through them with Next and Prev. Ownership, the current car and the shared money total are all
 * read from and written to Saves. After every change, SetCar chooses which buttons to show and
 * starts a one-second camera slide that Update carries out.
 */
using UnityEngine;
using TMPro;


public class AutoUI : MonoBehaviour
{
    public TextMeshProUGUI moneyTx;
	public TextMeshProUGUI priceTx;
	public TextMeshProUGUI btBuyText;
    public TextMeshProUGUI btChoseText;
	public GameObject btBuy;
	public GameObject btChose;

	public GameObject btNext;
	public GameObject btPrev;
	public GameObject platePrice;
	public GameObject b1;
	public GameObject b2;

	private ReformerText moneyReformer;
	private int chosedCar;
	private Transform camT;
	private float pos1;
	private float pos2;
	private float lerpF;
	private bool go;
	
	void Start()
    {
		GameObject myObj = Main.gameplay.canvasUI;
		float x = myObj.GetComponent<RectTransform>().sizeDelta.x;
		float y = myObj.GetComponent<RectTransform>().sizeDelta.y;
		camT = Main.gameplay.world.cam.transform;

		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(x, y);
		moneyReformer = new ReformerText();
		btBuyText.text = Singleton<TorvotoTranslate>.use.gMain(58);
		btChoseText.text = Singleton<TorvotoTranslate>.use.gMain(59);
		// Fixed camera pose that frames car 1. SetCar later changes only the x coordinate.
		camT.eulerAngles = new Vector3(8.5f, 215f, 1.415f);
		camT.position = new Vector3(-88.4f, 8.9f, 32.8f);

		UpdatePlayerMoney();

		chosedCar = 1;
		SetCar();

    }

	/// <summary>
	/// Ids outside 1 to 5 cost 0, and car 1 is always free.
	/// </summary>
	private int GetPrice(){
		switch(chosedCar){
			case 1:
				return 0;
			case 2:
				return 25000;
			case 3:
				return 40000;
			case 4:
				return 60000;
			case 5:
				return 100000;
		}
		return 0;
	}

	private void UpdatePlayerMoney(){
		moneyTx.text = "$ " + moneyReformer.ReformT(Singleton<Saves>.use.save("overallmoney"));
	}


	private void SetCar(){
			// There are three states. The car in use shows a label, an owned car shows the choose
			// button, and an unowned car shows its price plus b1 or b2 depending on whether the
			// player can afford it.
			if(Singleton<Saves>.use.save("currentCar") == chosedCar){
				btBuy.SetActive(false);
				btChose.SetActive(false);
				priceTx.gameObject.SetActive(true);
				platePrice.SetActive(true);
				priceTx.text = Singleton<TorvotoTranslate>.use.gMain(87);
			}else{
				if(Singleton<Saves>.use.save("car" + chosedCar.ToString()) == 1){
					btBuy.SetActive(false);
					btChose.SetActive(true);
					platePrice.SetActive(false);
					priceTx.gameObject.SetActive(false);
				}else{
					btBuy.SetActive(true);
					btChose.SetActive(false);
					platePrice.SetActive(true);
					priceTx.gameObject.SetActive(true);

					priceTx.text = "$ " + moneyReformer.ReformT(GetPrice());
					b1.SetActive(Singleton<Saves>.use.save("overallmoney") >= GetPrice());
					b2.SetActive(!b1.activeSelf);
				}
			}

			pos1 = camT.position.x;
			// Cars stand 12.1 units apart along x. For car 3 the target is -88.4 - 12.1 * 2 =
			// -112.6.
			pos2 = -88.4f - 12.1f * (chosedCar - 1f);
			lerpF = 0f;
			go = true;

			// Hiding the arrows at the ends keeps chosedCar within 1 to 5, because nothing else
			// clamps it.
			if(chosedCar >= 5){
				btNext.SetActive(false);
			}else{
				btNext.SetActive(true);
			}

			if(chosedCar <= 1){
				btPrev.SetActive(false);
			}else{
				btPrev.SetActive(true);
			}



	}

	public void CloseBT(){
		Main.gameplay.OfficeRejected();
		Destroy(gameObject);
	}


	public void BuyBT(){

		// Money is checked again here, so a purchase can never push the saved total below zero.
		if(Singleton<Saves>.use.save("overallmoney") >= GetPrice()){
			Singleton<Saves>.use.keep("overallmoney", Singleton<Saves>.use.save("overallmoney") - GetPrice());
			Singleton<Saves>.use.keep("car" + chosedCar.ToString(), 1);
			Singleton<Saves>.use.keep("currentCar", chosedCar);
			Singleton<Sounds>.use.So2("buy", 0.6f);

			// The achievement needs cars 2 to 5 to be owned. Car 1 is not part of the check.
			if(
				Singleton<Saves>.use.save("car2") == 1 &&
				Singleton<Saves>.use.save("car3") == 1 &&
				Singleton<Saves>.use.save("car4") == 1 &&
				Singleton<Saves>.use.save("car5") == 1
			){
				Singleton<SteamF>.use.AddAch(3);
			}

			UpdatePlayerMoney();

			SetCar();
		}

	}

	public void ChoseBT(){
		Singleton<Sounds>.use.So("choseCar");
		Singleton<Saves>.use.keep("currentCar", chosedCar);

		SetCar();
	}

	public void NextBT(){
		Singleton<Sounds>.use.So("moveCarCam");
		chosedCar++;
		SetCar();
	}
	public void PrevBT(){
		Singleton<Sounds>.use.So("moveCarCam");
		chosedCar--;
		SetCar();
	}

    void Update()
    {
		if(go){
			// Because lerpF grows by the frame time, the slide takes about one second whatever the
			// frame rate.
			lerpF += Time.deltaTime;
			camT.position = new Vector3(Mathf.Lerp(pos1, pos2, lerpF), 8.9f, 32.8f);
			if(lerpF >= 1f){
				go = false;
			}			
		}
    }
}
