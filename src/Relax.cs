/*
 * Sets up this scene. On wake, it runs game initialization if Main.managerDone is false. On start,
 * it adds a pause menu under canvasUI, starts and fades up music, hides the loader, and shows a
 * final title when the onFinalGo save value is 1. Pressing Escape toggles the pause menu through
 * ClosePause.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Relax : MonoBehaviour
{
    public GameObject canvasUI;
   
    private PauseMenu pauseS;

    private bool isPause;

    private void Awake()
    {
        if (Main.managerDone == false)
        {
            ScriptableObject.CreateInstance<InitiatorGame>().Init();
        }
    }
    private void Start()
    {
        GameObject pauseObj = Instantiate(Resources.Load("Prefabs/UI/PauseMenu"), canvasUI.transform, false) as GameObject;
        pauseObj.transform.localScale = new Vector3(1, 1, 0);
        pauseS = pauseObj.GetComponent<PauseMenu>();
        pauseS.init(this.gameObject);
        
        this.gameObject.SetActive(true);

        Singleton<Music>.use.MusicStart("relaxMusic");
        Singleton<Music>.use.SetFadeUp();
        Singleton<LoaderBg>.use.HideLoader();

        if (Singleton<Saves>.use.save("onFinalGo") == 1)
        {
            // Storing 2 keeps later starts from showing the final title again.
            Singleton<Saves>.use.keep("onFinalGo", 2);
            GameObject finalTitle = Instantiate(Resources.Load("Prefabs/UI/Office/FinalTitle"), canvasUI.transform, false) as GameObject;
            finalTitle.transform.localScale = new Vector3(1, 1, 0);
           
        }

        this.gameObject.AddComponent<ChangeFont>();
        this.gameObject.GetComponent<ChangeFont>().Init();
    }








    public void ClosePause()
    {
        // isPause begins false, so the first call passes true to SetMode.
        isPause = !isPause;
        pauseS.SetMode(isPause);

        this.gameObject.SetActive(true);
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) ClosePause();
    }


}
