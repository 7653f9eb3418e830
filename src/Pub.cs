/*
 * Pub office. Start shows the roof, seats the hero in a drinking pose and creates a CloseUI under
 * the canvas. ToActive hides the roof, starts jazz and registers MainActions. MainActions moves
 * the camera to the next view every 5 s. Escape leaves at once, while holding any key feeds
 * CloseUI.SetProgress until it returns true. EndOffice destroys the CloseUI, reports
 * OfficeRejected and unregisters MainActions.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Pub : MonoBehaviour, InterfaceOffice{

    public GameObject roof = null;
    public Animator heroAn = null;

    public Transform[] views = null;



    private CloseUI closeUi;


    private float viewTime;
    private int viewStep;


    private void Start(){

        roof.SetActive(true);

        heroAn.Play("drinkSeat", -1, 0);

        GameObject obj = Instantiate(Resources.Load("Prefabs/UI/CloseUI"), Main.gameplay.canvasUI.transform) as GameObject;
        closeUi = obj.GetComponent<CloseUI>();

    }

    public void ToActive(){

        roof.SetActive(false);

        Singleton<Music>.use.MusicStart("jazzMusic");

        Main.gameplay.world.cam.fieldOfView = 35;


        Singleton<ManagerFunctions>.use.addFunction(MainActions);

        viewTime = 0;
        viewStep = 0;

        Main.gameplay.world.cam.transform.position = views[viewStep].localPosition;
        Main.gameplay.world.cam.transform.eulerAngles = views[viewStep].localEulerAngles;

    }



    private void EndOffice(){

        Destroy(closeUi.gameObject);

        Main.gameplay.OfficeRejected();

        Singleton<ManagerFunctions>.use.removeFunction(MainActions);

    }


    private void MainActions(){

        viewTime += Time.deltaTime;

        // After the last view the index wraps to 0, so with three views the order is 0, 1, 2, 0.
        if(viewTime >= 5){
            viewStep+=1;
            if(viewStep >= views.Length){
                viewStep = 0;
            }
            viewTime = 0;

            Main.gameplay.world.cam.transform.position = views[viewStep].localPosition;
            Main.gameplay.world.cam.transform.eulerAngles = views[viewStep].localEulerAngles;
        }


        // Escape is checked first, so it ends the office without going through the progress bar.
        if(Input.GetKeyDown(KeyCode.Escape)) {

            EndOffice();

        } else if(Input.anyKey){

            if(closeUi.SetProgress()){

                EndOffice();

            }
        }

    }


}
