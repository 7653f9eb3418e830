// Test fixture for the world: registers the prefabs the world and mission path loads through
// Resources.Load (built in code with the children and components the scripts look up), creates the
// world scene's objects (camera with World, Gameplay, canvases, EventSystem, hero) with their
// inspector fields, and helps build a small mission level and click in the world.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.EventSystems;
using UnityEngine.Rendering.PostProcessing;
using UnityEngine.UI;

static class WorldKit {
   public static readonly string[] Titles = { "", "TOM", "GARMENT", "MEAT", "CINEMA", "MILK", "BOOK", "STORAGE", "DRESS", "PIZZA", "PUB", "DRUNK", "STRIP", "BIKE" };
   public static World world;
   public static Gameplay gameplay;
   public static Hero hero;

   /// <summary>A fresh booted player with the world scene loaded and run until the home is shown.</summary>
   public static void Boot(Action beforeStart = null) {
      Kit.Booted();
      Prefabs();
      Scene();
      beforeStart?.Invoke();
      Kit.Run(1.5f);
   }

   // ---- building blocks ----
   public static GameObject Child(Transform parent, string name, Vector3? pos = null) {
      GameObject g = new GameObject(name);
      if (parent != null) g.transform.SetParent(parent, false);
      if (pos != null) g.transform.position = pos.Value;
      return g;
   }
   public static T Add<T>(Transform parent, string name, Vector3? pos = null) where T : Component {
      return Fill(Child(parent, name, pos).AddComponent<T>());
   }
   static void Kids(GameObject g, int n) { for (int i = 0; i < n; i++) Child(g.transform, "item" + i); }
   static GameObject[] Many(Transform parent, string name, int n) {
      GameObject[] a = new GameObject[n];
      for (int i = 0; i < n; i++) a[i] = Child(parent, name + i);
      return a;
   }

   /// <summary>Gives each inspector field the component leaves unset what a prefab would hold: a
   /// GameObject field a child of that name, an engine component field a child with that component,
   /// an asset field a blank asset, an array of objects an empty array. Game components are linked by
   /// the caller.</summary>
   public static T Fill<T>(T c) where T : Component {
      for (Type t = c.GetType(); t.Assembly == typeof(Gameplay).Assembly; t = t.BaseType) {
         foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
            Type ft = f.FieldType;
            if (f.GetValue(c) != null || f.GetCustomAttribute<HideInInspector>() != null) continue;
            if (ft == typeof(GameObject)) f.SetValue(c, Child(c.transform, f.Name));
            else if (typeof(Transform).IsAssignableFrom(ft)) f.SetValue(c, Child(c.transform, f.Name).transform);
            else if (typeof(Component).IsAssignableFrom(ft) && ft.Assembly != t.Assembly) f.SetValue(c, Child(c.transform, f.Name).AddComponent(ft));
            else if (typeof(ScriptableObject).IsAssignableFrom(ft)) f.SetValue(c, ScriptableObject.CreateInstance(ft));
            else if (typeof(UnityEngine.Object).IsAssignableFrom(ft) && !typeof(Component).IsAssignableFrom(ft)) f.SetValue(c, Activator.CreateInstance(ft));
            else if (ft.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(ft.GetElementType())) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
         }
      }
      return c;
   }

   /// <summary>An object the hero uses: the component, a box collider and the markers usePos and
   /// DirectPos (DataObj.BakePos) in front of it, and the mouse script its scene object carries
   /// (MouseConnect, MouseLockConnect) if any.</summary>
   public static T Usable<T>(Transform parent, string name, Vector3 pos, Type connect = null) where T : Component {
      T c = Add<T>(parent, name, pos);
      c.gameObject.AddComponent<BoxCollider>();
      if (connect != null) c.gameObject.AddComponent(connect);
      Child(c.transform, "usePos", pos + new Vector3(0f, -pos.y, -1.5f));
      Child(c.transform, "DirectPos", pos);
      return c;
   }

   /// <summary>A NavRoom with its surface and its [FLOOR] and [STOP] meshes, tagged navRoom.</summary>
   public static NavRoom Nav(Transform parent) {
      GameObject g = Child(parent, "NavRoom");
      g.tag = "navRoom";
      g.AddComponent<NavMeshSurface>();
      Child(g.transform, "[FLOOR]");
      Child(g.transform, "[STOP]");
      return g.AddComponent<NavRoom>();
   }

   /// <summary>A floor the hero may walk on (tag "walk"), its top at height y.</summary>
   public static BoxCollider Floor(Transform parent, Vector3 center, Vector3 size, string tag = "walk") {
      GameObject g = Child(parent, "Floor", center - new Vector3(0f, size.y / 2f, 0f));
      g.tag = tag;
      BoxCollider b = g.AddComponent<BoxCollider>();
      b.size = size;
      return b;
   }

   static GameObject Prefab(string path, Action<GameObject> build) {
      GameObject g = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
      build(g);
      Resources.Register(path, g);
      return g;
   }

   // ---- prefabs ----
   public static void Prefabs() {
      Prefab("Prefabs/UI/CopterUI", g => { });
      Prefab("Prefabs/UI/Tech/BoxBg", g => { });
      Prefab("Prefabs/UI/Map/BubbleAn", g => { });
      Prefab("Prefabs/UI/InfoObj", g => Fill(g.AddComponent<InfoObj>()));
      Prefab("Prefabs/UI/Map/Map", g => {
         Map map = Fill(g.AddComponent<Map>());
         map.previewMission = Add<PreviewMission>(g.transform, "PreviewMission");
         Kids(map.previewMission.missionsPhotos, 13);
         map.previewOffice = Add<PreviewOffice>(g.transform, "PreviewOffice");
         Kids(map.previewOffice.officePhotos, 6);
         for (int i = 1; i <= 13; i++) {
            SlotMission s = Add<SlotMission>(map.levels.transform, "Slot" + i);
            s.gameObject.AddComponent<Image>();
            s.id = i;
            s.map = map;
         }
      });
      Prefab("Prefabs/UI/HeroTab/HeroTab", g => {
         HeroTab tab = Fill(g.AddComponent<HeroTab>());
         tab.devices = new DeviceSlot[3];
         for (int i = 0; i < 3; i++) {
            tab.devices[i] = Add<DeviceSlot>(tab.tab.transform, "Device" + (i + 1));
            tab.devices[i].id = i + 1;
            Kids(tab.devices[i].devices, 8);
         }
      });
      Prefab("Prefabs/UI/interfaceMission", g => Fill(g.AddComponent<MissionUI>()));
      Prefab("Prefabs/UI/PauseMenu", g => Fill(g.AddComponent<PauseMenu>()));
      Prefab("Prefabs/UI/ResultTab", g => Kids(Fill(g.AddComponent<ResultTab>()).missionsPhotos, 13));
      Prefab("Prefabs/UI/DefeatTab", g => Fill(g.AddComponent<DefeatTab>()));
      Prefab("Prefabs/UI/TutorialRight", g => Fill(g.AddComponent<TutorialRight>()));
      Prefab("Prefabs/UI/ActionInfo", g => { Fill(g.AddComponent<ActionInfo>()); Child(g.transform, "icon").AddComponent<Image>(); });
      Prefab("Prefabs/UI/Alert", g => { Fill(g.AddComponent<AlertPanel>()); Child(g.transform, "desTx").AddComponent<TMPro.TextMeshProUGUI>(); });
      Prefab("Prefabs/UI/PoliceTable", g => {
         Child(g.transform, "TimerTx").AddComponent<TMPro.TextMeshProUGUI>();
         Child(g.transform, "DesTx").AddComponent<TMPro.TextMeshProUGUI>();
      });
      Prefab("Prefabs/Chars/Hero/Hero2Dress1", g => g.AddComponent<Animator>());
      Prefab("Prefabs/GameObj/Other/MovePoint", g => { });
      Prefab("Prefabs/GameObj/Other/MovePoint2", g => { Child(g.transform, "Green"); Child(g.transform, "Red"); });
      for (int i = 1; i <= 10; i++) Prefab("Prefabs/City/NPC/Man" + i, g => { Child(g.transform, "Skin").AddComponent<Animator>(); Fill(g.AddComponent<Man>()); });
      for (int i = 1; i <= 7; i++) {
         Prefab("Prefabs/City/Cars/Car" + i, g => { g.AddComponent<CarCity>(); Fill(g.AddComponent<CarWheels>()); });
         Prefab("Prefabs/GameObj/Cars/Car" + i, g => MissionCar(g.transform));
      }
      Prefab("Prefabs/GameObj/Cars/Copter", g => Fill(g.AddComponent<Copter>()).vints = Many(g.transform, "vint", 4));
      Prefab("Prefabs/Houses/HOME", Home);
      GuardPrefabs();
   }

   /// <summary>The car a mission starts beside (StartPosCar) and that ends it (Car).</summary>
   static Car MissionCar(Transform g) {
      Car car = Fill(g.gameObject.AddComponent<Car>());
      g.gameObject.AddComponent<MouseConnect>();
      g.gameObject.AddComponent<BoxCollider>().size = new Vector3(2f, 1.5f, 4f);
      Child(g, "usePos").transform.localPosition = new Vector3(1.5f, 0f, 0f);
      Child(g, "DirectPos");
      return car;
   }

   /// <summary>The home and its street: house with toilet paper wall, homeless man, desk, a city
   /// with a walkable ground (x -60..40, z -45..80), a wall at (-32, -8) and, past the city's edge,
   /// a sea (x 50..90) the hero cannot walk on.</summary>
   static void Home(GameObject g) {
      House house = Fill(g.AddComponent<House>());
      CityMain city = g.AddComponent<CityMain>();
      city.pointsPhones = new[] { Child(g.transform, "phone1", new Vector3(-40f, 0f, 10f)).transform, Child(g.transform, "phone2", new Vector3(-45f, 0f, 10f)).transform };
      house.homes = Many(g.transform, "home", 5);
      house.homesNav = Many(g.transform, "homeNav", 5);
      house.surface = Nav(g.transform);
      Floor(g.transform, new Vector3(-10f, 0f, 17.5f), new Vector3(100f, 1f, 125f));
      Floor(g.transform, new Vector3(-32f, 3f, -8f), new Vector3(4f, 3f, 4f), "Untagged").name = "Wall";
      Floor(g.transform, new Vector3(70f, 0f, 17.5f), new Vector3(40f, 1f, 125f), "Untagged").name = "Sea";
      Usable<Desk>(g.transform, "Desk", new Vector3(-20f, 0.5f, -7.6f), typeof(MouseConnect));
      HomelessCity homeless = Usable<HomelessCity>(g.transform, "Homeless", new Vector3(-35f, 0.5f, 5f), typeof(MouseConnect));
      ToiletPaper paper = Usable<ToiletPaper>(g.transform, "ToiletPaper", new Vector3(-28f, 1f, -12f), typeof(MouseConnect));
      Kids(paper.papers, 15);
      paper.homelessCity = homeless;
      paper.cars = new GameObject[7];
      for (int i = 0; i < 7; i++) paper.cars[i] = MissionCar(Child(g.transform, "HomeCar" + (i + 1), new Vector3(-30f, 0.5f, 0f)).transform).gameObject;
      house.toiletPaper = paper;
   }

   /// <summary>Registers the mission level "Prefabs/Houses/" + title: a walkable ground inside the
   /// mission border (x -10..10, z -10..10) and a street around it (to 40) the hero cannot walk on,
   /// the hero's and camera's start at the origin, the car and copter start, the police car way and a nav room;
   /// content adds the objects a test needs.</summary>
   public static GameObject Level(string title, Action<Transform> content = null) {
      return Prefab("Prefabs/Houses/" + title, g => {
         Nav(g.transform);
         Floor(g.transform, Vector3.zero, new Vector3(20f, 1f, 20f));
         Floor(g.transform, new Vector3(0f, -0.01f, 0f), new Vector3(80f, 1f, 80f), "Untagged").name = "Street";
         GameObject border = Child(g.transform, "Border");
         border.AddComponent<LineRenderer>();
         foreach (Vector3 p in new[] { new Vector3(-10f, 0f, -10f), new Vector3(-10f, 0f, 10f), new Vector3(10f, 0f, 10f), new Vector3(10f, 0f, -10f) }) Child(border.transform, "p", p);
         border.AddComponent<BorderLevel>();
         Add<StartPos>(g.transform, "StartPos", Vector3.zero);
         Add<StartCamPos>(g.transform, "StartCamPos", Vector3.zero).r = -2.581f;
         Add<StartPosCar>(g.transform, "StartPosCar", new Vector3(6f, 0f, -6f));
         PoliceCar police = Add<PoliceCar>(g.transform, "Police", new Vector3(-30f, 0f, -30f));
         police.surface = Nav(g.transform);
         police.arrWay = new[] { Add<GuardMove>(g.transform, "way", new Vector3(-15f, 0f, -15f)).gameObject };
         Child(police.policemanPos1, "point", new Vector3(-15f, 0f, -10f));
         Child(police.policemanPos2, "point", new Vector3(-10f, 0f, -15f));
         GameObject car = Child(police.transform, "PoliceCar");
         Fill(car.AddComponent<CarWheels>());
         Child(car.transform, "carBlock");
         content?.Invoke(g.transform);
      });
   }

   // ---- guards ----
   /// <summary>What a guard and the police load: the way line, the idle timer, the red bubble, the
   /// field of view, the way icons, the policeman (a guard with his steps out of the car) and the
   /// icon of a bomb in the lair.</summary>
   static void GuardPrefabs() {
      Prefab("Prefabs/UI/LineWay", g => g.AddComponent<LineRenderer>());
      Prefab("Prefabs/UI/Tech/TimerGuard", g => Child(g.transform, "sRay").AddComponent<Image>());
      Prefab("Prefabs/GameObj/Other/BubbleRed", g => g.AddComponent<ParticleSystem>());
      Prefab("Prefabs/Chars/FieldOfView", g => Fill(g.AddComponent<FieldOfView>()));
      Prefab("Prefabs/UI/Tech/WayObj1", g => { Child(g.transform, "icon"); Child(g.transform, "timeTx").AddComponent<TMPro.TextMeshProUGUI>(); });
      Prefab("Prefabs/UI/Tech/WayObj2", g => { });
      Prefab("Prefabs/UI/Tech/WayObj3", g => { });
      Prefab("Prefabs/UI/BombIcon", g => { });
      Prefab("Prefabs/GameObj/Secure/Policeman", g => {
         GuardOn(g).tag = "Untagged";
         Child(g.transform, "way1", new Vector3(2f, 0f, 3f));
         Child(g.transform, "way2", new Vector3(-2f, 0f, 3f));
      });
   }

   /// <summary>A guard (tagged enemy, who sees the hero) at pos: his skin with agent, animator and
   /// mesh, and a [WAY] for his steps (Step).</summary>
   public static Guard Guard(Transform parent, Vector3 pos) { return GuardOn(Child(parent, "Guard", pos)).GetComponent<Guard>(); }
   static GameObject GuardOn(GameObject g) {
      Fill(g.AddComponent<Guard>()).aggressiveMode = true;
      g.tag = "enemy";
      GameObject skin = Child(g.transform, "GuardSkin");
      skin.AddComponent<GuardConnect>();
      skin.AddComponent<Animator>();
      skin.AddComponent<NavMeshAgent>();
      Child(skin.transform, "guardMesh");
      Child(g.transform, "[WAY]");
      return g;
   }

   /// <summary>A step of a guard's (or walker's) way: GuardMove (type, param1, param2) at a point.</summary>
   public static GameObject Step(Component walker, Vector3 at, int type = 0, int param1 = 0, int param2 = 0) {
      GuardMove m = Add<GuardMove>(walker.transform.Find("[WAY]") ?? Child(walker.transform, "[WAY]").transform, "step", at);
      m.type = type; m.param1 = param1; m.param2 = param2;
      return m.gameObject;
   }

   // ---- the world scene ----
   static PostProcessProfile Profile() {
      PostProcessProfile p = ScriptableObject.CreateInstance<PostProcessProfile>();
      p.AddSettings<DepthOfField>();
      p.AddSettings<ColorGrading>();
      return p;
   }

   /// <summary>The world scene's objects, as the scene holds them: awake, not yet started.</summary>
   public static void Scene() {
      new GameObject("EventSystem").AddComponent<EventSystem>();

      GameObject canvas = new GameObject("Canvas");
      canvas.AddComponent<Canvas>();
      canvas.AddComponent<CanvasScaler>();
      ((RectTransform)canvas.transform).sizeDelta = new Vector2(1920f, 1080f);
      canvas.transform.position = new Vector3(960f, 540f, 0f);
      GameObject icons = new GameObject("CanvasIcons");
      icons.AddComponent<Canvas>();
      icons.AddComponent<CanvasScaler>();

      GameObject gp = new GameObject("Gameplay");
      gp.SetActive(false);
      gameplay = gp.AddComponent<Gameplay>();
      gp.AddComponent<MyCursor>();
      gp.AddComponent<ChangeFont>();
      gameplay.canvasUI = canvas;
      gameplay.canvasIcons = icons;
      gameplay.miniCamera = new GameObject("MiniCamera");
      gameplay.miniCamera.AddComponent<Camera>().enabled = false;
      gameplay.miniCameraRaw = Child(canvas.transform, "MiniCameraRaw");
      gameplay.miniCameraRaw.AddComponent<RawImage>();

      GameObject h = new GameObject("Hero");
      hero = Fill(h.AddComponent<Hero>());
      h.AddComponent<NavMeshAgent>();
      h.AddComponent<CapsuleCollider>();
      Child(h.transform, "HeroDress1").AddComponent<Animator>();
      Child(h.transform, "Hero2Dress1").AddComponent<Animator>();

      GameObject cam = new GameObject("Main Camera");
      cam.SetActive(false);
      cam.tag = "MainCamera";
      cam.AddComponent<Camera>().fieldOfView = 12f;
      cam.AddComponent<PostProcessVolume>();
      cam.AddComponent<AudioListener>();
      world = cam.AddComponent<World>();
      world.testMission = "";
      world.gameplay = gameplay;
      world.hero = h;
      world.renderMain = Profile();
      world.renderCopter = Profile();
      world.renderDefeat = Profile();
      Fill(world);

      gp.SetActive(true);
      cam.SetActive(true);
   }

   // ---- playing ----
   public static Camera Cam { get { return world.cam; } }

   /// <summary>Points the mouse at a world point for the coming frames.</summary>
   public static void PointAt(Vector3 p) { Input.mousePosition = Cam.WorldToScreenPoint(p); }

   /// <summary>Points at a world point and clicks there with the mouse button (0 left, 1 right).</summary>
   public static void Click(Vector3 p, int button = 0) {
      PointAt(p);
      Input.HoldMouse(button); Loop.Frame(0.02f);
      Input.ReleaseMouse(button); Loop.Frame(0.02f);
   }

   /// <summary>Opens the map at the desk's handler, picks mission n and starts it, as the map's buttons
   /// do; the mission's level is the one registered by Level (a bare one when none is).</summary>
   public static void EnterMission(int n, Action<Transform> content = null) {
      if (content != null || Resources.Load("Prefabs/Houses/" + Titles[n]) == null) Level(Titles[n], content);
      Saves.use.keep("slotMission" + n, 1);
      gameplay.map.OpenMap();
      gameplay.map.levels.transform.GetChild(n - 1).GetComponent<SlotMission>().ToClick();
      gameplay.map.previewMission.StartMission();
      Kit.Run(2.5f);
   }

   // ---- offices ----
   /// <summary>Registers the offices "Prefabs/Office/" + PAWN, AUTO, REPAIR, AGENCY, PUB and STRIP, each
   /// with its arrival (OfficeLoader: the car starts at x -20 heading +x and stops past x 0), and the UI
   /// prefabs offices, relax scene, homeless man and tutorial open: Dialog, Dialog2, CloseUI, the car
   /// dealer's panel, the renovation and travel panels (four slots each), FinalTitle, TutorialMove,
   /// TutorialObjects.</summary>
   public static void Offices() {
      Prefab("Prefabs/Office/PAWN", g => Kids(Office<Pawn>(g).newDevice, 6));
      Prefab("Prefabs/Office/AUTO", g => Office<AutoDealer>(g));
      Prefab("Prefabs/Office/REPAIR", g => Office<RepairOffice>(g));
      Prefab("Prefabs/Office/AGENCY", g => Office<AgencyRelax>(g));
      Prefab("Prefabs/Office/PUB", g => Office<Pub>(g).views = Views(g));
      Prefab("Prefabs/Office/STRIP", g => Office<StripClub>(g).views = Views(g));
      Prefab("Prefabs/UI/Dialog", g => Fill(g.AddComponent<Dialog>()));
      Prefab("Prefabs/UI/Dialog2", g => Fill(g.AddComponent<Dialog2>()));
      Prefab("Prefabs/UI/CloseUI", g => Fill(g.AddComponent<CloseUI>()));
      Prefab("Prefabs/UI/Office/AutoUI", g => Fill(g.AddComponent<AutoUI>()));
      Prefab("Prefabs/UI/Office/repairUI", g => {
         g.AddComponent<RepairUI>();
         RepairSlot[] s = new RepairSlot[4];
         for (int i = 0; i < 4; i++) { s[i] = Add<RepairSlot>(g.transform, "Slot" + (i + 1)); s[i].id = i + 1; s[i].slots = s; }
      });
      Prefab("Prefabs/UI/Office/RelaxUI", g => {
         g.AddComponent<RelaxUI>();
         TravelSlot[] s = new TravelSlot[4];
         for (int i = 0; i < 4; i++) { s[i] = Add<TravelSlot>(g.transform, "Slot" + (i + 1)); s[i].id = i + 1; s[i].slots = s; }
      });
      Prefab("Prefabs/UI/Office/FinalTitle", g => { });
      Prefab("Prefabs/UI/TutorialMove", g => Fill(g.AddComponent<TutorialMove>()));
      Prefab("Prefabs/UI/TutorialObjects", g => Fill(g.AddComponent<TutorialObjects>()));
   }

   static T Office<T>(GameObject g) where T : Component {
      OfficeLoader arrival = Fill(g.AddComponent<OfficeLoader>());
      arrival.carT.position = new Vector3(-20f, 0f, 0f);
      arrival.carT.eulerAngles = new Vector3(0f, 90f, 0f);
      return Fill(g.AddComponent<T>());
   }

   /// <summary>The camera spots an office shows in turn: (0, 5, -10) and (10, 5, -10).</summary>
   static Transform[] Views(GameObject g) {
      return new[] { Child(g.transform, "view1", new Vector3(0f, 5f, -10f)).transform, Child(g.transform, "view2", new Vector3(10f, 5f, -10f)).transform };
   }

   /// <summary>Opens the map, picks the office (as its map icon does) and drives there, until the arrival
   /// has faded out and the office is active.</summary>
   public static void EnterOffice(string title) {
      gameplay.map.OpenMap();
      gameplay.map.OpenOfficePreview(title);
      gameplay.map.previewOffice.StartMission();
      Kit.Run(8f);
   }
}
