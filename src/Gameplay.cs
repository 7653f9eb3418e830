/*
 * Coordinates a session's modes: open world, office and missions. init, called once after Awake
 * with the world and hero, builds the UI panels from Resources prefabs and registers the hot-key
 * dispatcher with ManagerFunctions. Mode changes work by swapping the hot-key delegate and setting
 * flags, here and on Main, and by adding or removing per-frame callbacks such as hero.HeroMove,
 * CheckFloor2, CloseInfo and HideMiniCamera. A mission runs through SetMission, MissionStart, then
 * MissionComplete or MissionRejected, and ClearF resets the mission state that these share. Pause,
 * copter view and floor-two visibility change the same guard list, outline list and the shared
 * boxBG backdrop.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Gameplay : MonoBehaviour {

  public GameObject canvasIcons;
  public GameObject miniCamera;
  public GameObject miniCameraRaw;
  public GameObject canvasUI;

  internal Map map;
  internal MissionUI mission;

  private ThingBase thingBaseInfo;
  internal GameObject boxBG;
  internal PoliceCar policeCar;

  internal bool isPause;
  internal bool isPauseMenu;
  internal bool isGame;
  bool isMissionMode;

  GameObject floor2;

  internal ResultTab results;
  internal PauseMenu pauseS;
  internal InfoObj infoS;

  internal Hero hero;
  Transform heroT;
  internal World world;

  internal GameObject car;
  internal HeroTab heroTab;
  internal MissionInfoCounts levelCounts;

  GameObject copterUI;

  internal GameObject copter;

  int i;
  int i2;
  int i3;
  int iH;
  int iH2;
  int rateGuardiandsFloor2;

  internal bool floor2State = true;
  internal bool missionCompleted;
  /// <summary>
  /// Paper item ids picked up during the current mission. They are written to Saves only in
  /// MissionComplete, and ClearF empties the list, so a mission that is rejected keeps none of
  /// them.
  /// </summary>
  List<int> toilerPaper = new List<int>();
  internal bool copterMode;
  internal bool giveNewMissionInfo;
  internal int giveNewMissionInfoID;

  /// <summary>
  /// Filled by CreateEnemies from objects tagged "enemy" and emptied in ClearF after each guard is
  /// freed.
  /// </summary>
  internal List<Guard> arrGuards = new List<Guard>();
  List<GameObject> arrGuardsFloor2 = new List<GameObject>();
  internal List<InterfaceOutline> arrOutline = new List<InterfaceOutline>();

  /// <summary>
  /// Starts true. While it is set, both hot-key handlers, OpenPauseMenu, ChoseHero and
  /// SetCopterMode do nothing.
  /// </summary>
  internal bool blockAllMoves = true;

  Vector3 myTestV;

  GameObject ns;

  /// <summary>
  /// Maps an info key passed to ShowInfo or ShowInfo2 to a TorvotoTranslate index. It is filled
  /// once by CreateArrLinks.
  /// </summary>
  Dictionary<string, int> arrInfoLinks = new Dictionary<string, int>();

  GameObject carTest;

  bool isSavePos;

  MyCursor cursorObj;

  /// <summary>
  /// Publishes this instance as Main.gameplay before any init call, so other objects can reach it
  /// early.
  /// </summary>
  void Awake(){

    Main.gameplay = this;
    gameObject.name = "mainS";

  }

  public void init(World _world, Hero _hero){
    
    // The delegate must be set before HotKeysF is registered, because HotKeysF invokes it with no
    // null check.
    HotKeysS = OpenModeHotKeys;
    Singleton<ManagerFunctions>.use.addIndieFunction( HotKeysF );

    CreateArrLinks();

    GameObject ns = new GameObject();
    ns.AddComponent<ActionInfoControl>();
    actionInfoControl = ns.GetComponent<ActionInfoControl>();
    actionInfoControl.Init();

    // world and hero must be assigned before CreateObjects, which parents boxBG under
    // world.transform and passes hero to mission.init.
    world = _world;
    hero = _hero;
    heroT = _hero.gameObject.transform;

    CreateObjects();
    cursorObj = gameObject.GetComponent<MyCursor>();
    SetMiniCamera(false);

    gameObject.GetComponent<ChangeFont>().Init();
    AchHomeThings();

    Singleton<Music>.use.MusicStart("bgWorld");
    Singleton<Music>.use.SetFadeUp();

  }


  void CreateObjects(){

    thingBaseInfo = new ThingBase();
    levelCounts = new MissionInfoCounts();
    levelCounts.initInfo();

    // The canvas size is read once, and full-screen panels are sized to it.
    float _W = canvasUI.GetComponent<RectTransform>().sizeDelta.x;
    float _H = canvasUI.GetComponent<RectTransform>().sizeDelta.y;

    copterUI = Instantiate(Resources.Load("Prefabs/UI/CopterUI"), canvasUI.transform, false) as GameObject;
    copterUI.GetComponent<RectTransform>().sizeDelta = new Vector2( _W, _H);
    copterUI.SetActive(false);

    ns = Instantiate(Resources.Load("Prefabs/UI/InfoObj"), canvasUI.transform, false) as GameObject;
    ns.transform.localScale = new Vector3(1f, 1f, 0f);
    infoS = ns.GetComponent<InfoObj>();
    infoS.init();

    // boxBG is created before the panels below, because map, heroTab, mission and pauseS each
    // receive it in init.
    boxBG = Instantiate(Resources.Load("Prefabs/UI/Tech/BoxBg"), world.transform, false) as GameObject;

    ns = Instantiate(Resources.Load("Prefabs/UI/Map/Map"), canvasUI.transform, false) as GameObject;
    ns.transform.localScale = new Vector3(1f, 1f, 0f);
    ns.GetComponent<RectTransform>().sizeDelta = new Vector2( _W, _H);
    map = ns.GetComponent<Map>();
    map.init(boxBG);

    ns = Instantiate(Resources.Load("Prefabs/UI/HeroTab/HeroTab"), canvasUI.transform, false) as GameObject;
    ns.transform.localScale = new Vector3(1f, 1f, 0f);
    ns.GetComponent<RectTransform>().sizeDelta = new Vector2( _W, _H);
    heroTab = ns.GetComponent<HeroTab>();
    heroTab.init(boxBG);

    ns = Instantiate(Resources.Load("Prefabs/UI/interfaceMission"), canvasUI.transform, false) as GameObject;
    ns.GetComponent<RectTransform>().sizeDelta = new Vector2( _W, _H);
    ns.transform.localScale = new Vector3(1f, 1f, 0f);
    mission = ns.GetComponent<MissionUI>();
    mission.init(hero, boxBG);
    hero.mission = mission;

    ns = Instantiate(Resources.Load("Prefabs/UI/PauseMenu"), canvasUI.transform, false) as GameObject;
    ns.transform.localScale = new Vector3(1f, 1f, 0f);
    pauseS = ns.GetComponent<PauseMenu>();
    pauseS.init(boxBG);

    ns = Instantiate(Resources.Load("Prefabs/UI/ResultTab"), canvasUI.transform, false) as GameObject;
    ns.transform.localScale = new Vector3(1f, 1f, 0f);
    results = ns.GetComponent<ResultTab>();
    results.init();

  }

  /// <summary>
  /// Adding to a Dictionary throws on a duplicate key, so this must run only once per instance,
  /// which init ensures.
  /// </summary>
  void CreateArrLinks(){

    arrInfoLinks.Add("DistractElectro", 75);
    arrInfoLinks.Add("heroTable", 76);
    arrInfoLinks.Add("door", 78);
    arrInfoLinks.Add("window", 79);
    arrInfoLinks.Add("car", 80);
    arrInfoLinks.Add("lamp", 85);
    arrInfoLinks.Add("alarmBox", 81);
    arrInfoLinks.Add("safe", 82);
    arrInfoLinks.Add("money", 83);
    arrInfoLinks.Add("hide", 84);
    arrInfoLinks.Add("cameraButton", 86);
    arrInfoLinks.Add("pawnbroker", 87);
    arrInfoLinks.Add("deskMilk", 88);
    arrInfoLinks.Add("lock", 89);
    arrInfoLinks.Add("secretRoom", 93);
    arrInfoLinks.Add("woods", 94);
    arrInfoLinks.Add("jump", 95);
    arrInfoLinks.Add("electroOpen", 96);
    arrInfoLinks.Add("bike", 97);
    arrInfoLinks.Add("crane", 98);
    arrInfoLinks.Add("bikeKeys", 99);
    arrInfoLinks.Add("picture", 100);
    arrInfoLinks.Add("waterPub", 101);
    arrInfoLinks.Add("Router", 102);
    arrInfoLinks.Add("PlayerAudio", 103);
    arrInfoLinks.Add("cameraEye", 104);
    arrInfoLinks.Add("alarmBox2", 105);
    arrInfoLinks.Add("bombExpode", 106);
    arrInfoLinks.Add("bombZone", 107);
    arrInfoLinks.Add("stripGirl", 108);
    arrInfoLinks.Add("garageLight", 109);
    arrInfoLinks.Add("poolLight", 110);
    arrInfoLinks.Add("callCon1", 111);
    arrInfoLinks.Add("callCon2", 112);
    arrInfoLinks.Add("homeless", 137);
    arrInfoLinks.Add("toiletpaper", 37);
    arrInfoLinks.Add("", 86);

  }

  /// <summary>
  /// Prepares a mission but does not start it. It picks the mission data, hides the hero tab,
  /// clears the main callbacks, switches to mission hot keys and blocks input until MissionStart
  /// runs.
  /// </summary>
  public void SetMission(){

    SetMissionData();

    heroTab.gameObject.SetActive(false);
    levelCounts.RefreshCounts();
    mission.RefreshScales();

    robbersIsHere = false;
    isGame = false;
    infoS.ToHide();
    boxBG.SetActive(true);
    Singleton<ManagerFunctions>.use.ClearMain();
    isMissionMode = true;

    HotKeysS = MissionModeHotKeys;
    missionCompleted = false;
    blockAllMoves = true;

    world.PreBuildMission();

    arrOutline.Clear();

  }

  void SetMissionData(){

    // Reset first so that a police delay set for one mission does not carry over to one that sets
    // none. For example, BOOK sets 10, and a later TOM run gets 0.
    policeArrivalTime = 0;

    // A title that matches no branch leaves Main.missionID unchanged.
    if(Main.titleMission == "TOM"){
      Main.missionID = 1;
    }
    if(Main.titleMission == "GARMENT"){
      Main.missionID = 2;
      if( Singleton<Saves>.use.save("tutorial3") == 0 ){
        ns = Instantiate(Resources.Load("Prefabs/UI/TutorialRight"), canvasUI.transform, false) as GameObject;
        Main.gameplay.GetComponent<ChangeFont>().Init();
      }
    }
    if(Main.titleMission == "MEAT"){
      Main.missionID = 3;
    }
    if(Main.titleMission == "CINEMA"){
      Main.missionID = 4;
    }
    if(Main.titleMission == "MILK"){
      policeArrivalTime = 36;
      Main.missionID = 5;
    }
    if(Main.titleMission == "BOOK"){
      policeArrivalTime = 10;
      Main.missionID = 6;
    }
    if(Main.titleMission == "STORAGE"){
      Main.missionID = 7;
    }
    if(Main.titleMission == "DRESS"){
      Main.missionID = 8;
    }
    if(Main.titleMission == "PIZZA"){
      Main.missionID = 9;
    }
    if(Main.titleMission == "PUB"){
      Main.missionID = 10;
    }
    if(Main.titleMission == "DRUNK"){
      policeArrivalTime = 10;
      Main.missionID = 11;
    }
    if(Main.titleMission == "STRIP"){
      Main.missionID = 12;
    }
    if(Main.titleMission == "BIKE"){
      policeArrivalTime = 2;
      Main.missionID = 13;
    }

  }

  /// <summary>
  /// Spawns the guards, hides the backdrop and hands per-frame control to hero.HeroMove.
  /// CreateEnemies also clears blockAllMoves.
  /// </summary>
  public void MissionStart(){

    CreateEnemies();

    boxBG.SetActive(false);

    isGame = true;

    Singleton<ManagerFunctions>.use.addFunction( hero.HeroMove );

  }

  /// <summary>
  /// Like SetMission, but it hides the hero and builds the office instead of a mission.
  /// </summary>
  public void SetOffice(){

    heroTab.gameObject.SetActive(false);
    infoS.ToHide();
    boxBG.SetActive(true);
    Singleton<ManagerFunctions>.use.ClearMain();

    blockAllMoves = true;

    isGame = false;

    arrOutline.Clear();
    hero.gameObject.SetActive(false);
    world.PreBuildOffice();

  }

  /// <summary>
  /// Hides the second child of Main.canvasT and returns to open mode by clearing the mission.
  /// </summary>
  public void OfficeRejected(){

    Main.canvasT.GetChild(1).gameObject.SetActive(false);
    Singleton<ManagerFunctions>.use.ClearMain();
    cursorObj.SetMyCursor("classic");

    Main.openMode = true;
    blockAllMoves = true;

    world.PreClearMission();

  }

  /// <summary>
  /// If any guard is already chasing the hero, the hero plays the Defeat animation and the mission
  /// does not end by car.
  /// </summary>
  public void GoToCar(){

    for(i = 0; i < arrGuards.Count; i++){
      if(arrGuards[i].goToHero){
        hero.SetAnCross("Defeat", 0.3f);
        return;
      }
    }
    mission.EndMissionCar();

  }

  /// <summary>
  /// Paper is saved and the achievements are checked before ClearF runs, because ClearF empties
  /// toilerPaper and resets Main.policeArrival. If isCar is false, as from BoomLair, the car is not
  /// sent and the hero stays active.
  /// </summary>
  public void MissionComplete(bool isCar = true){

    foreach(int n in toilerPaper){
      print("save paper: " + n.ToString());
      Singleton<Saves>.use.keep("toiletPaper" + n.ToString(), 1);
    }

    AchAllPaper();
    if(Main.policeArrival == true){
      Singleton<SteamF>.use.AddAch(24);
    }

    ClearF();
    if(isCar){
      car.GetComponent<Car>().SetGo();
      hero.gameObject.SetActive(false);
    }
    blockAllMoves = true;
    boxBG.SetActive(true);

  }

  /// <summary>
  /// Undoes the mission state with ClearF and then tears the mission down with ReturnToWorld. No
  /// progress from the mission is saved.
  /// </summary>
  public void MissionRejected(){

    ClearF();
    ReturnToWorld();

  }

  internal bool restartMission;
  /// <summary>
  /// The flag is read by ShowResultMission, which then calls SetMission again instead of showing
  /// results.
  /// </summary>
  public void RestartMission(){
    restartMission = true;
    MissionRejected();
  }

  int policeArrivalTime;
  /// <summary>
  /// Acts only while Main.policeMode is false. If robbers are present, they are sent to the police
  /// instead. Otherwise the police car spawns after policeArrivalTime, with a phone string at
  /// translation index 112 + n, so n = 1 reads entry 113.
  /// </summary>
  public void CallPolice(int n){

    if(Main.policeMode == false){

      if(robbersIsHere == true){
        robbersS.ToPolice();
      }else{
        string phone = Singleton<TorvotoTranslate>.use.gMain(112 + n);
        Main.policeMode = true;
        policeCar.Spawn(policeArrivalTime, phone);
        Singleton<Music>.use.MusicStart("stressMusic");
      }

    }

  }

  /// <summary>
  /// Adds one to the saved policeCatch counter, pauses everything and shows the defeat panel over
  /// the backdrop.
  /// </summary>
  public void Defeat(){

    Singleton<Saves>.use.keep("policeCatch", Singleton<Saves>.use.save("policeCatch") + 1);
    SetPause(true);
    boxBG.SetActive(true);

    ns = Instantiate(Resources.Load("Prefabs/UI/DefeatTab"), canvasUI.transform, false) as GameObject;
    ns.transform.localScale = new Vector3(1f, 1f, 0f);

    Singleton<Sounds>.use.So("defeat");

  }

  /// <summary>
  /// The copter is freed before its object is destroyed. The car and the copter are destroyed here,
  /// so they must exist when this runs.
  /// </summary>
  public void ReturnToWorld(){

    infoS.ToHide();

    isMissionMode = false;
    HotKeysS = OpenModeHotKeys;

    Main.openMode = true;
    Main.missionMode = false;
    cursorObj.SetMyCursor("classic");

    copter.GetComponent<Copter>().Free();

    Object.Destroy(car);
    Object.Destroy(copter);

    blockAllMoves = true;
    world.PreClearMission();

  }

  /// <summary>
  /// In office mode the result panel is skipped. The results are closed at once, the world music
  /// restarts, and a pending new-mission notice is posted once as action info type 6.
  /// </summary>
  public void ShowResultMission(){

    if(restartMission == true){
      Main.openMode = false;
      Main.missionMode = true;
      SetMission();
    }else{
      cursorObj.SetMyCursor("classic");
      boxBG.SetActive(true);

      if(!Main.officeMode){
        results.Spawn();
      }else{
        Main.officeMode = false;
        CloseResultMission();
        Singleton<Music>.use.MusicStart("bgWorld");
        Singleton<Music>.use.SetFadeUp();

        if(giveNewMissionInfo){
          giveNewMissionInfo = false;
          AddActionInfo(6, giveNewMissionInfoID);
        }
      }

      heroTab.gameObject.SetActive(true);
    }

  }

  /// <summary>
  /// Closes the result panel and gives control back: the world becomes active, input is unblocked
  /// and hero.HeroMove is registered again.
  /// </summary>
  public void CloseResultMission(){

    results.SetMode(false);
    boxBG.SetActive(false);
    world.isActive = true;
    blockAllMoves = false;
    Singleton<ManagerFunctions>.use.addFunction( hero.HeroMove );

  }

  public void HeroToHome(){

    hero.SetMission(false);
    hero.agent.enabled = false;
    hero.gameObject.SetActive(true);

  }

  /// <summary>
  /// Resets the shared mission state. The police car is freed only if police mode was on. Each
  /// guard is freed before the list is cleared, and the floor-two guard count goes back to 0.
  /// </summary>
  void ClearF(){

    mission.HideObj();
    hero.HideObjs();

    infoS.ToHide();

    if(Main.policeMode == true){
      policeCar.free();
    }
    Main.policeMode = false;
    Main.policeArrival = false;

    isMissionMode = false;

    copterMode = false;
    copterUI.SetActive(copterMode);

    actionInfoControl.RemoveAll();

    for(i = 0; i < arrGuards.Count; i++){
      arrGuards[i].free();
    }

    toilerPaper.Clear();

    arrGuardsFloor2.Clear();
    rateGuardiandsFloor2 = 0;
    arrGuards.Clear();

    Singleton<ManagerFunctions>.use.ClearMain();
    arrOutline.Clear();

  }

  /// <summary>
  /// In a mission, an id found in Saves.paper is kept as paper and adds no price. Any other id adds
  /// thingBaseInfo.GetPrice(n) to stolenThings. Outside a mission the id is saved as a home thing
  /// straight away.
  /// </summary>
  public void AddThing(int n){

    if(isMissionMode){
      foreach(int testN in Singleton<Saves>.use.paper){
        if(testN == n){
          toilerPaper.Add(n);
          return;
        }
      }
      levelCounts.stolenThings += thingBaseInfo.GetPrice(n);
      mission.RefreshScales();
    }else{
      print("add thing");
      Singleton<Saves>.use.keep("homething" + n.ToString(), 1);
      AchHomeThings();
      // Ids 17, 18, 19 and 21 are saved as toilet paper. Every other id adds money: 500 for 6, 8,
      // 10, 13 and 22, and 10000 for 23. Other ids add 0, but both totals are still written.
      if(n == 17 || n == 18 || n == 19 || n == 21){
        Singleton<Saves>.use.keep("toiletPaper" + n.ToString(), 1);
        print("paper: " + n.ToString());
        AchAllPaper();
      }else{
        int addMoney = 0;
        if( (n == 6) || (n == 8) || (n == 10) || (n == 13) || (n == 22) ){
          addMoney = 500;
        }else if(n == 23){
          addMoney = 10000;
        }
        Singleton<Saves>.use.keep("overallmoney", Singleton<Saves>.use.save("overallmoney") + addMoney);
        Singleton<Saves>.use.keep("overallmoneySum", Singleton<Saves>.use.save("overallmoneySum") + addMoney);
      }
    }

  }

  public void AddMoney(int n){

    levelCounts.stolenMoney += n;
    mission.RefreshScales();

  }

  /// <summary>
  /// Each object tagged "enemy" must carry a Guard, or GetComponent returns null and Spawn throws.
  /// </summary>
  void CreateEnemies(){

    foreach(GameObject enT in GameObject.FindGameObjectsWithTag("enemy")){
      enT.GetComponent<Guard>().Spawn();
      arrGuards.Add( enT.GetComponent<Guard>() );
    }

    blockAllMoves = false;
    isPause = false;
    mission.Spawn();

    // Even ids get the second track. For example, GARMENT (2) plays mission2Music and TOM (1)
    // plays missionMusic.
    if(Main.missionID % 2 == 0){
      Singleton<Music>.use.MusicStart("mission2Music");
    }else{
      Singleton<Music>.use.MusicStart("missionMusic");
    }
    Singleton<Music>.use.SetFadeUp();

  }

  //floor2
  public void SetFloor2(GameObject n){

    // CheckFloor2 changes visibility only when the state changes, so starting at true means the
    // first check hides floor two if the hero is below the threshold.
    floor2State = true;
    Singleton<ManagerFunctions>.use.addFunction( CheckFloor2 );
    floor2 = n;

  }

  /// <summary>
  /// The stored count is what CheckFloor2 loops over.
  /// </summary>
  public void SetGuardianFloor2(GameObject n){

    arrGuardsFloor2.Add(n);
    rateGuardiandsFloor2 = arrGuardsFloor2.Count;

  }

  const float distShowFloor2 = 2.5f;
  /// <summary>
  /// Toggles floor two and its guards only when the hero's height crosses 2.5. For example, with y
  /// = 3 and the state false, the state becomes true and everything is shown. Further frames above
  /// 2.5 do nothing.
  /// </summary>
  void CheckFloor2(){

    bool checkVisible = false;
    if(heroT.position.y > distShowFloor2){
      if(!floor2State){
        checkVisible = true;
        floor2State = true;
      }
    }else{
      if(floor2State){
        checkVisible = true;
        floor2State = false;
      }
    }

    if(checkVisible){
      floor2.SetActive(floor2State);
      for(i = 0; i < rateGuardiandsFloor2; i++){
        arrGuardsFloor2[i].SetActive(floor2State);
      }
    }

  }

  internal ActionInfoControl actionInfoControl;
  public void AddActionInfo(int type, int n){
    
    actionInfoControl.addMsg(type, n);

  }

  //alarms
  public void ShowAlarm(Vector3 p1, Vector3 p2){

    // Places the mini camera at p1, looking toward p2, and turns off the guards' line mode while
    // it is shown.
    miniCamera.transform.position = p1;
    miniCamera.transform.rotation = Quaternion.LookRotation(p2 - p1, Vector3.up);
    for(i = 0; i < arrGuards.Count; i++){
      arrGuards[i].LineMode(false);
    }

    SetMiniCamera(true);

    // A HideMiniCamera callback left from an earlier call is removed first. It is added back after
    // 0.2 seconds, so input in that gap does not close the view.
    Singleton<ManagerFunctions>.use.removeFunction( HideMiniCamera );
    Invoke("AddHideMiniCamera", 0.2f);

  }

  void SetMiniCamera(bool n){
    miniCamera.SetActive(n);
    miniCameraRaw.SetActive(n);
  }

  void HideMiniCamera(){

    if(Input.anyKeyDown || Input.GetMouseButtonDown(0)){
      SetMiniCamera(false);
      Singleton<ManagerFunctions>.use.removeFunction( HideMiniCamera );
    }

  }

  //info
  public void ShowInfo(string n){

    // Throws KeyNotFoundException if n is not a key added in CreateArrLinks. The close callback is
    // added after the same 0.2 second delay as the mini camera.
    infoS.Spawn( Singleton<TorvotoTranslate>.use.gMain( arrInfoLinks[n] ) );
    Singleton<ManagerFunctions>.use.removeFunction( CloseInfo );
    Invoke("AddCloseShowInfo", 0.2f);

  }

  /// <summary>
  /// Thing descriptions start at translation index 149, so thing 3 reads entry 152.
  /// </summary>
  public void ShowThingInfo(int n){

    infoS.Spawn( Singleton<TorvotoTranslate>.use.gMain( 149 + n ) );
    Singleton<ManagerFunctions>.use.removeFunction( CloseInfo );
    Invoke("AddCloseShowInfo", 0.2f);

  } 

  /// <summary>
  /// Same lookup as ShowInfo, with the number n2 appended after a space.
  /// </summary>
  public void ShowInfo2(string n, int n2){
    infoS.Spawn( Singleton<TorvotoTranslate>.use.gMain( arrInfoLinks[n] ) + " " + n2.ToString() );
    Singleton<ManagerFunctions>.use.removeFunction( CloseInfo );
    Invoke("AddCloseShowInfo", 0.2f);
  }

  //events
  bool robbersIsHere;
  /// <summary>
  /// Called when robbersIsHere is set, so CallPolice can hand the police to the robbers instead.
  /// </summary>
  internal Robbers robbersS;
  /// <summary>
  /// n = 1 marks the robbers as present and takes camera control from the hero. n = 3 does the same
  /// camera move without setting the flag. Any other value gives control back to the hero.
  /// </summary>
  public void Robbers(int n){

    if(n == 1){
      robbersIsHere = true;
      Singleton<ManagerFunctions>.use.removeFunction( hero.HeroMove );

      world.cam.fieldOfView = 17;
      world.SetCamera(-0.57f, 100f);
      world.GoToPos( new Vector3(-13f, 0f, distShowFloor2) );
    }else if(n == 3){
      Singleton<ManagerFunctions>.use.removeFunction( hero.HeroMove );

      world.cam.fieldOfView = 17;
      world.SetCamera(-0.57f, 100f);
      world.GoToPos( new Vector3(-13f, 0f, distShowFloor2) );
    }else{
      Singleton<ManagerFunctions>.use.addFunction( hero.HeroMove );
      world.isActive = true;
    }

  }

  /// <summary>
  /// n = 1 starts a scripted scene: the camera moves, every guard stops patrolling and plays a
  /// loop, input is blocked, and the hero walks to a fixed point. Any other n ends the mission
  /// without the car and returns to the world.
  /// </summary>
  public void BoomLair(int n){

    if(n == 1){
      Singleton<ManagerFunctions>.use.removeFunction( hero.HeroMove );
      world.cam.fieldOfView = 24;
      world.skin.transform.position = new Vector3(861, 17, -477);
      world.skin.transform.eulerAngles = new Vector3(10, 58, 0);
      for(i = 0; i < arrGuards.Count; i++){
        arrGuards[i].patrolMode = false;
        arrGuards[i].newMove = false;
        arrGuards[i].setAn("BikerLoop2");
        arrGuards[i].heroMode = false;
        arrGuards[i].typeAction = "none";
        arrGuards[i].timerGuard.SetActive(false);
        arrGuards[i].LineMode(false);
      }
      blockAllMoves = true;
      world.isActive = false;
      hero.SetAn("Walking");
      hero.agent.SetDestination( new Vector3(888, 0.15f, -460) );
      hero.isPause = true;
      Singleton<Saves>.use.keep("boomLair", 1);
    }else{
      hero.isPause = false;
      world.isActive = true;
      blockAllMoves = false;
      missionCompleted = true;
      MissionComplete(false);
      ReturnToWorld();
    }

  }

  /// <summary>
  /// Called by name through Invoke, so renaming it breaks ShowInfo, ShowThingInfo and ShowInfo2.
  /// </summary>
  void AddCloseShowInfo(){
    Singleton<ManagerFunctions>.use.addFunction( CloseInfo );
  }

  void AddHideMiniCamera(){
    Singleton<ManagerFunctions>.use.addFunction( HideMiniCamera );
  }

  /// <summary>
  /// A drag of the world also closes the info panel, as well as a key or a click.
  /// </summary>
  void CloseInfo(){
    if(Input.anyKeyDown || Input.GetMouseButtonDown(0) || world.dragMoved){
      infoS.ToHide();
      Singleton<ManagerFunctions>.use.removeFunction( CloseInfo );
    }
  }

  /// <summary>
  /// Returns at the first saved paper id that is still 0. Achievement 1 is awarded only when every
  /// id is saved, and at once if Saves.paper is empty.
  /// </summary>
  void AchAllPaper(){
    foreach(int n in Singleton<Saves>.use.paper){
      if(Singleton<Saves>.use.save("toiletPaper" + n.ToString()) == 0){
        return;
      }
    }
    Singleton<SteamF>.use.AddAch(1);
  }

  /// <summary>
  /// Achievement 2 needs all ten of these home-thing ids saved.
  /// </summary>
  void AchHomeThings(){
    foreach(int testN in new int[]{6,8,10,13,17,18,19,21,22,23}){
      if(Singleton<Saves>.use.save("homething" + testN.ToString()) == 0){
        return;
      }
    }
    Singleton<SteamF>.use.AddAch(2);
  }

  /// <summary>
  /// Each call toggles both flags, so the menu and the pause open and close together. It is ignored
  /// while input is blocked or in office mode.
  /// </summary>
  public void OpenPauseMenu(){

    if(!blockAllMoves && !Main.officeMode){
      isPauseMenu = !isPauseMenu;
      isPause = !isPause;
      SetPause(isPause);
      pauseS.SetMode(isPause);
      if(isMissionMode){
        mission.gameObject.SetActive(!isPauseMenu);
      }
      world.SetPause(isPause);
    }

  }

  /// <summary>
  /// Pausing stores world.isActive and turns it off. Unpausing restores the stored value, which is
  /// whatever it was at the moment of the last pause.
  /// </summary>
  public void SetPause(bool n){
    Singleton<ManagerFunctions>.use.isPause = n;
    isPause = n;
    if(!Main.officeMode){
      hero.PauseMode(isPause);
    }
    world.BreakDrag();
    world.BreakDrag2();
    for(i = 0; i < arrGuards.Count; i++){
      arrGuards[i].PauseMode(isPause);
    }
    if(isPause){
      saveActiveWorld = world.isActive;
      world.isActive = false;
      mission.crackObj.SetActive(false);
    }else{
      world.isActive = saveActiveWorld;
      mission.LoadCrack();
    }
  }

  bool saveActiveWorld;

  public void ExitButton(){
    Application.Quit();
  }

  public void ChoseHero(){
    if(!blockAllMoves){
      world.GoToHero();
    }
  }

  /// <summary>
  /// SetPause(false) restores world.isActive, so it is turned off again afterwards.
  /// </summary>
  public void SetBlock(){
    blockAllMoves = true;
    SetPause(false);
    world.isActive = false;
  }

  /// <summary>
  /// Entering copter view happens only if hero.SetCopter(true) returns true. Leaving it happens
  /// without any such check. Both directions flip the guard line mode and the outlines together.
  /// </summary>
  public void SetCopterMode(){

    if(!blockAllMoves){

      if(!copterMode){

        if( hero.SetCopter(true) ){

          Singleton<Sounds>.use.So2("copterMode", 0.5f);
          world.SetCopterMode(true);
          copterMode = true;
          mission.gameObject.SetActive(false);
          copterUI.SetActive(copterMode);
          for(i = 0; i < arrGuards.Count; i++){
            arrGuards[i].SetLineMode(true);
          }
          for(i = 0; i < arrOutline.Count; i++){
            arrOutline[i].SetMode(true);
          }
        }

      }else{

        world.SetCopterMode( false );
        copterMode = false;
        hero.SetCopter( false );
        mission.gameObject.SetActive(true);
        copterUI.SetActive(copterMode);

        for(i = 0; i < arrGuards.Count; i++){
          arrGuards[i].SetLineMode(false);
        }
        for(i = 0; i < arrOutline.Count; i++){
          arrOutline[i].SetMode(false);
        }
      }

    }

  }

  delegate void HotKeysMethod();
  HotKeysMethod HotKeysS;
  /// <summary>
  /// Registered once in init. Switching modes only reassigns HotKeysS, so this registration never
  /// changes.
  /// </summary>
  void HotKeysF(){
    HotKeysS();
  }

  void MissionModeHotKeys(){

    if(!blockAllMoves){
      if(Input.GetKeyDown(KeyCode.E)){
        mission.OpenCopter();
      }
      // While in copter view, a left click leaves it, and the return skips the Escape check in
      // that frame.
      if(copterMode && Input.GetMouseButtonDown(0) ){
        mission.OpenCopter();
        return;
      }
      // Escape leaves copter view first, and it opens the pause menu only when the copter view is
      // not open.
      if(Input.GetKeyDown(KeyCode.Escape)){
        if(copterMode){
          mission.OpenCopter();
          return;
        }
        OpenPauseMenu();
      }
    }

  }

  void OpenModeHotKeys(){

    if(!blockAllMoves){

      if(Input.GetKeyDown(KeyCode.Escape)){
        // Escape opens the pause menu only when both map.ToClose() and heroTab.CloseTab() return
        // false.
        if(!map.ToClose()){
          if(!heroTab.CloseTab()){
            OpenPauseMenu();
          }
        }
      }
      // F acts only while the hero tab object is active. It is hidden during missions and the
      // office.
      if(Input.GetKeyDown(KeyCode.F)){
        if(heroTab.gameObject.activeSelf){
          heroTab.OpenHeroTab();
        }
      }

    }

  }

}
