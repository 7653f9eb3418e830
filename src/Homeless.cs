/*
 * Walks a route built from GuardMove waypoints. When the "homeless" save is 0, Start hides the
 * object and registers SayNeedHomeless, which makes the hero speak while doorObj is unlocked.
 * Otherwise FirstSpawn waits for gameplay.isGame, builds the route and registers CheckPause and
 * ToGo, and ToGo starts MainAction once the door unlocks. MainAction reads arrType entries in
 * order, keeping a separate cursor per list, and hands off-mesh links to OffMeshMove.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AI;

public class Homeless : MonoBehaviour
{
   public GameObject doorObj;
   public GameObject []arrWay;
   public GameObject []arrOpen;
   
   List <int> arrType = new List<int> ();//0 путь, 2 дверь на одного, 3 стоим, 8  застыл, 10 объект
   List <int> arrDoor = new List<int> ();
   List <int> arrIdle = new List<int> ();
   List <float> arrRotation = new List<float> ();
   
   bool newMove;
   [HideInInspector]
   public int nextMove;//след
   [HideInInspector]
   public int nextWay;//путь
   int nextIdle;
   int nextOpen;//дверка
   int nextRotation;
   int i;
   string walkingName = "Walking";
   
   
   bool isPause;
   float saveSpeed;
   
   Door doorS;
   
   string typeAction;
   Gameplay gameplay;
   Animator an;
   GameObject skin;
   NavMeshAgent agent;

   float targetR;
   float idleTimer;
   float idleTimer2;
   
   string myAn = "";
   
   bool goLink;
   OffMeshLinkData dataOffMesh;
   Vector3 endPos;
   Vector3 startPos;
   Quaternion targetRotation;
   Quaternion oldRotation;
   bool isTimerMode;
   bool offFirst;
   Vector3 objGoPos;
   
	void Start ()
	{
		gameplay = Main.gameplay;
		skin = transform.Find ("Homeless").gameObject;
		an = skin.GetComponent<Animator> ();
		setAn("Sitting Dazed");
		doorS = doorObj.GetComponent<Door>();
		
		
		if (Singleton<Saves>.use.save ("homeless") ==0)
		{
		gameObject.SetActive (false);
		Singleton<ManagerFunctions>.use.addFunction(SayNeedHomeless);
		idleTimer = 0;
		} else Singleton<ManagerFunctions>.use.addFunction(FirstSpawn);

	}
	
	void CreateWay ()
	{
        arrType.Clear ();
        arrIdle.Clear ();
        arrRotation.Clear ();
        arrDoor.Clear ();

		
		// Each waypoint yields a walk entry 0 and then at most one follow-up: 2 with a door index,
		// 8 or 12 with idle and rotation values, or 10. For waypoint types 0, 8, 2 this gives
		// arrType 0, 0, 8, 0, 2, one arrIdle entry and one arrDoor entry.
		for (i = 0; i < arrWay.Length; i++)
		{
		 GuardMove moveS =   arrWay[i].GetComponent<GuardMove> ();
         arrType.Add (0);

		 if (moveS.type ==  2)
		 {arrType.Add (2);
		  arrDoor.Add (moveS.param1);

		 } else if (moveS.type ==  8 || moveS.type ==  12)
		 {
		 arrType.Add (moveS.type);
		 arrIdle.Add (moveS.param1);
		 arrRotation.Add (moveS.param2);
		 }
		 else if (moveS.type ==  10)
		 {
		 arrType.Add (moveS.type);
		 }

		}
	  
	}
	

	
	public void FirstSpawn ()
	{
		if(gameplay.isGame)
		{
		Singleton<ManagerFunctions>.use.addFunction(CheckPause);
		Singleton<ManagerFunctions>.use.addFunction(ToGo);
		Singleton<ManagerFunctions>.use.removeFunction(FirstSpawn);
		
		agent = skin.GetComponent<NavMeshAgent>();
		agent.enabled = true;
		agent.autoTraverseOffMeshLink = false;
		
		
		nextMove = 0;
		nextWay = 0;
		nextIdle = 0;
		nextOpen = 0;
		nextRotation = 0;
		
		newMove = true;
		CreateWay();
		}
	}
	
	void ToGo ()
	{
	    if (!doorS.isLocked)
	    {
	     Singleton<ManagerFunctions>.use.removeFunction(ToGo);
         Singleton<ManagerFunctions>.use.addFunction(MainAction);
        }
	}
	
	
	void MainAction ()
	{
	
	if (newMove)
	{
		// Wraps the route and all cursors back to the start. Speed returns to 3, but walkingName
		// is not reset, so after a 12 entry later walks keep the injured animation.
		if (nextMove >= arrType.Count)
		{
		  nextMove = 0;
	      nextWay = 0;
	      nextIdle = 0;
          nextOpen = 0;
          nextRotation = 0;
          agent.speed = 3;
		} 
		
		 if (arrType[nextMove] == 0)
		 {
		 agent.SetDestination (arrWay[nextWay].transform.position);
		 setAn(walkingName);
		 
		  typeAction = "go";
		  newMove = false;
		  nextMove++;
		  nextWay++;
		 }
		 else if (arrType[nextMove] == 8)//застыл
		 {
		 // nextWay − 1 is the waypoint just walked to, because every non-walk entry follows a walk
		 // entry that advanced nextWay.
		 setAn(arrWay[nextWay-1].GetComponent<GuardMoveAn>().anName);
		  // arrIdle values count 60ths of a second, because idleTimer drops by 60 × deltaTime; a
		  // value of 120 waits 2 seconds.
		  idleTimer = arrIdle[nextIdle];
		  idleTimer2 = idleTimer;
		  
		  ToRotation();
		   typeAction = "idle";
		  newMove = false;
		  nextMove++;
		  nextIdle++;
		 }
		 else if (arrType[nextMove] == 10)//обезвреживание
		 {
		  // Calls ToDistract on the Distract of the waypoint's GuardObjAction target, then goes
		  // through the "go" check before moving on.
		  arrWay[nextWay-1].GetComponent<GuardObjAction>().ActionObj.GetComponent<Distract>().ToDistract();
		  
		   typeAction = "go";
		  newMove = false;
		  nextMove++;
		 }

		else if (arrType [nextMove] == 12)
		{
		 setAn(arrWay[nextWay-1].GetComponent<GuardMoveAn>().anName);
         idleTimer = arrIdle[nextIdle];
		  idleTimer2 = idleTimer;
		  
		  ToRotation();
		   typeAction = "idle";
		  newMove = false;
		  nextMove++;
		  nextIdle++;
		  walkingName = "Injured Walking";
          agent.speed = 2;
		}
		 
		else if (arrType [nextMove] == 2)//дверь
		{
     	  nextMove++;
    	  arrOpen[arrDoor[nextOpen]].GetComponent<Door>().ToOpen ();
          arrOpen[arrDoor[nextOpen]].GetComponent<Door>().EnterLinkTo ();
          arrOpen[arrDoor[nextOpen]].GetComponent<Door>().lockedGuard = true;
	
          nextOpen++;
   	      if (nextOpen>=arrDoor.Count)
   	      nextOpen = 0;

          // newMove stays true, so the next entry is handled on the next call without waiting.
          newMove = true; 
          typeAction = "none";
		}
        else if (arrType [nextMove] == 3)
		{
		  ToRotation();
		  setAn(arrWay[nextWay-1].GetComponent<GuardMoveAn>().anName);
		   typeAction = "stay";
		  newMove = false;
		  nextMove++;

		}
	}	
	
	  
	  if (typeAction == "go")
	  {
       // A walk step finishes when pathComplete holds; ResetPath clears the destination, and
       // newMove lets the next entry start.
       if (pathComplete())
       {
        agent.ResetPath ();
        newMove = true;
        typeAction = "none";
       }
	  }
	  else if (typeAction == "idle")
	  {
       idleTimer-=60*Time.deltaTime;
       if (idleTimer <= 0)
       {
        newMove = true;
        typeAction = "none";
       }
      }
      // goLink stops the same link from being captured again while OffMeshMove runs.
      if (!goLink && agent.isOnOffMeshLink)
      {
         offFirst = true;
         goLink = true;
         dataOffMesh = agent.currentOffMeshLinkData;
         endPos = dataOffMesh.endPos;
         startPos = dataOffMesh.startPos;
         startPos.y = agent.transform.position.y;
         endPos.y = agent.transform.position.y;
         targetRotation = Quaternion.LookRotation(startPos - agent.transform.position, Vector3.up);
         agent.transform.rotation = targetRotation;
         Singleton<ManagerFunctions>.use.addFunction(OffMeshMove);
      }
	   
	}


	void CheckPause ()
	{
	   if (gameplay.isPause)
	   PauseMode (true);
	   else
       PauseMode (false);
	}
	
	void SayNeedHomeless ()
	{
        if (!doorS.isLocked)
	    {
		  idleTimer-=Time.deltaTime;
		  if (idleTimer <0)
		  {
		    Main.gameplay.hero.ToSay (106);
		    idleTimer = 5;
		  }
        }
	}
	
	void setAn (string n)
	{
	 // Cross-fading only when the name changes stops repeated calls from restarting the 0.4 s
	 // blend each time.
	 if (myAn != n)
	 {
	   an.CrossFadeInFixedTime (n, 0.4f);
	   myAn = n;
	 }
	}
	
	public void PauseMode (bool n)
	{
    if (n)
    {
	 // isPause guards against repeated pause calls, which would otherwise store the zeroed speed
	 // in saveSpeed and lose the real one.
	 if (!isPause)
	 {
	  agent.isStopped = true;
      saveSpeed = an.speed;
      an.speed = 0;
      isPause=true;
     }
    } else {
      if (isPause)
       {
        an.speed = saveSpeed;
        agent.isStopped = false;
        isPause=false;
       }
    }
	}
	
	
	void ToRotation()
	{
	targetR = arrRotation[nextRotation];
	
	nextRotation++;

    skin.transform.localRotation = Quaternion.Euler (new Vector3(0, targetR, 0));
	}

    bool pathComplete()
    {
        float dist = Vector3.Distance(agent.destination, agent.transform.position);
        // The path counts as done when within stoppingDistance and moving slower than about 0.71
        // units per second, the square root of 0.5.
        if (dist <= agent.stoppingDistance || dist <= 0)
        {
            if (agent.velocity.sqrMagnitude <= 0.5f)
            { 
                return true;
            }

        }
        return false;
    }

   
  
  

    void OffMeshMove()
   {
   
      
    // First moves to the link start and then faces the end; next moves to the end, completes the
    // link, clears goLink and unregisters. The arrival thresholds are 0.05 and 0.1 units, and the
    // speed is agent.speed per second.
    if (offFirst)
    {
      agent.transform.rotation = targetRotation ;
      if (agent.transform.position != startPos)
      agent.transform.position = Vector3.MoveTowards(agent.transform.position, startPos, agent.speed * Time.deltaTime);
      if (Vector3.Distance(agent.transform.position, startPos) < 0.05F)
      {
          offFirst = false;
         targetRotation = Quaternion.LookRotation(endPos - agent.transform.position, Vector3.up);
        agent.transform.rotation = targetRotation ;
      }
      
    } else {
      
   agent.transform.rotation = targetRotation ;
   if (agent.transform.position != endPos)
    agent.transform.position = Vector3.MoveTowards(agent.transform.position, endPos, agent.speed * Time.deltaTime);
    if (Vector3.Distance(agent.transform.position, endPos) < 0.1F)
    {
        goLink = false;
        agent.CompleteOffMeshLink();
        Singleton<ManagerFunctions>.use.removeFunction(OffMeshMove);
    }
    }
  }
  
    
}
