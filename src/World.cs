/*
 * Drives an orbit camera around an empty pivot, freeHero. The camera sits myRadius away
 * horizontally at angle posR and myY above the pivot, and always looks at it. Update turns mouse
 * and keyboard input into orbiting, field-of-view zoom and panning of the pivot, or makes the
 * pivot follow the hero while catchMode is set, clamping it to borders that depend on the loaded
 * area and the field of view. Loading the home, a mission or an office goes through delayed
 * functions registered with ManagerFunctions and through coroutines. SetKick runs a staged defeat
 * effect that narrows the view, closes in on the hero and drains colour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.AI;
using UnityEngine.Rendering.PostProcessing;

public class World : Data0
{
    /// <summary>
    /// When not empty, Awake hides testObj and LoadingHome opens this mission or office once the
    /// home has loaded.
    /// </summary>
    public string testMission;
    public GameObject testObj;
    /// <summary>
    /// Chooses BuildOffice over BuildMission in LoadMission; PreBuildMission clears it and
    /// PreBuildOffice sets it.
    /// </summary>
    public bool isOffice;
    /// <summary>
    /// When true, testObj is used as the home instead of instantiating the HOME prefab.
    /// </summary>
    public bool isHome;
    public Gameplay gameplay;
    public GameObject hero;
    public Hero heroS;
    internal GameObject skin;
    internal Camera cam;
    private GameObject missionObj;
    private GameObject ns;
    /// <summary>
    /// Pivot the camera orbits; it also carries the active AudioListener, so sound is heard from
    /// the pivot rather than from the camera.
    /// </summary>
    internal GameObject freeHero;
    private GameObject heroHome;
    private bool drag;
    /// <summary>
    /// Set once the pointer has moved more than 3 pixels on either axis during a right-button drag.
    /// </summary>
    public bool dragMoved;
    /// <summary>
    /// True while a middle-button pan is in progress.
    /// </summary>
    internal bool dragFree;
    /// <summary>
    /// Gates all input handling in Update; it is cleared during loads, fly-to moves and the defeat
    /// sequence.
    /// </summary>
    public bool isActive;
    /// <summary>
    /// True while MoveToHero is animating; panning is skipped meanwhile.
    /// </summary>
    private bool moveToHero;
    private PostProcessVolume renderPost;
    public PostProcessProfile renderMain;
    public PostProcessProfile renderCopter;
    public PostProcessProfile renderDefeat;
    /// <summary>
    /// While true, Update snaps the pivot to the hero every frame.
    /// </summary>
    internal bool catchMode = true;
    /// <summary>
    /// Height of the camera above the pivot, recomputed as 70 + (100 - myRadius) * 0.3: 70 at
    /// radius 100 and 99.4 at radius 2.
    /// </summary>
    private float myY = 70f;
    /// <summary>
    /// Horizontal distance from the pivot; right-drag clamps it to 2..100.
    /// </summary>
    private float myRadius = 100f;
    private Vector3 offset;

    private int i;
    private int i2;
    private int i3;
    private int defeatStage;
    private float mouseStartX;
    private float mouseStartY;
    /// <summary>
    /// Orbit angle in radians; SetMove places the camera at -sin/-cos of it times the radius.
    /// </summary>
    private float posR;
    private float posR2;
    /// <summary>
    /// posRoffset and radiusOffset hold the angle and radius a right-drag started from; the drag
    /// adds the mouse offset to them.
    /// </summary>
    private float posRoffset;
    private float radiusOffset;
    private float posToX;
    private float posToY;
    private float timeLerp;
    private Vector3 posMove;
    /// <summary>
    /// Camera position when a MoveToHero or MoveToPos lerp began.
    /// </summary>
    private Vector3 oldMove;
    /// <summary>
    /// Scroll borders for the pivot: x bounds world x, and y bounds world z.
    /// </summary>
    private Vector2 borderScrollMax;
    private Vector2 borderScrollMin;
    /// <summary>
    /// The scroll borders shifted inward or outward by SetAdaptBorders according to the field of
    /// view; CheckBorders clamps against these.
    /// </summary>
    private Vector2 borderAdaptScrollMax;
    private Vector2 borderAdaptScrollMin;
    private Vector3 posScenesTarget;
    /// <summary>
    /// Mouse position when the middle-button pan started.
    /// </summary>
    private float freeMoveX;
    private float freeMoveY;
    /// <summary>
    /// Total pan offset, in pixels, already applied since the pan started, so each frame only adds
    /// the new part.
    /// </summary>
    private float distX;
    private float distY;
    /// <summary>
    /// Reused scratch values: the defeat sequence keeps start field of view, lerp progress and
    /// current saturation here, and panning uses them as temporaries.
    /// </summary>
    private float nGo1;
    private float nGo2;
    private float overallItems;
    private int loadSquareX;
    private int loadSquareZ;
    /// <summary>
    /// Seconds accumulated by LoadMission and UnLoadMission before they act.
    /// </summary>
    private float waitLoad;
    private Vector3 zonePos;
    private Color _color;
    private CanvasScaler canvasS; private float settingsMaxX;
    private float settingsMaxZ;
    private float settingsMinX;
    private float settingsMinZ;
    private void Awake()
    {
        // The game initiator runs only when Main.managerDone is false, so the scene can also be
        // started on its own.
        if (Main.managerDone == false)
        {
            ScriptableObject.CreateInstance<InitiatorGame>().Init();
        }
        Main.titleMission = "HOME";
        if (testMission.Length > 0)
        {
            testObj.SetActive(false);
        }
        Singleton<ManagerFunctions>.use.isPause = false;
    }
    public void Start()
    {
        // Start must run its steps in order: camera, post volume, pivot, borders and the home,
        // because later calls read what earlier ones set.
        cam = GetComponent<Camera>();

        renderPost = this.gameObject.GetComponent<PostProcessVolume>();
        renderPost.sharedProfile = renderMain;

        skin = this.gameObject;
        freeHero = new GameObject();
        freeHero.name = "FREE_HERO";
        freeHero.AddComponent<AudioListener>();
        // The catch swallows any exception from a missing camera AudioListener, so Start carries
        // on either way.
        try
        {
            GetComponent<AudioListener>().enabled = false;
        }
        catch
        {
        }

        // Same starting angle that ClearMission later passes to SetCamera; copying it to
        // posRoffset and radiusOffset makes the first drag start from these values.
        posR = -2.581f;
        posRoffset = posR;
        radiusOffset = myRadius;
        myY = 70f;
        Singleton<LoaderBg>.use.SetLoader();

        canvasS = gameplay.canvasIcons.transform.GetComponent<CanvasScaler>();

        heroS = hero.GetComponent<Hero>();
        gameplay.init(this, heroS);

        // At this point freeHero is still at the world origin, so the camera frames the origin
        // until the hero is followed.
        SetMove();

        if (isHome == false)
        {
            heroHome = Instantiate(Resources.Load("Prefabs/Houses/HOME")) as GameObject;
        }
        else
        {
            heroHome = testObj;
        }
        // Bakes the nav meshes of the active rooms in the home before the hero's agent is enabled.
        SpawnRooms();
        gameplay.boxBG.SetActive(true);


        StartCoroutine(LoadingHome());
        SetScaleCanvas();
    }
    /// <summary>
    /// Sets home borders and starts the hero. It enables the nav agent only after one second and
    /// places the hero at a fixed home spot. If testMission is set, it opens that office or mission
    /// straight away.
    /// </summary>
    private IEnumerator LoadingHome()
    {
        heroHome.SetActive(true);
        heroHome.GetComponent<House>().CheckPaper();
        SetBorders(false);
        SetAdaptBorders();
        heroS.init();
        gameplay.blockAllMoves = false;
        isActive = true;

        yield return new WaitForSeconds(1f);
        heroS.agent.enabled = true;
        heroS.SetPos(new Vector3(-25.5f, 0f, -7.63f), new Vector3(0f, 0f, 0f));
        yield return new WaitForSeconds(0.1f);
        Singleton<LoaderBg>.use.HideLoader();
        gameplay.boxBG.SetActive(false);
        if(testMission.Length > 0)
        {
            Main.titleMission = testMission;
            Main.openMode = false;
            if (isOffice)
            {
                gameplay.SetOffice();
            }
            else
            {
                Main.missionMode = true;
                gameplay.SetMission();
            }
            
        }
    }
    /// <summary>
    /// Registered through ManagerFunctions by PreBuildMission/PreBuildOffice. It adds
    /// Time.deltaTime on each call and acts once more than 0.5 s have gathered (about 31 calls at
    /// 60 fps). Then it unregisters itself, switches off the pause blur and starts the office or
    /// mission build.
    /// </summary>
    private void LoadMission()
    {
        waitLoad = waitLoad + 1f * Time.deltaTime;
        if (waitLoad > 0.5f)
        {
            Singleton<ManagerFunctions>.use.removeFunction(LoadMission);
            SetPause(false);
            Main.officeMode = isOffice;
            if (isOffice)
            {
                StartCoroutine(BuildOffice());
            }
            else
            {
                StartCoroutine(BuildMission());
            }
        }
    }
    /// <summary>
    /// Same 0.5 s delay as LoadMission, then hands over to ClearMission.
    /// </summary>
    private void UnLoadMission()
    {
        waitLoad = waitLoad + 1f * Time.deltaTime;
        if (waitLoad > 0.5f)
        {
            Singleton<ManagerFunctions>.use.removeFunction(UnLoadMission);
            SetPause(false);
            ClearMission();
        }
    }
    /// <summary>
    /// Frees the city and hides the home, then registers LoadMission. waitLoad is reset before the
    /// function is registered, so the delay starts from zero.
    /// </summary>
    public void PreBuildMission()
    {
        heroHome.GetComponent<CityMain>().Free();
        isOffice = false;
        waitLoad = 0f;
        isActive = false;
        Singleton<Music>.use.SetFadeDown();
        Singleton<LoaderBg>.use.SetLoader();
        heroHome.SetActive(false);
        Singleton<ManagerFunctions>.use.addFunction(LoadMission);
    }
    /// <summary>
    /// Sends the hero home, destroys the mission object at once and registers UnLoadMission, which
    /// rebuilds the home view after its delay.
    /// </summary>
    public void PreClearMission()
    {
        waitLoad = 0f;
        Singleton<Music>.use.SetFadeDown();
        Singleton<LoaderBg>.use.SetLoader();
        gameplay.HeroToHome();
        Singleton<ManagerFunctions>.use.addFunction(UnLoadMission);
        Destroy(missionObj);
    }
    /// <summary>
    /// Loads the prefab named by Main.titleMission from Prefabs/Houses. Borders are set before
    /// waiting, and rooms are spawned after 0.2 s so their nav meshes bake with the mission
    /// geometry in place.
    /// </summary>
    private IEnumerator BuildMission()
    {
        missionObj = Instantiate(Resources.Load("Prefabs/Houses/" + Main.titleMission)) as GameObject;

        SetBorders(true);
        SetAdaptBorders();

        yield return new WaitForSeconds(0.2f);

        SpawnRooms();
        
        yield return new WaitForSeconds(1f);
        gameplay.MissionStart();

        isActive = true;
        catchMode = false;

        Main.gameplay.restartMission = false;

        // The field of view is set to 17, where SetAdaptBorders shrinks nothing, so the adapted
        // borders equal the mission's base borders.
        cam.fieldOfView = 17f;
        SetAdaptBorders();
        heroS.SetMission(true);
        SetMove();
        SetScaleCanvas();
        // Each call moves a panel to the last child of the UI canvas, which Unity UI draws on top;
        // after these three calls pauseS ends up topmost, with mission below it and infoS below
        // that.
        gameplay.infoS.gameObject.transform.SetSiblingIndex(gameplay.canvasUI.transform.childCount - 1);
        gameplay.mission.gameObject.transform.SetSiblingIndex(gameplay.canvasUI.transform.childCount - 1);
        gameplay.pauseS.gameObject.transform.SetSiblingIndex(gameplay.canvasUI.transform.childCount - 1);
        yield return new WaitForSeconds(0.2f);
        Singleton<LoaderBg>.use.HideLoader();
    }
    /// <summary>
    /// Restores the home: home borders with field of view 12, so SetAdaptBorders widens each side
    /// by 9. The hero is placed at the home spot and followed again. SetCamera(-2.581, 81) gives
    /// height 70 + 19 * 0.3 = 75.7.
    /// </summary>
    private void ClearMission()
    {
        SetBorders(false);
        SetAdaptBorders();
        cam.fieldOfView = 12f;

        heroHome.SetActive(true);
        heroHome.GetComponent<House>().CheckPaper();
        hero.SetActive(true);

        heroS.agent.enabled = true;
        heroS.SetPos(new Vector3(-25.5f, 0f, -7.63f), new Vector3(0f, 0f, 0f));

        catchMode = true;
        drag = false;
        heroS.agent.enabled = true;

        gameplay.boxBG.SetActive(false);

        gameplay.ShowResultMission();

        SetCamera(-2.581f, 81f);


        SetAdaptBorders();
        SetScaleCanvas();
        CheckBorders();
        SetMove();

        renderPost.profile = renderMain;
        // During a mission restart the loader stays visible.
        if (Main.gameplay.restartMission == false)
        {
            Singleton<LoaderBg>.use.HideLoader();
        }
    }
    /// <summary>
    /// Chooses base scroll borders. A mission uses a per-Main.missionID table, and IDs without an
    /// entry get ±150 on both axes. The home uses x -500..22 and z -350..650. SetAdaptBorders must
    /// run afterwards for the borders to take effect.
    /// </summary>
    private void SetBorders(bool mission)
    {
        if (mission)
        {


            borderScrollMin = borderScrollMax;
            if (Main.missionID == 1)
            {
                borderScrollMax.x = -3f;
                borderScrollMin.x = -30f;
                borderScrollMax.y = 50f;
                borderScrollMin.y = 0f;
            }

            else if (Main.missionID == 2)
            {
                borderScrollMax.x = 17.5f;
                borderScrollMin.x = -8.7f;
                borderScrollMax.y = 7f;
                borderScrollMin.y = -10.34f;
            }

            else if (Main.missionID == 3)
            {
                borderScrollMax.x = 16f;
                borderScrollMin.x = 2.1f;
                borderScrollMax.y = -9f;
                borderScrollMin.y = -26f;
            }

            else if (Main.missionID == 4)
            {
                borderScrollMax.x = 9f;
                borderScrollMin.x = -45f;
                borderScrollMax.y = 30f;
                borderScrollMin.y = -32.34f;
            }

            else if (Main.missionID == 5)
            {
                borderScrollMax.x = 2f;
                borderScrollMin.x = -10f;
                borderScrollMax.y = 7f;
                borderScrollMin.y = -2f;
            }

            else if (Main.missionID == 6)
            {
                borderScrollMax.x = 10f;
                borderScrollMin.x = -10f;
                borderScrollMax.y = 10f;
                borderScrollMin.y = -20f;
            }

            else if (Main.missionID == 7)
            {
                borderScrollMax.x = 42f;
                borderScrollMin.x = -30f;
                borderScrollMax.y = 7f;
                borderScrollMin.y = -20f;
            }

            else if (Main.missionID == 8)
            {
                borderScrollMax.x = 4f;
                borderScrollMin.x = -14f;
                borderScrollMax.y = 25f;
                borderScrollMin.y = -4f;
            }

            else if (Main.missionID == 9)
            {
                borderScrollMax.x = 3f;
                borderScrollMin.x = -28f;
                borderScrollMax.y = 5f;
                borderScrollMin.y = -35f;
            }

            else if (Main.missionID == 10)
            {
                borderScrollMax.x = 13f;
                borderScrollMin.x = -26f;
                borderScrollMax.y = 25f;
                borderScrollMin.y = -15f;
            }

            else if (Main.missionID == 11)
            {
                borderScrollMax.x = 21f;
                borderScrollMin.x = -36f;
                borderScrollMax.y = 5f;
                borderScrollMin.y = -37f;
            }

            else if (Main.missionID == 12)
            {
                borderScrollMax.x = 24f;
                borderScrollMin.x = -45f;
                borderScrollMax.y = 9f;
                borderScrollMin.y = -46f;
            }

            else if (Main.missionID == 13)
            {
                borderScrollMax.x = 90f;
                borderScrollMin.x = -27f;
                borderScrollMax.y = 72f;
                borderScrollMin.y = -20f;
            }

            else
            {
                borderScrollMax.x = 150f;
                borderScrollMin.x = -150f;
                borderScrollMax.y = 150f;
                borderScrollMin.y = -150f;
            }
        }
        else
        {
            borderScrollMax.x = 22f;
            borderScrollMin.x = -500f;
            borderScrollMax.y = 650f;
            borderScrollMin.y = -350f;
        }
    }
    /// <summary>
    /// Same as PreBuildMission but marks an office load and leaves the music playing.
    /// </summary>
    public void PreBuildOffice()
    {
        heroHome.GetComponent<CityMain>().Free();
        isOffice = true;
        waitLoad = 0f;
        isActive = false;
        Singleton<LoaderBg>.use.SetLoader();
        heroHome.SetActive(false);
        Singleton<ManagerFunctions>.use.addFunction(LoadMission);
    }
    /// <summary>
    /// Loads the office from Prefabs/Office without calling SetBorders, so the last base borders
    /// stay; at field of view 15 SetAdaptBorders widens each side by 3.6.
    /// </summary>
    private IEnumerator BuildOffice()
    {
        missionObj = Instantiate(Resources.Load("Prefabs/Office/" + Main.titleMission)) as GameObject;
        gameplay.isGame = true;
        
        cam.fieldOfView = 15f;

        SetAdaptBorders();

        yield return new WaitForSeconds(0.2f);

        Singleton<LoaderBg>.use.HideLoader();
    }
    /// <summary>
    /// Sets angle and radius and resets the drag baselines to them, so the next right-drag starts
    /// from here.
    /// </summary>
    public void SetCamera(float p, float r)
    {
        posR = p;
        posRoffset = posR;
        myRadius = r;
        radiusOffset = myRadius;
        myY = 70f + (100f - myRadius) * 0.3f;
        SetMove();
    }
    /// <summary>
    /// Ends a right-drag and keeps the current angle and radius as the new baselines, so the next
    /// drag continues from the current view.
    /// </summary>
    public void BreakDrag()
    {
        if (drag)
        {
            drag = false;
            posRoffset = posR;
            radiusOffset = myRadius;
        }
    }
    public void BreakDrag2()
    {
        dragFree = false;
    }
    private void SpawnRooms()
    {
        // FindGameObjectsWithTag returns only active objects, so rooms in an inactive home are not
        // found; already spawned rooms ignore the call.
        GameObject[] obj = GameObject.FindGameObjectsWithTag("navRoom");
        foreach (GameObject n in obj)
        {
            n.GetComponent<NavRoom>().Spawn();
        }
    }
    /// <summary>
    /// Turns the pivot to face the camera. x and z of the quaternion are zeroed so it turns about
    /// the vertical only, and Translate in local space then follows the camera's heading.
    /// </summary>
    private void LookDrag()
    {
        Quaternion rot = Quaternion.LookRotation(skin.transform.position - freeHero.transform.position, Vector3.up);
        rot.x = 0;
        rot.z = 0;
        freeHero.transform.rotation = rot;
    }
    public void SetCopterMode(bool n)
    {
        if (n)
        {
            renderPost.profile = renderCopter;
        }
        else
        {
            renderPost.profile = renderMain;
        }
    }
    /// <summary>
    /// Example: posR 0 and radius 100 put the camera at pivot + (0, 70, -100), then it is aimed at
    /// the pivot.
    /// </summary>
    private void SetMove()
    {
        skin.gameObject.transform.position = new Vector3(freeHero.transform.position.x - myRadius * Mathf.Sin(posR), freeHero.transform.position.y + myY, freeHero.transform.position.z - myRadius * Mathf.Cos(posR));
        Quaternion rot = Quaternion.LookRotation(freeHero.transform.position - skin.transform.position, Vector3.up);
        skin.gameObject.transform.rotation = rot;
    }
    /// <summary>
    /// Mission-only: cancels any orbit drag, starts a pan from the current mouse position with no
    /// offset applied yet, and stops following the hero.
    /// </summary>
    private void SetDrag()
    {
        if (Main.missionMode)
        {
            BreakDrag();
            dragFree = true;
            freeMoveX = Input.mousePosition.x;
            freeMoveY = Input.mousePosition.y;
            distX = 0f;
            distY = 0f;
            BreakCatch();
        }
    }
    /// <summary>
    /// Copies the hero position to the pivot once and stops following, so free movement starts from
    /// where the hero is.
    /// </summary>
    private void BreakCatch()
    {
        if (catchMode)
        {
            freeHero.transform.position = hero.transform.position;
            catchMode = false;
        }
    }
    /// <summary>
    /// Mission-only fly-back: cancels drags and disables input until MoveToHero finishes. catchMode
    /// is set so the pivot follows the hero after arriving.
    /// </summary>
    public void GoToHero()
    {
        if (Main.missionMode)
        {
            BreakDrag();
            BreakDrag2();
            timeLerp = 0f;
            oldMove = skin.transform.position;
            Singleton<ManagerFunctions>.use.addFunction(MoveToHero);
            isActive = false;
            catchMode = true;
            moveToHero = true;
            heroS.greenPS.Play();
            freeHero.transform.position = hero.transform.position;
            CheckBorders();
        }
    }
    /// <summary>
    /// Flies the camera to a point over one second; the pivot itself moves there only when the lerp
    /// ends.
    /// </summary>
    public void GoToPos(Vector3 n)
    {
        BreakDrag();
        BreakDrag2();
        timeLerp = 0f;
        Singleton<ManagerFunctions>.use.addFunction(MoveToPos);
        isActive = false;
        BreakCatch();
        oldMove = skin.transform.position;
        posScenesTarget = n;
    }
    /// <summary>
    /// Switches depth of field on the shared main profile, blurring the view while paused.
    /// </summary>
    public void SetPause(bool n)
    {
        if (n)
        {
            renderMain.GetSetting<DepthOfField>().active = true;
        }
        else
        {
            renderMain.GetSetting<DepthOfField>().active = false;
        }
    }
    /// <summary>
    /// Clamps the pivot inside the adapted borders; world x against the x bounds and world z
    /// against the y bounds.
    /// </summary>
    private void CheckBorders()
    {
        if (freeHero.transform.position.x > borderAdaptScrollMax.x)
        {
            freeHero.transform.position = new Vector3(borderAdaptScrollMax.x, freeHero.transform.position.y, freeHero.transform.position.z);
        }
        else if (freeHero.transform.position.x < borderAdaptScrollMin.x)
        {
            freeHero.transform.position = new Vector3(borderAdaptScrollMin.x, freeHero.transform.position.y, freeHero.transform.position.z);
        }


        if (freeHero.transform.position.z > borderAdaptScrollMax.y)
        {
            freeHero.transform.position = new Vector3(freeHero.transform.position.x, freeHero.transform.position.y, borderAdaptScrollMax.y);
        }
        else if (freeHero.transform.position.z < borderAdaptScrollMin.y)
        {
            freeHero.transform.position = new Vector3(freeHero.transform.position.x, freeHero.transform.position.y, borderAdaptScrollMin.y);
        }
    }
    private void SetAdaptBorders()
    {
        // n = (fieldOfView - 17) * 1.8, for example -9 at field of view 12. Scroll keeps the field
        // of view within 5..17, so n stays at or below zero there and narrower views allow the
        // pivot to travel further.
        float n = (cam.fieldOfView - 17f) * 1.8f;
        borderAdaptScrollMax.x = borderScrollMax.x - n;
        borderAdaptScrollMin.x = borderScrollMin.x + n;
        borderAdaptScrollMax.y = borderScrollMax.y - n;
        borderAdaptScrollMin.y = borderScrollMin.y + n;
    }
    /// <summary>
    /// The pivot is re-snapped to the hero on every call, so the target follows a moving hero. At
    /// 1.5 per second the lerp takes about 0.67 s. Only position changes during the lerp, so the
    /// final SetMove re-aims the camera. Input stays off if the hero has been kicked.
    /// </summary>
    private void MoveToHero()
    {
        freeHero.transform.position = hero.transform.position;
        CheckBorders();
        timeLerp += 1.5f * Time.deltaTime;
        Vector3 moveTo = new Vector3(freeHero.transform.position.x - myRadius * Mathf.Sin(posR), freeHero.transform.position.y + myY, freeHero.transform.position.z - myRadius * Mathf.Cos(posR));
        skin.transform.position = new Vector3(Mathf.Lerp(oldMove.x, moveTo.x, timeLerp), Mathf.Lerp(oldMove.y, moveTo.y, timeLerp), Mathf.Lerp(oldMove.z, moveTo.z, timeLerp));
        if (timeLerp >= 1f)
        {
            Singleton<ManagerFunctions>.use.removeFunction(MoveToHero);
            if(heroS.kickMode == false) isActive = true;
            moveToHero = false;
            SetMove();
        }
    }
    /// <summary>
    /// A one-second position lerp; the rotation is left as it was, and the pivot is set to the
    /// target at the end.
    /// </summary>
    private void MoveToPos()
    {
        timeLerp += 1f * Time.deltaTime;
        Vector3 moveTo = new Vector3(posScenesTarget.x - myRadius * Mathf.Sin(posR), posScenesTarget.y + myY, posScenesTarget.z - myRadius * Mathf.Cos(posR));
        skin.transform.position = new Vector3(Mathf.Lerp(oldMove.x, moveTo.x, timeLerp), Mathf.Lerp(oldMove.y, moveTo.y, timeLerp), Mathf.Lerp(oldMove.z, moveTo.z, timeLerp));
        if (timeLerp >= 1f)
        {
            freeHero.transform.position = posScenesTarget;
            Singleton<ManagerFunctions>.use.removeFunction(MoveToPos);
        }
    }
    private void SetScaleCanvas()
    {
        // Example: field of view 17 gives n 0.689 and reference height 744.12; 12 gives 0.554 and
        // 598.32; 5 gives 0.365 and 394.2.
        float n = 0.5f + (cam.fieldOfView - 10f) * 0.027f;
        canvasS.referenceResolution = new Vector2(1920f, 1080f * n);
    }
    /// <summary>
    /// Flies back to the hero and switches to the defeat profile with saturation 14. nGo1 keeps the
    /// current field of view as the start of Defeat's zoom.
    /// </summary>
    public void SetKick()
    {
        GoToHero();
        heroS.greenPS.Stop();
        isActive = false;
        renderPost.profile = renderDefeat;
        ColorGrading colorGrading;
        if (renderPost.profile.TryGetSettings(out colorGrading))
        {
            colorGrading.saturation.value = 14f;
        }
        
        nGo1 = cam.fieldOfView;
        nGo2 = 0f;
        defeatStage = 1;
        Singleton<ManagerFunctions>.use.addFunction(Defeat);
    }
    /// <summary>
    /// Stage 1 narrows the field of view from its start to 8 over one second. Stage 2 drains colour
    /// and shrinks the radius by 50 per second down to 2; from 100 that takes about 1.96 s, with
    /// the camera re-aimed each frame. Stage 3 keeps draining colour and remains registered.
    /// </summary>
    private void Defeat()
    {
        if (defeatStage == 1)
        {
            nGo2 += 1f * Time.deltaTime;
            cam.fieldOfView = Mathf.Lerp(nGo1, 8f, nGo2);
            if (nGo2 >= 1f)
            {
                defeatStage = 2;
                // From here nGo1 holds saturation, starting at 14.
                nGo1 = 14f;
            }
        }
        else if (defeatStage == 2)
        {
            ColorGradingDown();
            myRadius -= 50f * Time.deltaTime;
            if (myRadius <= 2f)
            {
                myRadius = 2f;
                defeatStage = 3;
                catchMode = false;
            }
            myY = 70f + (100f - myRadius) * 0.3f;
            SetMove();
        }
        else
        {
            ColorGradingDown();
        }
    }
    /// <summary>
    /// Lowers saturation 51 per second and stops once it passes -90; from 14 that takes about 2.04
    /// s.
    /// </summary>
    private void ColorGradingDown()
    {
        ColorGrading colorGrading;
        if (nGo1 > -90f)
        {
            if (renderPost.profile.TryGetSettings(out colorGrading))
            {
                nGo1 -= 51f * Time.deltaTime;
                colorGrading.saturation.value = nGo1;
            }
        }
    }
    // Update is called once per frame
    void Update()
    {
        if (isActive)
        {
            // F only works in missions: it flies back to the hero when free, or releases the
            // follow when following; the return skips the rest of the frame.
            if (Input.GetKeyDown(KeyCode.F) && Main.missionMode)
            {
                if (catchMode == false)
                {
                    GoToHero();
                }
                else
                {
                    BreakCatch();
                }
                return;
            }
            if (Input.GetMouseButtonDown(1))
            {
                drag = true;
                dragMoved = false;
                dragFree = false;
                mouseStartX = Input.mousePosition.x;
                mouseStartY = Input.mousePosition.y;
                BreakDrag2();
            }
            if (Input.GetMouseButtonUp(1))
            {
                BreakDrag();
            }
            

            if (drag)
            {
                // Angle = baseline + (current x - start x) * 0.007, so dragging 100 pixels right
                // adds 0.7 rad; radius = baseline + (current y - start y) * 0.3, so 100 pixels up
                // adds 30 before clamping to 2..100.
                posR = (mouseStartX - Input.mousePosition.x) * -0.007f + posRoffset;
                myRadius = (mouseStartY - Input.mousePosition.y) * -0.3f + radiusOffset;
                if (dragMoved == false)
                {
                    if (Mathf.Abs(Input.mousePosition.x - mouseStartX) > 3f || Mathf.Abs(Input.mousePosition.y - mouseStartY) > 3f)
                    {
                        dragMoved = true;
                    }
                }
                
                if (myRadius > 100f)
                {
                    myRadius = 100f;
                }
                else if (myRadius < 2f)
                {
                    myRadius = 2f;
                }
                myY = 70f + (100f - myRadius) * 0.3f;
                SetMove();
            }
            else
            {
                // Scroll zoom works only when not orbiting and moves the field of view in steps of
                // 1 between 5 and 17; borders, canvas scale, clamp and camera are all refreshed
                // after each step.
                if (Input.GetAxis("Mouse ScrollWheel") > 0 && cam.fieldOfView > 5f)
                {
                    cam.fieldOfView = cam.fieldOfView - 1f;
                    SetAdaptBorders();
                    SetScaleCanvas();
                    CheckBorders();
                    SetMove();
                }
                else if (Input.GetAxis("Mouse ScrollWheel") < 0 && cam.fieldOfView < 17f)
                {
                    cam.fieldOfView = cam.fieldOfView + 1f;
                    SetAdaptBorders();
                    SetScaleCanvas();
                    CheckBorders();
                    SetMove();
                }
            }

            if (Input.GetMouseButtonDown(2))
            {
                SetDrag();
            }
            if (Input.GetMouseButtonUp(2))
            {
                BreakDrag2();
            }

            if (catchMode)
            {
                freeHero.transform.position = hero.transform.position;
                CheckBorders();
                SetMove();
            }
            

            if (!moveToHero)
            {
                if (dragFree)
                {
                    // Total mouse offset since the pan began, minus what was already applied
                    // (distX/distY), gives this frame's delta. The pivot faces the camera, so its
                    // local -x is screen-right: moving the mouse 10 pixels left shifts the pivot
                    // 0.7 to the right, and the scene follows the mouse.
                    posToX = Mathf.CeilToInt(freeMoveX - Input.mousePosition.x);
                    posToY = Mathf.CeilToInt(freeMoveY - Input.mousePosition.y);
                    LookDrag();
                    nGo1 = posToX;
                    nGo2 = posToY;
                    posToX -= distX;
                    posToY -= distY;
                    freeHero.transform.Translate(posToX * -0.07f, 0f, posToY * -0.07f);
                    distX = nGo1;
                    distY = nGo2;
                    CheckBorders();
                    SetMove();
                }

                if(Main.missionMode)
                {
                    // Keys pan at 36 units per second in the pivot's local frame; left/right and
                    // up/down pairs are each exclusive, but one of each can combine for diagonal
                    // movement.
                    if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
                    {
                        BreakCatch();
                        LookDrag();
                        freeHero.transform.Translate(36f * Time.deltaTime, 0f, 0f);
                        CheckBorders();
                        SetMove();
                    }
                    else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
                    {
                        BreakCatch();
                        LookDrag();
                        freeHero.transform.Translate(-36f * Time.deltaTime, 0f, 0f);
                        CheckBorders();
                        SetMove();
                    }

                    if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
                    {
                        BreakCatch();
                        LookDrag();
                        freeHero.transform.Translate(0f, 0f, -36f * Time.deltaTime);
                        CheckBorders();
                        SetMove();
                    }
                    else if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
                    {
                        BreakCatch();
                        LookDrag();
                        freeHero.transform.Translate(0f, 0f, 36f * Time.deltaTime);
                        CheckBorders();
                        SetMove();
                    }
                }
            }
        }
    }
}
