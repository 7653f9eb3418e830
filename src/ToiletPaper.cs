/*
 * A viewing spot: DoAction freezes the world and moves the camera to posCam until any key restores
 * it. CheckPaper shows only the saved current car, refreshes homelessCity and fills picture slots
 * for collected papers. It enables the collider only when at least one paper is collected.
 */
using UnityEngine;

public class ToiletPaper : DataObj, InterfaceObj
{
   public GameObject papers;//pictures
   public Transform posCam;
   public Vector3 savedPos;
   public Vector3 savedR;
   public HomelessCity homelessCity;
   public GameObject[] cars;
   
	void Start()
	{
		init();
		BakePos();
		typeObj = "alone";
		gameObject.GetComponent<MouseConnect> ().face = face;
	}
	
	public void DoAction()
	{
        hero.ToSay(39);

        hero.SetAn("Talk");

        gameplay.world.isActive = false;
        savedPos = gameplay.world.cam.transform.position;
        savedR = gameplay.world.cam.transform.eulerAngles;

        gameplay.world.cam.transform.position = posCam.localPosition;
        gameplay.world.cam.transform.eulerAngles = posCam.localEulerAngles;

        gameplay.world.cam.fieldOfView = 52;

        // Removing before adding keeps BreakView from being registered twice when the action
        // repeats.
        Singleton<ManagerFunctions>.use.removeFunction(BreakView);
		Singleton<ManagerFunctions>.use.addFunction(BreakView);
	}
	
	public void ShowInfo()
	{
      gameplay.ShowInfo ("toiletpaper");
	}

	void BreakView()
	{
        if (Input.anyKeyDown)
        {

        gameplay.world.isActive = true;

        gameplay.world.cam.fieldOfView = 12;
        gameplay.world.cam.transform.eulerAngles = savedR;
        gameplay.world.cam.transform.position = savedPos;

        Singleton<ManagerFunctions>.use.removeFunction (BreakView);
        }
	}
	
	public void CheckPaper()
	{
    foreach ( GameObject carObj in cars )
    {
    carObj.GetComponent<BoxCollider>().enabled = false;
    carObj.SetActive(false);
    }

    // currentCar is 1-based, so a saved 2 selects cars[1].
    cars[Singleton<Saves>.use.save ("currentCar") - 1].SetActive(true);

    Car car = cars[Singleton<Saves>.use.save ("currentCar") - 1].GetComponent<Car>();
    car.autoOn.SetActive (false);
    car.lightObj.SetActive(false);
    car.autoOff.SetActive(true);

     homelessCity.CheckStatus();
    gameObject.GetComponent<BoxCollider> ().enabled = false;
    
    //картинки
    for (int i = 0; i < Singleton<Saves>.use.paper.Length; i++)
    {
     // papers needs at least as many children as Saves.paper has entries.
     papers.transform.GetChild(i).gameObject.SetActive(false);
    }

    int n = 0;
    for (int i = 0; i < Singleton<Saves>.use.paper.Length; i++)
    {
          if (Singleton<Saves>.use.save ("toiletPaper"+Singleton<Saves>.use.paper[i]) == 1)
          { 
              // Pictures fill slots in order, so collected papers at paper indices 1 and 3 show
              // children 0 and 1.
              papers.transform.GetChild(n).gameObject.SetActive(true);
              // The collider comes back only if at least one paper is collected.
              gameObject.GetComponent<BoxCollider> ().enabled = true;
              n++;
          }
    }
    
	
	}
	
}
