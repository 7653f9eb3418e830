/*
 * Drives one guard in a Unity scene. A NavMeshAgent walks a scripted route of waypoint children
 * and runs timed stays, door openings and checks along it. The guard spots the hero with an
 * angle-and-raycast test, then chases or calls police, and the route is drawn as a LineRenderer
 * with screen-space icons. Spawn, or Spawn2 for the wandering policeman variant, builds everything
 * and registers GuardAction or GuardAction2 with ManagerFunctions, and helper callbacks such as
 * OffMeshMove, ToCloseDoorTimer, CloseLine, EndCrane and GoToRobber are added and removed as
 * needed. CreateWay flattens the waypoints into parallel lists that the patrol loop consumes
 * through the nextMove, nextWay, nextIdle, nextOpen and nextRotation cursors, so lists and cursors
 * must stay in step. SetDistract and CancelDistract swap a temporary route in and out while saving
 * and restoring those cursors, and free destroys the UI objects and unregisters every callback the
 * class adds.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public class Guard : MonoBehaviour
{
    /// <summary>
    /// Builds the guard's runtime pieces and starts its patrol. The route line and timer UI come
    /// from Resources, the skin child supplies the Animator and NavMeshAgent, and FieldOfView and a
    /// red particle bubble are parented under the skin. Waypoints are read and flattened by GetWay
    /// and CreateWay. GuardAction is registered last, after every reference it uses has been set.
    /// </summary>
    public void Spawn()
    {
        // When SetToRoomer has already run, isRoomer is true and methodS already points at
        // SightPlayerRoomer, so it is not overwritten here.
        if (!this.isRoomer)
        {
            this.methodS = new Guard.SightMethod(this.SightPlayer);
        }
        this.lineWayObj = (UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/LineWay")) as GameObject);
        this.lineWayObj.transform.position = base.gameObject.transform.position;
        this.lineWay = this.lineWayObj.GetComponent<LineRenderer>();
        this.gameplay = Main.gameplay;
        // The timer UI sits on canvasIcons and starts hidden; its sRay child carries the Image
        // whose fill SetTimer updates.
        this.timerGuard = (UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/Tech/TimerGuard"), this.gameplay.canvasIcons.transform, false) as GameObject);
        this.timerGuard.transform.localScale = new Vector3(1f, 1f, 1f);
        this.timerGuardScale = this.timerGuard.transform.Find("sRay").gameObject;
        this.timerGuard.SetActive(false);
        this.skin = base.gameObject.transform.Find("GuardSkin").gameObject;
        // Gives the skin's GuardConnect a back-reference to this component.
        this.skin.GetComponent<GuardConnect>().guard = base.gameObject.GetComponent<Guard>();
        this.skinMesh = this.skin.transform.Find("guardMesh").gameObject;
        this.skinT = this.skin.transform;
        GameObject childObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/GameObj/Other/BubbleRed"), this.skinT, false) as GameObject;
        childObj.transform.localPosition = new Vector3(0f, 0.015f, 0f);
        childObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        this.redPS = childObj.GetComponent<ParticleSystem>();
        // The red bubble starts stopped and is played only when the guard spots the hero.
        this.redPS.Stop();
        childObj = (UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Chars/FieldOfView"), this.skinT, false) as GameObject);
        childObj.transform.localPosition = new Vector3(0f, 0.25f, 0f);
        childObj.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        this.fieldOfView = childObj.GetComponent<FieldOfView>();
        // Second-floor guards hand their field-of-view object to Gameplay.SetGuardianFloor2 and
        // start with it hidden.
        if (this.onFloor2)
        {
            Main.gameplay.SetGuardianFloor2(childObj);
            childObj.SetActive(false);
        }
        this.an = this.skin.GetComponent<Animator>();
        this.agent = this.skin.GetComponent<NavMeshAgent>();
        this.agent.enabled = true;
        // Links are not crossed automatically; GuardAction detects them and OffMeshMove moves the
        // agent across by hand.
        this.agent.autoTraverseOffMeshLink = false;
        // Chase speed for an ordinary guard; Spawn2 raises it to 10 for a policeman.
        this.speedToHero = 6f;
        this.hero = this.gameplay.hero.gameObject;
        this.heroS = this.hero.GetComponent<Hero>();
        this.heroT = this.hero.transform;
        this.nextMove = 0;
        this.nextWay = 0;
        this.nextIdle = 0;
        this.nextOpen = 0;
        this.nextRotation = 0;
        this.numberOfSpy = 0;
        // In these two missions numberOfSpy starts at -9999, so the numberOfSpy > 1 escalation in
        // GuardAction would need 10001 completed sightings; isCallPolice and Main.policeMode still
        // apply.
        if (Main.titleMission == "DRESS" || Main.titleMission == "DRUNK")
        {
            this.numberOfSpy = -9999;
        }
        this.newMove = true;
        this.patrolMode = true;
        // The prefab's agent speed is kept so the chase can restore it when it gives up.
        this.constSpeed = this.agent.speed;
        // distSightUp is the largest vertical gap at which SightPlayer can see the hero: 0.5 while
        // patrolling, 2 once the hero has been spotted.
        this.distSightUp = Guard.standartSight;
        // GetWay must fill arrWay before CreateWay reads it.
        this.GetWay();
        this.CreateWay(true);
        Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.GuardAction));
    }

    /// <summary>
    /// Sets up a policeman arriving with a car. It runs Spawn, places the guard at carT facing the
    /// car's heading, then turns it 60 degrees: about up for n equal to 1, the other way for any
    /// other n. The agent is then warped to the child named "way" + n. Sight is widened:
    /// FieldOfView angle 120 and radius 30, raycast range 30 and half-angle 60. The guard joins
    /// gameplay.arrGuards, and GuardAction2 replaces GuardAction, so it wanders between the
    /// children of posT instead of following a route.
    /// </summary>
    public void Spawn2(Transform carT, int n, Transform posT)
    {
        this.Spawn();
        base.gameObject.transform.eulerAngles = new Vector3(0f, carT.eulerAngles.y, 0f);
        if (n == 1)
        {
            this.agent.transform.Rotate(Vector3.up * 60f);
        }
        else
        {
            this.agent.transform.Rotate(Vector3.down * 60f);
        }
        base.gameObject.transform.position = carT.position;
        GameObject wayObj = base.gameObject.transform.Find("way" + n.ToString()).gameObject;
        this.agent.Warp(wayObj.transform.position);
        this.nextMove = 0;
        this.nextWay = 0;
        this.nextIdle = 0;
        this.nextOpen = 0;
        this.nextRotation = 0;
        // Resetting numberOfSpy here also drops any -9999 start that Spawn gave for the DRESS and
        // DRUNK missions.
        this.numberOfSpy = 0;
        this.newMove = true;
        this.patrolMode = true;
        this.randomPoints = posT;
        this.isPoliceman = true;
        this.speedToHero = 10f;
        this.fieldOfView.viewAngle = 120f;
        this.fieldOfView.viewRadius = 30f;
        this.distance = 30f;
        this.viewAngle = 60f;
        this.gameplay.arrGuards.Add(base.gameObject.GetComponent<Guard>());
        this.SetNewRandomTarget();
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.GuardAction));
        Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.GuardAction2));
    }

    /// <summary>
    /// Finds the first direct child named "[WAY]" and copies its children into arrWay in hierarchy
    /// order, which becomes the patrol order. If no such child exists, arrWay keeps its current
    /// value.
    /// </summary>
    private void GetWay()
    {
        int childCount = base.gameObject.transform.childCount;
        for (int i = 0; i < childCount; i++)
        {
            GameObject child = base.gameObject.transform.GetChild(i).gameObject;
            if (child.name == "[WAY]")
            {
                int childCount2 = child.transform.childCount;
                this.arrWay = new GameObject[childCount2];
                for (int j = 0; j < childCount2; j++)
                {
                    this.arrWay[j] = child.transform.GetChild(j).gameObject;
                }
                return;
            }
        }
    }
    
    /// <summary>
    /// Rebuilds the route line and the parallel step lists from arrWay. Each waypoint becomes a
    /// walk step (type 0) followed by its own step; type 11 has no walk step before it. For
    /// example, waypoints of types 1 and 2 give arrType [0, 1, 0, 2], arrIdle [first param1],
    /// arrRotation [first param2] and arrDoor [second param1]. isMain adds a first line point at
    /// the guard, while distraction routes add it only when they hold more than one waypoint.
    /// </summary>
    private void CreateWay(bool isMain)
    {
        if (isMain)
        {
            this.lineWay.positionCount = this.arrWay.Length + 1;
        }
        else
        {
            this.lineWay.positionCount = this.arrWay.Length;
            if (this.arrWay.Length > 1)
            {
                this.lineWay.positionCount++;
            }
        }
        // Icons from an earlier build are destroyed and every step list is cleared, since
        // SetDistract, CancelDistract and ReSpawn call this again on a new or restored arrWay.
        for (int i = 0; i < this.arrIcons.Count; i++)
        {
            UnityEngine.Object.Destroy(this.arrIcons[i]);
        }
        this.arrIcons.Clear();
        this.arrIconsID.Clear();
        this.arrType.Clear();
        this.arrIdle.Clear();
        this.arrRotation.Clear();
        this.arrDoor.Clear();
        if (isMain || this.arrWay.Length > 1)
        {
            // The line starts at the skin raised 0.65; each waypoint below is raised 0.5 and
            // stored at index i + 1.
            this.startPos = this.skin.transform.position;
            this.startPos.y += 0.65f;
            this.lineWay.SetPosition(0, this.startPos);
        }
        // The loop runs on the field i rather than a local because AddLineIconStay records this.i
        // as the waypoint index of each icon.
        for (this.i = 0; this.i < this.arrWay.Length; this.i++)
        {
            GuardMove move = this.arrWay[this.i].GetComponent<GuardMove>();
            this.startPos = this.arrWay[this.i].transform.position;
            this.startPos.y += 0.5f;
            this.lineWay.SetPosition(this.i + 1, this.startPos);
            // Every type except 11 is preceded by a walk step to this waypoint; types not handled
            // below contribute only that walk step.
            if (move.type != 11)
            {
                this.arrType.Add(0);
            }
            // Type 1 is a timed stay of param1 ticks (counted down at 60 per second) facing param2
            // degrees, with a stay icon.
            if (move.type == 1)
            {
                this.arrType.Add(1);
                this.arrIdle.Add(move.param1);
                this.arrRotation.Add(move.param2);
                this.AddLineIconStay(move.param1);
            }
            else if (move.type == 2)
            {
                this.arrType.Add(2);
                this.arrDoor.Add(move.param1);
            }
            else if (move.type == 3)
            {
                this.arrType.Add(3);
                this.arrRotation.Add(move.param2);
            }
            else if (move.type == 4)
            {
                this.arrType.Add(move.type);
                this.arrIdle.Add(move.param1);
                this.arrRotation.Add(move.param2);
            }
            else if (move.type == 5 || move.type == 6 || move.type == 7 || move.type == 9)
            {
                this.arrType.Add(move.type);
                this.arrRotation.Add(move.param2);
                if (move.type == 5)
                {
                    GameObject icon = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/Tech/WayObj2"), Main.gameplay.canvasUI.transform, false) as GameObject;
                    icon.transform.localScale = new Vector3(1f, 1f, 0f);
                    this.arrIcons.Add(icon);
                    this.arrIconsID.Add(this.i);
                }
                else if (move.type == 9)
                {
                    GameObject icon = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/Tech/WayObj3"), Main.gameplay.canvasUI.transform, false) as GameObject;
                    icon.transform.localScale = new Vector3(1f, 1f, 0f);
                    this.arrIcons.Add(icon);
                    this.arrIconsID.Add(this.i);
                }
            }
            else if (move.type == 8 || move.type == 11)
            {
                this.arrType.Add(move.type);
                this.arrIdle.Add(move.param1);
                this.arrRotation.Add(move.param2);
                this.AddLineIconStay(move.param1);
            }
            else if (move.type == 12 || move.type == 13 || move.type == 14 || move.type == 15)
            {
                this.arrType.Add(move.type);
            }
        }
        // The rebuilt route starts hidden.
        this.LineMode(false);
    }

    /// <summary>
    /// Adds a stay icon for waypoint this.i, labelled with the stay length in whole seconds rounded
    /// up: n = 150 gives CeilToInt(2.5) = 3.
    /// </summary>
    private void AddLineIconStay(int n)
    {
        GameObject icon = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/Tech/WayObj1"), Main.gameplay.canvasUI.transform, false) as GameObject;
        icon.transform.localScale = new Vector3(1f, 1f, 0f);
        this.arrIcons.Add(icon);
        this.arrIconsID.Add(this.i);
        icon.transform.GetChild(1).gameObject.GetComponent<TextMeshProUGUI>().text = Mathf.CeilToInt(n / 60f).ToString();
    }

    /// <summary>
    /// Update callback for a route guard. While patrolling, it first asks methodS whether the hero
    /// is seen; if so it switches to heroMode and returns. Otherwise, when newMove is set, it
    /// starts the step at arrType[nextMove] and advances the cursors, then advances whichever
    /// typeAction is running. heroMode runs the surprise pause, chase, look-around and return
    /// sequence, and any call may hand an off-mesh link to OffMeshMove.
    /// </summary>
    public void GuardAction()
    {
        if (this.patrolMode)
        {
            // A sighting saves the current position and facing for the later return, stops the
            // agent for the surprise pause and widens the vertical sight limit to agressiveSight.
            if (this.methodS())
            {
                this.timerGuard.SetActive(false);
                this.isTimerMode = false;
                this.heroMode = true;
                this.patrolMode = false;
                this.oldPos = this.skinT.position;
                this.oldRotation = this.agent.transform.rotation;
                this.surpriseMode = true;
                this.GoToHero();
                this.agent.isStopped = true;
                // numberOfSpy is read before the surprise pause increments it. On the first
                // sighting (0) and the second (1) the guard speeds up and both red bubbles play;
                // whether a chase follows is decided when the pause ends.
                if (Main.policeMode || (this.numberOfSpy <= 1 && !this.isCallPolice))
                {
                    this.agent.speed = this.speedToHero;
                    this.heroS.redPS.Play();
                    this.redPS.Play();
                }
                this.distSightUp = Guard.agressiveSight;
                this.setAn("Reacting");
                this.gameplay.AddActionInfo(3, 135);
                // The pause ends once surpriseTimer exceeds 1. A hero more than 5 units away gives
                // about one second of pause; a closer hero starts the timer at 1, so the pause
                // ends on the next call.
                if (Vector3.Distance(this.heroT.position, this.skinT.position) > 5f)
                {
                    this.surpriseTimer = 0f;
                }
                else
                {
                    this.surpriseTimer = 1f;
                }
                if (!Main.policeMode)
                {
                    Singleton<Sounds>.use.So("spy2Hero");
                }
                return;
            }
            else
            {
                if (this.newMove)
                {
                    // At the end of the step list a normal route wraps every cursor to 0. A
                    // distraction route is first swapped back for the saved route, and the
                    // restored cursors are wrapped only if they are also past the end.
                    if (this.nextMove >= this.arrType.Count)
                    {
                        if (!this.distractMode)
                        {
                            this.nextMove = 0;
                            this.nextWay = 0;
                            this.nextIdle = 0;
                            this.nextOpen = 0;
                            this.nextRotation = 0;
                        }
                        else
                        {
                            this.CancelDistract();
                            if (this.nextMove >= this.arrType.Count)
                            {
                                this.nextMove = 0;
                                this.nextWay = 0;
                                this.nextIdle = 0;
                                this.nextOpen = 0;
                                this.nextRotation = 0;
                            }
                        }
                    }
                    // Type 0 walks to the next waypoint; the "go" branch below ends it when
                    // pathComplete reports arrival.
                    if (this.arrType[this.nextMove] == 0)
                    {
                        this.agent.SetDestination(this.arrWay[this.nextWay].transform.position);
                        this.setAn(this.walkingName);
                        this.typeAction = "go";
                        this.newMove = false;
                        this.nextMove++;
                        this.nextWay++;
                    }
                    else if (this.arrType[this.nextMove] == 1)
                    {
                        this.setAn("Idle");
                        this.idleTimer = this.arrIdle[this.nextIdle];
                        this.idleTimer2 = this.idleTimer;
                        this.ToRotation();
                        this.SetTimerGuard();
                        this.typeAction = "idle";
                        this.newMove = false;
                        this.nextMove++;
                        this.nextIdle++;
                    }
                    else if (this.arrType[this.nextMove] == 2)
                    {
                        // A door still waiting for ToCloseDoorTimer is closed at once, because
                        // closeDoorID is about to be overwritten by this door.
                        if (this.closeAction)
                        {
                            Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.ToCloseDoorTimer));
                            this.ToCloseDoor();
                        }
                        this.timerOpen = 0f;
                        this.nextMove++;
                        // arrDoor maps this step to an index into arrOpen. The opened door is held
                        // and closed after the next walk, unless the waypoint's param2 is 555, in
                        // which case no close is scheduled.
                        this.arrOpen[this.arrDoor[this.nextOpen]].GetComponent<Door>().ToOpen();
                        this.arrOpen[this.arrDoor[this.nextOpen]].GetComponent<Door>().EnterLinkTo();
                        if (this.arrWay[this.nextWay - 1].GetComponent<GuardMove>().param2 != 555)
                        {
                            this.arrOpen[this.arrDoor[this.nextOpen]].GetComponent<Door>().lockedGuard = true;
                            this.closeDoorID = this.arrDoor[this.nextOpen];
                            this.closeAction = true;
                        }
                        this.nextOpen++;
                        // nextOpen wraps on its own, unlike the other cursors, which reset only at
                        // the end of the list.
                        if (this.nextOpen >= this.arrDoor.Count)
                        {
                            this.nextOpen = 0;
                        }
                        // newMove stays true, so the following step starts on the next call
                        // without waiting.
                        this.newMove = true;
                        this.typeAction = "none";
                    }
                    else if (this.arrType[this.nextMove] == 3)
                    {
                        this.ToRotation();
                        this.setAn(this.arrWay[this.nextWay - 1].GetComponent<GuardMoveAn>().anName);
                        this.typeAction = "stay";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 4)
                    {
                        this.ToRotation();
                        this.setAn(this.arrWay[this.nextWay - 1].GetComponent<GuardMoveAn>().anName);
                        this.typeAction = "idle";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                        this.SetTimerGuard();
                        this.idleTimer = this.arrIdle[this.nextIdle];
                        this.idleTimer2 = this.idleTimer;
                        this.nextIdle++;
                        this.arrWay[this.nextWay - 1].GetComponent<GuardObjAction>().ActionObj.GetComponent<InterfaceDistractObj>().DoAction();
                    }
                    else if (this.arrType[this.nextMove] == 5)
                    {
                        this.ToRotation();
                        this.setAn("Opening");
                        this.actionDone = false;
                        this.typeAction = "checkDoor";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 6)
                    {
                        this.ToRotation();
                        this.setAn("Opening");
                        this.actionDone = false;
                        this.typeAction = "checkSafe";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 7)
                    {
                        this.ToRotation();
                        this.setAn("Idle");
                        this.actionDone = false;
                        this.typeAction = "checkThing";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 8 || this.arrType[this.nextMove] == 11)
                    {
                        this.ToRotation();
                        if (this.arrType[this.nextMove] == 8)
                        {
                            this.setAn(this.arrWay[this.nextWay - 1].GetComponent<GuardMoveAn>().anName);
                        }
                        else
                        {
                            this.setAn(this.arrWay[this.nextWay].GetComponent<GuardMoveAn>().anName);
                            this.nextWay++;
                        }
                        this.typeAction = "idle";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                        this.SetTimerGuard();
                        this.idleTimer = this.arrIdle[this.nextIdle];
                        this.idleTimer2 = this.idleTimer;
                        this.nextIdle++;
                    }
                    else if (this.arrType[this.nextMove] == 9)
                    {
                        this.ToRotation();
                        this.actionDone = false;
                        this.typeAction = "checkObj";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 10)
                    {
                        this.ToRotation();
                        this.setAn("Idle");
                        this.typeAction = "stay";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 12)
                    {
                        this.actionDone = false;
                        this.typeAction = "checkCustom";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 13)
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                        this.nextMove++;
                        this.arrWay[this.nextWay - 1].GetComponent<GuardObjAction>().ActionObj.GetComponent<InterfaceDistractObj>().DoAction();
                    }
                    else if (this.arrType[this.nextMove] == 14)
                    {
                        if (this.arrWay[this.nextWay - 1].GetComponent<GuardMove>().param1 == 0)
                        {
                            this.walkerMode = true;
                        }
                        else
                        {
                            this.walkerMode = false;
                        }
                        this.typeAction = "none";
                        this.newMove = true;
                        this.nextMove++;
                    }
                    else if (this.arrType[this.nextMove] == 15)
                    {
                        this.actionDone = false;
                        this.typeAction = "checkSafeOpened";
                        this.newMove = false;
                        this.timerOpen = 0f;
                        this.nextMove++;
                    }
                }
                if (this.typeAction == "go")
                {
                    // On arrival, a door held open by the previous door step gets its one-second
                    // closing timer.
                    if (this.pathComplete())
                    {
                        this.agent.ResetPath();
                        this.newMove = true;
                        this.typeAction = "none";
                        if (this.closeAction)
                        {
                            this.closeDoorTime = 0f;
                            Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.ToCloseDoorTimer));
                        }
                    }
                }
                else if (this.typeAction == "idle")
                {
                    this.idleTimer -= 60f * Time.deltaTime;
                    if (this.idleTimer <= 0f)
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                        this.timerGuard.SetActive(false);
                        this.isTimerMode = false;
                    }
                    else
                    {
                        this.screenPosition = this.skinT.position;
                        this.screenPosition.y += 4f;
                        this.timerGuard.transform.position = Camera.main.WorldToScreenPoint(this.screenPosition);
                        this.timerGuard.SetActive(this.skinMesh.activeSelf);
                        this.SetTimer(this.idleTimer, this.idleTimer2);
                    }
                }
                else if (this.typeAction == "checkDoor")
                {
                    this.timerOpen += Time.deltaTime;
                    if (!this.actionDone && this.timerOpen >= 0.3f)
                    {
                        this.actionDone = true;
                        if (!this.arrWay[this.nextWay - 1].GetComponent<GuardDoorCheck>().doorS.locked)
                        {
                            this.gameplay.CallPolice(5);
                            this.typeAction = "callPolice";
                            this.setAn("Talking On A Cell Phone");
                        }
                    }
                    if (this.an.GetCurrentAnimatorStateInfo(0).IsName("Opening2") && this.an.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                    }
                }
                else if (this.typeAction == "checkSafe")
                {
                    this.timerOpen += Time.deltaTime;
                    if (!this.actionDone && this.timerOpen >= 0.3f)
                    {
                        this.actionDone = true;
                        if (!this.arrWay[this.nextWay - 1].GetComponent<GuardSafeCheck>().safeS.locked)
                        {
                            this.gameplay.CallPolice(7);
                            this.typeAction = "callPolice";
                            this.setAn("Talking On A Cell Phone");
                        }
                    }
                    if (this.an.GetCurrentAnimatorStateInfo(0).IsName("Opening2") && this.an.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                    }
                }
                else if (this.typeAction == "checkSafeOpened")
                {
                    this.timerOpen += Time.deltaTime;
                    if (!this.actionDone && this.timerOpen >= 0.05f)
                    {
                        this.actionDone = true;
                        if (this.arrWay[this.nextWay - 1].GetComponent<GuardSafeCheck>().safeS.isOpen)
                        {
                            this.gameplay.CallPolice(3);
                            this.typeAction = "callPolice";
                            this.setAn("Talking On A Cell Phone");
                        }
                    }
                    if (this.timerOpen > 0.1f)
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                    }
                }
                else if (this.typeAction == "checkThing")
                {
                    this.timerOpen += Time.deltaTime;
                    if (!this.actionDone && this.timerOpen >= 0.1f)
                    {
                        this.actionDone = true;
                        if (this.arrWay[this.nextWay - 1].GetComponent<GuardThingCheck>().thingS.isStolen)
                        {
                            this.gameplay.CallPolice(4);
                            this.typeAction = "callPolice";
                            this.setAn("Talking On A Cell Phone");
                        }
                    }
                    if (this.timerOpen >= 0.2f)
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                    }
                }
                else if (this.typeAction == "checkObj")
                {
                    if (this.arrWay[this.nextWay - 1].GetComponent<GuardObjCheck>().checkObjS.IsDone())
                    {
                        this.gameplay.CallPolice(8);
                        this.toStopOnPlace = true;
                        this.typeAction = "callPolice";
                        this.aggressiveMode = true;
                        this.setAn("Talking On A Cell Phone");
                    }
                    else
                    {
                        this.newMove = true;
                        this.typeAction = "none";
                    }
                }
                else if (this.typeAction == "checkCustom")
                {
                    this.newMove = true;
                    this.typeAction = "none";
                    if (this.arrWay[this.nextWay - 1].GetComponent<GuardCustomAction>().checkObjS.IsDone())
                    {
                        this.arrWay[this.nextWay - 1].GetComponent<GuardCustomAction>().customObj.GetComponent<Distract>().ToDistract();
                    }
                }
                else if (this.typeAction == "callPolice" && this.an.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
                {
                    if (!this.toStopOnPlace)
                    {
                        this.newMove = true;
                        this.backToPatrol();
                    }
                    else
                    {
                        this.setAn("Idle");
                    }
                    this.typeAction = "none";
                }
            }
        }
        if (this.heroMode)
        {
            // The pause ends by counting this sighting. Outside police mode, a second sighting
            // (numberOfSpy reaching 2) or isCallPolice makes the guard stop, call police and
            // return to patrol mode in the callPolice state; otherwise the chase starts.
            if (this.surpriseMode)
            {
                this.surpriseTimer += Time.deltaTime;
                if (this.surpriseTimer > 1f)
                {
                    this.surpriseMode = false;
                    this.numberOfSpy++;
                    if (!Main.policeMode && (this.numberOfSpy > 1 || this.isCallPolice))
                    {
                        this.agent.ResetPath();
                        this.heroMode = false;
                        this.patrolMode = true;
                        this.gameplay.CallPolice(6);
                        this.setAn("Talking On A Cell Phone");
                        this.newMove = false;
                        this.typeAction = "callPolice";
                    }
                    else
                    {
                        this.agent.isStopped = false;
                        this.setAn("Walking2");
                    }
                }
            }
            else
            {
                // Until committed to a kick run, each call that still sees the hero retargets to
                // the hero's current position and resets typeActionHero to "go". Within toRunDist
                // the guard commits to a fast run at speed 12 with stopping distance 1.5 and
                // notifies the hero through KickOff(1).
                if (!this.ToKickRun && this.SightPlayer())
                {
                    this.GoToHero();
                    if (this.ToRun)
                    {
                        this.typeActionHero = "run";
                        this.setAn("Fast Run");
                        this.LookToHero();
                        this.agent.speed = 12f;
                        this.agent.stoppingDistance = 1.5f;
                        this.heroS.KickOff(1, this.skinT.position);
                        this.ToKickRun = true;
                    }
                    else
                    {
                        this.setAn("Walking2");
                    }
                }
                // Reaching the last seen hero position without a new sighting starts a two-second
                // look-around.
                if (this.typeActionHero == "go")
                {
                    if (this.pathComplete())
                    {
                        this.agent.ResetPath();
                        this.goToHero = false;
                        this.setAn("IdleRotateHead");
                        this.typeActionHero = "idle";
                        this.idleTimerHero = 0f;
                    }
                }
                else if (this.typeActionHero == "run")
                {
                    // KickDistance measures to the agent's destination, set at the last sighting,
                    // not to the hero itself.
                    if (this.KickDistance())
                    {
                        this.agent.ResetPath();
                        this.LookToHero();
                        this.setAn("Kicking");
                        this.typeActionHero = "kick";
                        this.idleTimerHero = 0f;
                    }
                }
                else if (this.typeActionHero == "kick")
                {
                    // The kick lands 0.25 seconds after the kicking animation starts; "end" has no
                    // branch, so the guard stays in that state.
                    this.idleTimerHero += Time.deltaTime;
                    if (this.idleTimerHero > 0.25f)
                    {
                        this.heroS.KickOff(2, this.skinT.position);
                        this.typeActionHero = "end";
                    }
                }
                else if (this.typeActionHero == "idle")
                {
                    // After two seconds the guard restores patrol speed and a 0.5 stopping
                    // distance and walks back to oldPos, saved when the hero was spotted.
                    this.idleTimerHero += Time.deltaTime;
                    if (this.idleTimerHero > 2f)
                    {
                        this.setAn(this.walkingName);
                        this.typeActionHero = "back";
                        this.agent.speed = this.constSpeed;
                        this.agent.stoppingDistance = 0.5f;
                        this.agent.SetDestination(this.oldPos);
                    }
                }
                else if (this.typeActionHero == "back" && this.pathComplete())
                {
                    this.agent.ResetPath();
                    this.heroMode = false;
                    this.backToPatrol();
                }
            }
        }
        // Because autoTraverseOffMeshLink is off, a link is handled here once. Its endpoints are
        // flattened to the agent's height, the agent faces the start point and OffMeshMove is
        // registered; goLink blocks a second registration until OffMeshMove completes the link.
        if (!this.goLink && this.agent.isOnOffMeshLink)
        {
            this.offFirst = true;
            this.goLink = true;
            this.dataOffMesh = this.agent.currentOffMeshLinkData;
            this.endPos = this.dataOffMesh.endPos;
            this.startPos = this.dataOffMesh.startPos;
            this.startPos.y = this.agent.transform.position.y;
            this.endPos.y = this.agent.transform.position.y;
            this.targetRotation = Quaternion.LookRotation(this.startPos - this.agent.transform.position, Vector3.up);
            this.agent.transform.rotation = this.targetRotation;
            Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.OffMeshMove));
        }
    }

    /// <summary>
    /// Policeman counterpart of GuardAction, registered by Spawn2. There is no step list and no
    /// surprise pause: a sighting starts an immediate fast chase, and patrol is a random walk
    /// between posT's children with random idles. Chase and off-mesh handling match GuardAction,
    /// except that a repeated sighting always plays Fast Run.
    /// </summary>
    private void GuardAction2()
    {
        if (this.patrolMode)
        {
            if (this.methodS())
            {
                this.timerGuard.SetActive(false);
                this.isTimerMode = false;
                this.heroMode = true;
                this.patrolMode = false;
                this.oldPos = this.skinT.position;
                this.oldRotation = this.agent.transform.rotation;
                this.GoToHero();
                this.agent.speed = this.speedToHero;
                this.heroS.redPS.Play();
                this.redPS.Play();
                this.distSightUp = Guard.agressiveSight;
                this.gameplay.AddActionInfo(3, 135);
                this.setAn("Fast Run");
                this.agent.isStopped = false;
                if (!Main.policeMode)
                {
                    Singleton<Sounds>.use.So("spy2Hero");
                }
                return;
            }
            else
            {
                // At each arrival, SetRandomIdle chooses between an idle and a new random
                // destination.
                if (this.typeAction == "go")
                {
                    if (this.pathComplete())
                    {
                        this.agent.ResetPath();
                        this.newMove = true;
                        this.typeAction = "idle";
                        this.SetRandomIdle();
                    }
                }
                else if (this.typeAction == "idle")
                {
                    // During an idle the skin turns from policmanRotationOld to policmanRotation
                    // over half a second (lerpF grows by 2 per second), and each finished idle
                    // rolls again.
                    if (this.lerpF < 1f)
                    {
                        this.lerpF += Time.deltaTime * 2f;
                        this.skin.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.LerpAngle(this.policmanRotationOld, this.policmanRotation, this.lerpF), 0f));
                    }
                    this.idleTimer -= 60f * Time.deltaTime;
                    if (this.idleTimer <= 0f)
                    {
                        this.SetRandomIdle();
                    }
                }
            }
        }
        if (this.heroMode)
        {
            if (!this.ToKickRun && this.SightPlayer())
            {
                this.GoToHero();
                if (this.ToRun)
                {
                    this.typeActionHero = "run";
                    this.setAn("Fast Run");
                    this.LookToHero();
                    this.agent.speed = 12f;
                    this.agent.stoppingDistance = 1.5f;
                    this.heroS.KickOff(1, this.skinT.position);
                    this.ToKickRun = true;
                }
                else
                {
                    this.setAn("Fast Run");
                }
            }
            if (this.typeActionHero == "go")
            {
                if (this.pathComplete())
                {
                    this.agent.ResetPath();
                    this.goToHero = false;
                    this.setAn("IdleRotateHead");
                    this.typeActionHero = "idle";
                    this.idleTimerHero = 0f;
                }
            }
            else if (this.typeActionHero == "run")
            {
                if (this.KickDistance())
                {
                    this.agent.ResetPath();
                    this.LookToHero();
                    this.setAn("Kicking");
                    this.typeActionHero = "kick";
                    this.idleTimerHero = 0f;
                }
            }
            else if (this.typeActionHero == "kick")
            {
                this.idleTimerHero += Time.deltaTime;
                if (this.idleTimerHero > 0.25f)
                {
                    this.heroS.KickOff(2, this.skinT.position);
                    this.typeActionHero = "end";
                }
            }
            else if (this.typeActionHero == "idle")
            {
                this.idleTimerHero += Time.deltaTime;
                if (this.idleTimerHero > 2f)
                {
                    this.setAn(this.walkingName);
                    this.typeActionHero = "back";
                    this.agent.speed = this.constSpeed;
                    this.agent.stoppingDistance = 0.5f;
                    this.agent.SetDestination(this.oldPos);
                }
            }
            else if (this.typeActionHero == "back" && this.pathComplete())
            {
                this.agent.ResetPath();
                this.heroMode = false;
                this.backToPatrol();
            }
        }
        if (!this.goLink && this.agent.isOnOffMeshLink)
        {
            this.offFirst = true;
            this.goLink = true;
            this.dataOffMesh = this.agent.currentOffMeshLinkData;
            this.endPos = this.dataOffMesh.endPos;
            this.startPos = this.dataOffMesh.startPos;
            this.startPos.y = this.agent.transform.position.y;
            this.endPos.y = this.agent.transform.position.y;
            this.targetRotation = Quaternion.LookRotation(this.startPos - this.agent.transform.position, Vector3.up);
            this.agent.transform.rotation = this.targetRotation;
            Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.OffMeshMove));
        }
    }

    /// <summary>
    /// Closes the held door once closeDoorTime passes one second; GuardAction sets it to 0 before
    /// registering this callback.
    /// </summary>
    private void ToCloseDoorTimer()
    {
        this.closeDoorTime += Time.deltaTime;
        if (this.closeDoorTime > 1f)
        {
            this.ToCloseDoor();
            Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.ToCloseDoorTimer));
        }
    }

    /// <summary>
    /// Picks a random child of randomPoints (the int form of Random.Range excludes childCount) and
    /// walks there.
    /// </summary>
    private void SetNewRandomTarget()
    {
        int index = UnityEngine.Random.Range(0, this.randomPoints.childCount);
        this.agent.SetDestination(this.randomPoints.GetChild(index).gameObject.transform.position);
        this.setAn(this.walkingName);
        this.typeAction = "go";
    }

    /// <summary>
    /// Rolls the policeman's next activity. With chance 0.4 (value above 0.6) it idles facing a
    /// random yaw between -180 and 180; otherwise it takes a new walk target. Half of the idles
    /// last 120 to 220 ticks (2 to about 3.7 seconds) with one of four animations, and the rest
    /// last 60 to 120 ticks (1 to 2 seconds) playing Idle.
    /// </summary>
    private void SetRandomIdle()
    {
        if (UnityEngine.Random.value > 0.6f)
        {
            this.typeAction = "idle";
            this.policmanRotationOld = this.skin.transform.localEulerAngles.y;
            this.policmanRotation = -180f + 360f * UnityEngine.Random.value;
            this.lerpF = 0f;
            if (UnityEngine.Random.value > 0.5f)
            {
                this.idleTimer = 120f + 100f * UnityEngine.Random.value;
                // Range(0, 4) yields 0 to 3, so the default case repeats case 3.
                switch (UnityEngine.Random.Range(0, 4))
                {
                    case 0:
                    this.setAn("IdleAround");
                    return;
                    case 1:
                    this.setAn("Arm Stretching");
                    return;
                    case 2:
                    this.setAn("Neck Stretching");
                    return;
                    case 3:
                    this.setAn("IdleRotateHead");
                    return;
                    default:
                    this.setAn("IdleRotateHead");
                    return;
                }
            }
            else
            {
                this.idleTimer = 60f + 60f * UnityEngine.Random.value;
                this.setAn("Idle");
            }
        }
        else
        {
            this.SetNewRandomTarget();
        }
    }

    /// <summary>
    /// Registered by SetCrane. Once nextMove reaches 2, it unregisters itself and warps the agent
    /// 2.3 units toward negative world z.
    /// </summary>
    private void EndCrane()
    {
        if (this.nextMove == 2)
        {
            Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.EndCrane));
            this.agent.Warp(new Vector3(this.agent.transform.position.x, this.agent.transform.position.y, this.agent.transform.position.z - 2.3f));
        }
    }

    /// <summary>
    /// Registered by ToRobber; idleTimerHero doubles as the phase flag. While it is 0, the guard
    /// walks until within 4.3 of its destination, then faces the robber guard, kicks, ends the
    /// robber's idle, switches it to Injured Walking and sets idleTimerHero to 1. After that the
    /// timer grows each call: once Kicking has played, the guard is warped 3 units ahead into
    /// BikerIdle, and past 8.3 (about 7.3 seconds after the kick) patrol mode returns and the
    /// callback unregisters.
    /// </summary>
    private void GoToRobber()
    {
        if (this.idleTimerHero <= 0f)
        {
            if (this.KickDistance())
            {
                this.agent.ResetPath();
                this.targetRotation = Quaternion.LookRotation(this.robber.GetComponent<Guard>().agent.transform.position - this.agent.transform.position, Vector3.up);
                this.agent.transform.rotation = this.targetRotation;
                this.setAn("Kicking");
                this.typeActionHero = "kick";
                this.idleTimerHero = 1f;
                this.robber.GetComponent<Guard>().idleTimer = 0f;
                this.robber.GetComponent<Guard>().walkingName = "Injured Walking";
                // isRoomer is reused here to mark that the kick animation still has to finish.
                this.isRoomer = true;
            }
        }
        else if (this.idleTimerHero > 0f)
        {
            this.idleTimerHero += Time.deltaTime;
            if (this.isRoomer)
            {
                if (this.an.GetCurrentAnimatorStateInfo(0).IsName("Kicking"))
                {
                    if (this.an.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
                    {
                        this.startPos = this.skin.transform.position;
                        this.startPos += this.skin.transform.rotation * (Vector3.forward * 3f);
                        // myAn is updated along with the direct Play, so a later
                        // setAn("BikerIdle") is seen as no change.
                        this.an.Play("BikerIdle", -1, 0f);
                        this.myAn = "BikerIdle";
                        this.agent.Warp(this.startPos);
                        this.isRoomer = false;
                    }
                }
            }
            if (this.idleTimerHero > 8.3f)
            {
                this.patrolMode = true;
                Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.GoToRobber));
            }
        }
    }

    /// <summary>
    /// Keeps each route icon over its waypoint by projecting arrWay[arrIconsID[i]] to the screen on
    /// each call; once the guard mesh is hidden, it hides the route and unregisters itself.
    /// </summary>
    private void CloseLine()
    {
        for (int i = 0; i < this.arrIcons.Count; i++)
        {
            this.screenPosition = this.arrWay[this.arrIconsID[i]].transform.position;
            this.arrIcons[i].transform.position = Camera.main.WorldToScreenPoint(this.screenPosition);
        }
        if (!this.skinMesh.activeSelf)
        {
            this.LineMode(false);
            Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.CloseLine));
        }
    }

    /// <summary>
    /// Consumes the next arrRotation entry as the skin's local yaw in degrees; CreateWay adds one
    /// entry for every step type it builds that calls this, keeping nextRotation aligned with the
    /// steps.
    /// </summary>
    private void ToRotation()
    {
        this.targetR = this.arrRotation[this.nextRotation];
        this.nextRotation++;
        this.skin.transform.localRotation = Quaternion.Euler(new Vector3(0f, this.targetR, 0f));
    }

    /// <summary>
    /// Aims the agent at the hero's position at this moment; callers run it again on each sighting
    /// to follow a moving hero.
    /// </summary>
    private void GoToHero()
    {
        this.agent.SetDestination(this.heroT.position);
        this.typeActionHero = "go";
        this.goToHero = true;
    }

    /// <summary>
    /// Leaves the chase, restoring standard vertical sight and letting the agent move. A route
    /// guard resumes what it was doing when it saw the hero: an idle gets its saved facing back, a
    /// walk is re-sent to nextWay - 1 (nextWay has already advanced), and a stay replays its
    /// animation. Any other typeAction changes nothing more, and a policeman picks a new random
    /// target.
    /// </summary>
    private void backToPatrol()
    {
        this.goToHero = false;
        this.patrolMode = true;
        this.agent.isStopped = false;
        this.distSightUp = Guard.standartSight;
        if (!this.isPoliceman)
        {
            if (this.typeAction == "idle")
            {
                this.agent.transform.rotation = this.oldRotation;
                this.setAn("Idle");
                return;
            }
            if (this.typeAction == "go")
            {
                this.agent.SetDestination(this.arrWay[this.nextWay - 1].transform.position);
                this.setAn(this.walkingName);
                return;
            }
            if (this.typeAction == "stay")
            {
                this.setAn(this.arrWay[this.nextWay - 1].GetComponent<GuardMoveAn>().anName);
                this.agent.transform.rotation = this.oldRotation;
                return;
            }
        }
        else
        {
            this.SetNewRandomTarget();
        }
    }

    /// <summary>
    /// Moves the agent across an off-mesh link in two straight legs at agent.speed. The first leg
    /// reaches the link start (within 0.05); then, facing the end, it reaches the link end (within
    /// 0.1), completes the link on the NavMeshAgent, clears goLink and unregisters.
    /// </summary>
    private void OffMeshMove()
    {
        if (this.offFirst)
        {
            this.agent.transform.rotation = this.targetRotation;
            if (this.agent.transform.position != this.startPos)
            {
                this.agent.transform.position = Vector3.MoveTowards(this.agent.transform.position, this.startPos, this.agent.speed * Time.deltaTime);
            }
            if (Vector3.Distance(this.agent.transform.position, this.startPos) < 0.05f)
            {
                this.offFirst = false;
                this.targetRotation = Quaternion.LookRotation(this.endPos - this.agent.transform.position, Vector3.up);
                this.agent.transform.rotation = this.targetRotation;
                return;
            }
        }
        else
        {
            this.agent.transform.rotation = this.targetRotation;
            if (this.agent.transform.position != this.endPos)
            {
                this.agent.transform.position = Vector3.MoveTowards(this.agent.transform.position, this.endPos, this.agent.speed * Time.deltaTime);
            }
            if (Vector3.Distance(this.agent.transform.position, this.endPos) < 0.1f)
            {
                this.goLink = false;
                this.agent.CompleteOffMeshLink();
                Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.OffMeshMove));
            }
        }
    }

    /// <summary>
    /// Cross-fades over 0.4 seconds only when the name differs from the last one requested, so
    /// repeated calls do not restart the blend.
    /// </summary>
    public void setAn(string n)
    {
        if (this.myAn != n)
        {
            this.an.CrossFadeInFixedTime(n, 0.4f);
            this.myAn = n;
        }
    }

    /// <summary>
    /// Arrival test: within stoppingDistance of the destination and moving slower than about 0.71
    /// (squared speed at most 0.5).
    /// </summary>
    private bool pathComplete()
    {
        float distToDest = Vector3.Distance(this.agent.destination, this.agent.transform.position);
        if ((distToDest <= this.agent.stoppingDistance || distToDest <= 0f) && this.agent.velocity.sqrMagnitude <= 0.5f)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// True when the agent is within 4.3 units of its current destination.
    /// </summary>
    private bool KickDistance()
    {
        return Vector3.Distance(this.agent.destination, this.agent.transform.position) <= 4.3f;
    }

    /// <summary>
    /// Sight test used by both update methods, active only in aggressiveMode. The hero must be
    /// within distSightUp vertically, and the ray runs level from the guard toward a point 1 unit
    /// above the hero's feet. A sighting needs the angle to the skin's forward within the limit, a
    /// raycast within distance that first hits an object named Hero, and no police call in
    /// progress. Closer than nearDistanceToSpy the limit is 900, which passes any direction since
    /// Vector3.Angle never exceeds 180.
    /// </summary>
    private bool SightPlayer()
    {
        if (this.aggressiveMode)
        {
            if (Mathf.Abs(this.skinT.position.y - this.heroT.position.y) > this.distSightUp)
            {
                return false;
            }
            this.heroPos = this.heroT.position;
            this.skinPos = this.skinT.position;
            this.heroPos.y += 1f;
            this.skinPos.y = this.heroPos.y;
            this.rayDirection = this.heroPos - this.skinPos;
            // ToRun is cleared on every test and set only by a sighting within toRunDist.
            this.ToRun = false;
            float distToHero = Vector3.Distance(this.heroPos, this.skinPos);
            if (distToHero > 3f)
            {
                this.fieldOfViewDegrees = this.viewAngle;
            }
            else if (distToHero < this.nearDistanceToSpy)
            {
                this.fieldOfViewDegrees = 900f;
            }
            else
            {
                this.fieldOfViewDegrees = this.viewAngle;
            }
            if (Vector3.Angle(this.rayDirection, this.skinT.forward) <= this.fieldOfViewDegrees && Physics.Raycast(this.skinPos, this.rayDirection, out this.hit, this.distance) && this.hit.collider.gameObject.name == "Hero" && this.typeAction != "callPolice")
            {
                if (distToHero < this.toRunDist)
                {
                    this.ToRun = true;
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sight test installed by SetToRoomer: while walkerMode is on, the hero is ignored unless
    /// heroS.crackMode is set.
    /// </summary>
    private bool SightPlayerRoomer()
    {
        return (this.heroS.crackMode || !this.walkerMode) && this.SightPlayer();
    }

    /// <summary>
    /// Snaps the agent to face the hero; any height difference tilts the look direction.
    /// </summary>
    private void LookToHero()
    {
        this.targetRotation = Quaternion.LookRotation(this.heroT.position - this.agent.transform.position, Vector3.up);
        this.agent.transform.rotation = this.targetRotation;
    }

    /// <summary>
    /// Releases and closes the door recorded in closeDoorID, but only while patrolling; otherwise
    /// closeAction stays set and the door stays held.
    /// </summary>
    private void ToCloseDoor()
    {
        if (this.patrolMode)
        {
            this.arrOpen[this.closeDoorID].GetComponent<Door>().lockedGuard = false;
            this.arrOpen[this.closeDoorID].GetComponent<Door>().CloseDoor();
            this.closeAction = false;
        }
    }

    /// <summary>
    /// Starts the timer UI empty. isTimerMode records it for PauseMode, and the UI appears only if
    /// the guard mesh is visible.
    /// </summary>
    private void SetTimerGuard()
    {
        if (this.skinMesh.activeSelf)
        {
            this.timerGuard.SetActive(true);
        }
        this.isTimerMode = true;
        this.SetTimer(0f, 10f);
    }

    /// <summary>
    /// The fill is the fraction n / n2: idleTimer 120 of idleTimer2 180 shows 0.667.
    /// </summary>
    private void SetTimer(float n, float n2)
    {
        n /= n2;
        this.timerGuardScale.GetComponent<Image>().fillAmount = n;
    }

    /// <summary>
    /// Freezes the guard by stopping the agent and zeroing the animator speed. isPause makes a
    /// second pause call do nothing, so the saved animator speed is not replaced by 0.
    /// </summary>
    public void PauseMode(bool n)
    {
        if (n)
        {
            if (!this.isPause)
            {
                this.timerGuard.SetActive(false);
                this.agent.isStopped = true;
                this.saveSpeed = this.an.speed;
                this.an.speed = 0f;
                this.isPause = true;
            }
        }
        else if (this.isPause)
        {
            this.timerGuard.SetActive(this.isTimerMode);
            this.an.speed = this.saveSpeed;
            this.agent.isStopped = false;
            this.isPause = false;
        }
    }

    /// <summary>
    /// Switches the guard to the temporary route w1 with doors doors1. Because &amp;&amp; binds
    /// tighter than ||, it applies when the running step (nextMove - 1, since nextMove advances as
    /// a step starts) is moveAim and no distraction is active, or whenever isAnyway is true. The
    /// route, doors and all five cursors are saved for CancelDistract, the new route is built with
    /// CreateWay(false), and any pending door close is dropped.
    /// </summary>
    public void SetDistract(int moveAim, GameObject[] w1, GameObject[] doors1, Distract dis, bool isAnyway = false)
    {
        if (this.nextMove - 1 == moveAim && !this.distractMode || isAnyway)
        {
            this.agent.ResetPath();
            this.timerGuard.SetActive(false);
            this.arrOtherWay = this.arrWay;
            this.arrOtherOpen = this.arrOpen;
            this.distractS = dis;
            this.arrWay = w1;
            this.arrOpen = doors1;
            this.CreateWay(false);
            this.nextOtherMove = this.nextMove;
            this.nextOtherWay = this.nextWay;
            this.nextOtherIdle = this.nextIdle;
            this.nextOtherOpen = this.nextOpen;
            this.nextOtherRotation = this.nextRotation;
            this.nextMove = 0;
            this.nextWay = 0;
            this.nextIdle = 0;
            this.nextOpen = 0;
            this.nextRotation = 0;
            this.newMove = true;
            this.distractMode = true;
            this.closeAction = false;
            Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.ToCloseDoorTimer));
        }
    }

    /// <summary>
    /// Called by GuardAction when the distraction route runs out. It tells the Distract object it
    /// is finished, rebuilds the saved route and restores the cursors, so the guard continues with
    /// the step after the interrupted one.
    /// </summary>
    private void CancelDistract()
    {
        this.distractS.FinishAction();
        this.arrWay = this.arrOtherWay;
        this.arrOpen = this.arrOtherOpen;
        this.CreateWay(false);
        this.nextMove = this.nextOtherMove;
        this.nextWay = this.nextOtherWay;
        this.nextIdle = this.nextOtherIdle;
        this.nextOpen = this.nextOtherOpen;
        this.nextRotation = this.nextOtherRotation;
        this.newMove = true;
        this.distractMode = false;
        this.closeAction = false;
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.ToCloseDoorTimer));
    }

    /// <summary>
    /// Turning aggressiveMode off makes SightPlayer always false. The collider is disabled and the
    /// route hidden while EndCrane waits to warp the guard.
    /// </summary>
    public void SetCrane()
    {
        this.aggressiveMode = false;
        this.skin.GetComponent<CapsuleCollider>().enabled = false;
        Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.EndCrane));
        this.LineMode(false);
    }

    /// <summary>
    /// Jumps the route cursors to fixed positions; the values must match the step layout CreateWay
    /// built from this guard's waypoints, since nextMove indexes arrType, nextWay indexes arrWay,
    /// and nextIdle and nextRotation index their lists.
    /// </summary>
    public void LoopRobber()
    {
        this.nextWay = 6;
        this.nextMove = 9;
        this.nextIdle = 2;
        this.nextRotation = 2;
    }

    /// <summary>
    /// Puts the agent back at the object's position and restarts the route from its first step.
    /// canShowLineWay becomes false, so LineMode can no longer show the route afterwards.
    /// </summary>
    public void ReSpawn()
    {
        this.agent.Warp(base.gameObject.transform.position);
        this.canShowLineWay = false;
        this.nextMove = 0;
        this.nextWay = 0;
        this.nextIdle = 0;
        this.nextOpen = 0;
        this.nextRotation = 0;
        this.newMove = true;
        this.patrolMode = true;
        this.CreateWay(false);
    }

    /// <summary>
    /// Takes the guard off its route (patrolMode false stops both the patrol loop and its sight
    /// checks) and sends it to where the robber guard stands now; GoToRobber then handles the kick.
    /// </summary>
    public void ToRobber(GameObject _robber, GameObject dis2)
    {
        this.patrolMode = false;
        this.robber = _robber;
        this.idleTimerHero = 0f;
        this.agent.SetDestination(this.robber.GetComponent<Guard>().agent.transform.position);
        dis2.GetComponent<Distract>().ToDistract();
        Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.GoToRobber));
    }

    /// <summary>
    /// Toggles the route display. A show request is ignored when canShowLineWay is false, when the
    /// line has fewer than 3 points (a main route with one waypoint has 2), or when the mesh is
    /// hidden. A show request while already shown hides the route instead. lineShowByClick records
    /// the result, and CloseLine is registered to keep the icons placed.
    /// </summary>
    public void LineMode(bool n)
    {
        if (!this.canShowLineWay && n)
        {
            return;
        }
        if (n && this.lineWay.positionCount < 3)
        {
            return;
        }
        if (!this.skinMesh.activeSelf && n)
        {
            return;
        }
        if (this.lineWay.enabled && n)
        {
            Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.CloseLine));
            n = false;
        }
        if (n)
        {
            Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.CloseLine));
        }
        this.lineShowByClick = n;
        this.lineWay.enabled = n;
        for (int i = 0; i < this.arrIcons.Count; i++)
        {
            this.arrIcons[i].SetActive(n);
        }
    }

    /// <summary>
    /// Shows the route without touching lineShowByClick, and hides it only when LineMode did not
    /// turn it on. Unlike LineMode, it ignores canShowLineWay and the point count.
    /// </summary>
    public void SetLineMode(bool n)
    {
        if (n)
        {
            if (!this.lineWay.enabled && this.skinMesh.activeSelf)
            {
                Singleton<ManagerFunctions>.use.addFunction(new ManagerFunctions.myMethod(this.CloseLine));
                this.lineWay.enabled = true;
                for (int i = 0; i < this.arrIcons.Count; i++)
                {
                    this.arrIcons[i].SetActive(true);
                }
                return;
            }
        }
        else if (!this.lineShowByClick)
        {
            this.lineWay.enabled = false;
            for (int i = 0; i < this.arrIcons.Count; i++)
            {
                this.arrIcons[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Destroys every UI object this guard created and removes every callback it may have
    /// registered.
    /// </summary>
    public void free()
    {
        for (int i = 0; i < this.arrIcons.Count; i++)
        {
            UnityEngine.Object.Destroy(this.arrIcons[i]);
        }
        this.arrIcons.Clear();
        this.arrIconsID.Clear();
        UnityEngine.Object.Destroy(this.lineWayObj);
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.ToCloseDoorTimer));
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.CloseLine));
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.GuardAction));
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.GuardAction2));
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.EndCrane));
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.GoToRobber));
        Singleton<ManagerFunctions>.use.removeFunction(new ManagerFunctions.myMethod(this.OffMeshMove));
        UnityEngine.Object.Destroy(this.timerGuard);
    }

    /// <summary>
    /// Swaps the patrol sight test for SightPlayerRoomer; when called before Spawn, isRoomer stops
    /// Spawn from replacing it.
    /// </summary>
    public void SetToRoomer()
    {
        this.isRoomer = true;
        this.methodS = new Guard.SightMethod(this.SightPlayerRoomer);
    }

    /// <summary>
    /// Current route in patrol order; SetDistract replaces it with the distraction route while
    /// distractMode is set.
    /// </summary>
    public GameObject[] arrWay;

    /// <summary>
    /// Doors for the current route, indexed by arrDoor entries.
    /// </summary>
    public GameObject[] arrOpen;

    /// <summary>
    /// Step types in order, built by CreateWay; 0 is a walk, and other values mirror
    /// GuardMove.type.
    /// </summary>
    private List<int> arrType = new List<int>();

    /// <summary>
    /// arrOpen indices, one per door step.
    /// </summary>
    private List<int> arrDoor = new List<int>();

    /// <summary>
    /// Stay lengths in ticks counted at 60 per second, one per timed step.
    /// </summary>
    private List<int> arrIdle = new List<int>();

    /// <summary>
    /// Skin yaw in degrees, one per step that calls ToRotation.
    /// </summary>
    private List<float> arrRotation = new List<float>();

    /// <summary>
    /// Master switch for SightPlayer; while it is false the guard never sees the hero.
    /// </summary>
    public bool aggressiveMode;

    /// <summary>
    /// Below this distance SightPlayer accepts the hero in any direction.
    /// </summary>
    [HideInInspector]
    internal float nearDistanceToSpy = 1.5f;

    /// <summary>
    /// Hero distance under which a sighting commits the guard to the kick run.
    /// </summary>
    public float toRunDist;

    /// <summary>
    /// When set, the first completed sighting already makes the guard call police.
    /// </summary>
    public bool isCallPolice;

    public bool onFloor2;

    /// <summary>
    /// Raycast range for spotting; Spawn2 sets 30.
    /// </summary>
    private float distance = 22f;

    /// <summary>
    /// Current patrol action: go, idle, stay, a check name, callPolice or none.
    /// </summary>
    [HideInInspector]
    internal string typeAction = "";

    /// <summary>
    /// Chase state: go, run, kick, idle, back, or end after a kick.
    /// </summary>
    private string typeActionHero = "";

    /// <summary>
    /// Last animation requested through setAn.
    /// </summary>
    private string myAn = "Idle";

    internal GameObject timerGuard;

    private GameObject timerGuardScale;

    private GameObject hero;

    internal GameObject skin;

    private GameObject robber;

    internal GameObject skinMesh;

    private Transform skinT;

    private Transform heroT;

    private Vector3 heroPos;

    private Vector3 skinPos;

    internal NavMeshAgent agent;

    private bool canShowLineWay = true;

    private Animator an;

    private Gameplay gameplay;

    private Hero heroS;

    private float fieldOfViewDegrees;

    private RaycastHit hit;

    private Vector3 rayDirection;

    private Vector3 oldPos;

    private bool lineShowByClick;

    private bool isPause;

    /// <summary>
    /// Set when the current step is done, so the next call starts arrType[nextMove].
    /// </summary>
    internal bool newMove;

    /// <summary>
    /// The patrol loop and its sight checks run only while this is set; heroMode runs the chase.
    /// </summary>
    internal bool patrolMode;

    internal bool heroMode;

    internal bool goToHero;

    private bool noiseMode;

    /// <summary>
    /// Set while a door step holds a door open that ToCloseDoor still has to close.
    /// </summary>
    private bool closeAction;

    private bool surpriseMode;

    private bool walkerMode;

    /// <summary>
    /// Set while a distraction route from SetDistract is running.
    /// </summary>
    internal bool distractMode;

    private bool ToRun;

    private bool ToKickRun;

    /// <summary>
    /// After a failed object check, keeps the guard idle in place instead of resuming the route.
    /// </summary>
    private bool toStopOnPlace;

    internal string walkingName = "Walking";

    /// <summary>
    /// Cursor into arrType, pointing past the running step.
    /// </summary>
    private int nextMove;

    /// <summary>
    /// Cursor into arrWay; code reading the current waypoint uses nextWay - 1.
    /// </summary>
    internal int nextWay;

    private int nextIdle;

    private int nextOpen;

    private int nextRotation;

    /// <summary>
    /// Ticks left in the current stay, counted down at 60 per second; idleTimer2 holds the starting
    /// value.
    /// </summary>
    internal float idleTimer;

    private float idleTimer2;

    private float idleTimerHero;

    /// <summary>
    /// arrOpen index of the held door.
    /// </summary>
    private int closeDoorID;

    private float surpriseTimer;

    private float myR;

    private float saveSpeed;

    /// <summary>
    /// Prefab agent speed, restored when a chase gives up.
    /// </summary>
    private float constSpeed;

    private float targetR;

    /// <summary>
    /// Seconds since the current check step started.
    /// </summary>
    private float timerOpen;

    internal float speedToHero;

    /// <summary>
    /// Completed sightings; outside police mode, a value above 1 makes the guard call police
    /// instead of chasing.
    /// </summary>
    private int numberOfSpy;

    /// <summary>
    /// Route and doors saved by SetDistract; the nextOther cursors below save the matching
    /// positions.
    /// </summary>
    private GameObject[] arrOtherWay;

    private GameObject[] arrOtherOpen;

    private int nextOtherMove;

    private int nextOtherWay;

    private int nextOtherIdle;

    private int nextOtherOpen;

    private int nextOtherRotation;

    /// <summary>
    /// Allowed vertical gap between guard and hero for SightPlayer.
    /// </summary>
    private float distSightUp;

    private const float standartSight = 0.5f;

    private const float agressiveSight = 2f;

    private float closeDoorTime;

    private LineRenderer lineWay;

    /// <summary>
    /// Route icons on the UI canvas; arrIconsID holds the arrWay index each one follows.
    /// </summary>
    private List<GameObject> arrIcons = new List<GameObject>();

    private List<int> arrIconsID = new List<int>();

    private bool actionDone;

    /// <summary>
    /// Loop index shared by CreateWay and AddLineIconStay.
    /// </summary>
    private int i;

    /// <summary>
    /// Set while OffMeshMove is crossing a link.
    /// </summary>
    private bool goLink;

    /// <summary>
    /// Remembers whether the timer UI belongs on screen, so PauseMode can restore it.
    /// </summary>
    private bool isTimerMode;

    /// <summary>
    /// True on the first leg of an off-mesh crossing, toward the link start.
    /// </summary>
    private bool offFirst;

    private Vector3 endPos;

    /// <summary>
    /// Shared scratch position: line points in CreateWay, the link start in OffMeshMove and the
    /// warp target in GoToRobber.
    /// </summary>
    private Vector3 startPos;

    private OffMeshLinkData dataOffMesh;

    private Quaternion targetRotation;

    private Quaternion oldRotation;

    private Vector3 objGoPos;

    private Vector3 screenPosition;

    private Distract distractS;

    private GameObject lineWayObj;

    /// <summary>
    /// Half-angle in degrees for SightPlayer, so 40 gives an 80 degree cone; Spawn2 sets 60.
    /// </summary>
    private float viewAngle = 40f;

    /// <summary>
    /// Parent whose children are the policeman's wander targets.
    /// </summary>
    private Transform randomPoints;

    internal FieldOfView fieldOfView;

    /// <summary>
    /// Sight test used while patrolling: SightPlayer or SightPlayerRoomer.
    /// </summary>
    private Guard.SightMethod methodS;

    /// <summary>
    /// Set by SetToRoomer, and reused by GoToRobber while a kick is finishing.
    /// </summary>
    private bool isRoomer;

    private ParticleSystem redPS;

    /// <summary>
    /// Set by Spawn2; makes backToPatrol pick a random target instead of resuming a route.
    /// </summary>
    private bool isPoliceman;

    private float policmanRotation;

    private float policmanRotationOld;

    /// <summary>
    /// Progress from 0 to 1 of the policeman's idle turn.
    /// </summary>
    private float lerpF;

    /// <summary>
    /// Signature of the swappable sight test stored in methodS.
    /// </summary>
    private delegate bool SightMethod();
}
