/*
 * Runs the first tutorial as a status machine polled in Update. Each step waits for a game event:
 * the map opens, a mission starts, the special object is reached, a door action, enough money and
 * things, leaving, then the map again. One Dialog2 made in Init shows each phrase and is hidden or
 * shown as screens change. Status 5 saves tutorial1, and Start destroys the object once it is
 * saved.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    private GameObject ns;
    private Dialog2 dialog;
    private int status;
    private float waitTime;
    private bool carBlock;

    void Start()
    {
        status = 0;
        waitTime = 0;
        if(Singleton<Saves>.use.save("tutorial1") == 1)
        {
            Destroy(gameObject);
        }
    }
    void Init()
    {
        float sizeX = Main.gameplay.canvasUI.GetComponent<RectTransform>().sizeDelta.x;
        float sizeY = Main.gameplay.canvasUI.GetComponent<RectTransform>().sizeDelta.y;
        ns = Instantiate(Resources.Load("Prefabs/UI/Dialog2"), Main.gameplay.canvasUI.transform, false) as GameObject;
        ns.transform.localScale = new Vector3(1, 1, 0);
        // The dialog is stretched to the canvas size.
        ns.GetComponent<RectTransform>().sizeDelta = new Vector2(sizeX, sizeY);
        dialog = ns.GetComponent<Dialog2>();
        dialog.SetMainPhrase(144);
        // heroTab stays hidden until status 8 restores it.
        Main.gameplay.heroTab.gameObject.SetActive(false);
        carBlock = false;
        status = 1;
        Main.gameplay.GetComponent<ChangeFont>().Init();
    }
    // Update is called once per frame
    void Update()
    {
        if(status == 0)
        {
             // Here waitTime counts frames, not seconds, so Init runs on the eleventh frame. It is
             // reset before status 7 reuses it as seconds.
             waitTime ++;
             if(waitTime > 10)
             {
                 Init();
             }
        }
        else if(status == 1)
        {
            if(Main.gameplay.map.gameObject.activeSelf)
            {
                status = 2;
                dialog.SetMainPhrase(145);
                Main.gameplay.mission.buttonCopter.SetActive(false);
            }
        }
        else if(status == 2)
        {
            // The dialog hides while the mission preview is open and only reappears when mission
            // mode starts.
            if(Main.gameplay.map.previewMission.gameObject.activeSelf)
            {
                ns.SetActive(false);
            }
            if(Main.missionMode)
            {
                waitTime = 0;
                ns.SetActive(true);
                status = 3;
                dialog.SetDialog(17);
            }
        }
        else if(status == 3)
        {
            // carBlock makes this run once, on the first frame the game is active; the car
            // collider stays off until status 5.
            if(!carBlock && Main.gameplay.isGame)
            {
                carBlock = true;
                Main.gameplay.car.gameObject.GetComponent<BoxCollider>().enabled = false;
                Instantiate(Resources.Load("Prefabs/UI/TutorialMove"), Main.gameplay.canvasUI.transform, false);
                Main.gameplay.GetComponent<ChangeFont>().Init();
            }
            if(Main.gameplay.hero.specialObjectID > 0)
            {
                status = 4;
                dialog.SetDialog(18);
            }
        }
        else if(status == 4)
        {
            if(Main.gameplay.hero.actionType == "door")
            {
                status = 5;
                dialog.SetDialog(19);
                Instantiate(Resources.Load("Prefabs/UI/TutorialObjects"), Main.gameplay.canvasUI.transform, false);
                Main.gameplay.GetComponent<ChangeFont>().Init();
            }
        }
        else if(status == 5)
        {
            // Both the money fraction and the things fraction must be at least 0.5.
            if(Main.gameplay.levelCounts.GetMoneyFraction() >= 0.5f && Main.gameplay.levelCounts.GetThingsFraction() >= 0.5f)
            {
                Main.gameplay.car.gameObject.GetComponent<BoxCollider>().enabled = true;
                status = 6;
                dialog.SetDialog(20);
                // After this save, a reload skips the tutorial through Start, and RemoveKeyTom
                // removes its object.
                Singleton<Saves>.use.keep("tutorial1", 1);
                Singleton<Sounds>.use.So("newDialog");
            }
        }
        else if(status == 6)
        {
            if(Main.openMode)
            {
                status = 7;
                ns.SetActive(false);
                waitTime = 0;
            }
        }
        else if(status == 7)
        {
            waitTime += Time.deltaTime;
            // The dialog stays hidden until 2 seconds have passed and the results screen is
            // closed.
            if(waitTime > 2 && !Main.gameplay.results.gameObject.activeSelf)
            {
                ns.SetActive(true);
                status = 8;
                dialog.SetDialog(21);
                Singleton<Sounds>.use.So("newDialog");
            }
            else{
                ns.SetActive(false);
            }
        }
        else if(status == 8)
        {
            if(Main.gameplay.map.gameObject.activeSelf)
            {
                Main.gameplay.heroTab.gameObject.SetActive(true);
                // The dialog instance and this object are both destroyed once the map opens.
                Destroy(ns);
                Destroy(gameObject);
            }
        }
    }
}
