/*
 * A talk scene for a sitting character that CheckStatus hides when "homeless" is 1 or
 * "slotMission10" is 0. DoAction opens a Dialog under the UI canvas, freezes the hero and world,
 * and moves the camera to posCam. BreakView steps through phrases 141 to 143 on a click or Space,
 * then restores everything, saves "homeless" as 1 and registers Go, which walks the character off
 * and hides it.
 */
using UnityEngine;

public class HomelessCity : DataObj, InterfaceObj
{
   public Transform posCam;
   public Animator an;

   GameObject ns;
   Dialog dialog;

   Vector3 savedPos;
   Vector3 savedR;
   int step;//с 2

	void Start ()
	{
		init ();
		BakePos ();
		typeObj = "alone";
		gameObject.GetComponent<MouseConnect> ().face = face;
		gameObject.GetComponent<MouseConnect> ().SetEnterName = "talk";

		CheckStatus ();
	}
	

	public void CheckStatus ()
	{
		if (Singleton<Saves>.use.save("homeless") ==1 || Singleton<Saves>.use.save("slotMission10") ==0)
		{
		gameObject.SetActive (false);
		} else {
		gameObject.SetActive (true);
		an.Play ("Sitting Dazed", -1, 0f);
		}
	}

   public void DoAction()
   {
    float w = Main.gameplay.canvasUI.GetComponent<RectTransform>().sizeDelta.x;
    float h = Main.gameplay.canvasUI.GetComponent<RectTransform>().sizeDelta.y;
    
    ns = Instantiate(Resources.Load("Prefabs/UI/Dialog"), Main.gameplay.canvasUI.transform, false) as GameObject;
    // The dialog is sized to the canvas's sizeDelta so it covers the whole UI.
    ns.transform.localScale = new Vector3(1, 1, 0);
    ns.GetComponent<RectTransform>().sizeDelta = new Vector2(w, h);
    dialog = ns.GetComponent<Dialog>();
    dialog.Init();
    ns.SetActive(true);

    Main.gameplay.GetComponent<ChangeFont>().Init();

    Singleton<ManagerFunctions>.use.removeFunction (Main.gameplay.hero.HeroMove);
    Main.gameplay.blockAllMoves = true;
    Main.gameplay.heroTab.gameObject.SetActive(false);
    hero.SetAn("Talk");

    gameplay.world.isActive = false;
    savedPos = gameplay.world.cam.transform.position;
    savedR = gameplay.world.cam.transform.eulerAngles;

    // posCam's local position and angles are applied as the camera's world values.
    gameplay.world.cam.transform.position = posCam.localPosition;
    gameplay.world.cam.transform.eulerAngles = posCam.localEulerAngles;
    gameplay.world.cam.fieldOfView = 40;

    // Turning the collider off stops the scene from starting again while it runs; nothing here
    // turns it back on.
    base.GetComponent<BoxCollider> ().enabled = false;
    step = 2;

    dialog.SetPhraseHomeless(140, true);
    Singleton<ManagerFunctions>.use.addFunction (BreakView);

   }

   public void ShowInfo()
   {
    gameplay.ShowInfo ("homeless");
   }



   void BreakView()
   {
    if (Input.GetMouseButtonDown(0) || Input.GetKeyDown(KeyCode.Space))
    {

		// Trace: step 2 gives phrase 141, 3 gives 142, 4 gives 143 and 5 closes the scene. The
		// increment below then leaves step at 6, which Go expects.
		if (step == 2) dialog.SetPhraseHomeless(141, false);//b34
		else if (step == 3) {dialog.SetPhraseHomeless(142, true); hero.SetAn("Talk");}//h35
		else if (step == 4) dialog.SetPhraseHomeless(143, false);//b36
		else {
		Singleton<ManagerFunctions>.use.addFunction (Main.gameplay.hero.HeroMove);
		Main.gameplay.blockAllMoves = false;
		// Saving 1 makes the next CheckStatus hide this object.
		Singleton<Saves>.use.keep ("homeless", 1);
		Main.gameplay.heroTab.gameObject.SetActive (true);
        gameplay.world.isActive = true;

        gameplay.world.cam.fieldOfView = 12;
        gameplay.world.cam.transform.eulerAngles = savedR;
        gameplay.world.cam.transform.position = savedPos;

        Singleton<ManagerFunctions>.use.removeFunction (BreakView);
		Singleton<ManagerFunctions>.use.addFunction (Go);
		an.Play ("Walking",-1,0f);

        Destroy (ns);
		}
		step++;
    }
   }

   void Go ()
   {
    if (step == 6)
    {

    // Translate uses local space, so after the turn to −90 degrees the same left move follows a
    // new heading until local z passes −100.
    transform.Translate(Vector3.left*Time.deltaTime*3.21f);
    if (transform.localPosition.x<-39.2f)
	{
    step = 7;
    transform.localEulerAngles = new Vector3 (0, -90, 0);
	}

    } else {
    //ушел
    transform.Translate(Vector3.left*Time.deltaTime*3.21f);
    if (transform.localPosition.z<-100)
    {
		Singleton<ManagerFunctions>.use.removeFunction (Go);
		gameObject.SetActive(false);
	}
    }
   }
}
