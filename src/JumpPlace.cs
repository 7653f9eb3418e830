/*
 * A scripted jump: the hero's collider and NavMeshAgent are turned off while a registered function
 * moves the agent's transform toward usePos2 and then usePos3. Afterwards the agent is warped to
 * ground level and re-enabled.
 */
using UnityEngine;

public class JumpPlace : DataObj, InterfaceObj
{
    int status;
    float speed;
    bool isActionMode;
    Vector3 posTarget;
    float jumpTime;


    void Start ()
    {
        init();
        BakePos ();
        typeObj = "alone";
        gameObject.GetComponent<MouseConnect> ().face = face; 
    }
	


    public void DoAction()
    {

        // isActionMode makes clicks do nothing while a jump is running.
        if (!isActionMode)
        {
         
         
        isActionMode = true;
        
		hero.ModeCollider(false);
        hero.agent.enabled = false;
        hero.SetAnCross ("Jumping3", 0.2f);
        status = 1;
        speed = 0.09f;
        jumpTime = 0;
        
        posTarget =  gameObject.transform.Find("usePos2").gameObject.transform.position;
        
        Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);

        }


    }

   
    public void ShowInfo()
    {
      gameplay.ShowInfo ("jump");
    }


   void RuntimeAction ()
   {
   if (status == 1)
   {
   jumpTime+=Time.deltaTime;
   
   // After a 1.25 s wait, the hero moves speed units per call, not per second. Speed drops 0.24
   // per second, so from 0.09 it reaches 0 after about 0.375 s.
   if (jumpTime>1.25f){
    speed -= 0.24f*Time.deltaTime; 
   hero.agent.transform.position = Vector3.MoveTowards(hero.agent.transform.position, posTarget, speed);
 
    if (speed <= 0)
    {
        status = 2;
        posTarget = gameObject.transform.Find("usePos3").gameObject.transform.position;
        posTarget.x ++;
        
   }}
   }
   
   else if (status == 2)
   {
    speed += 0.24f*Time.deltaTime; 
    hero.agent.transform.position = Vector3.MoveTowards(hero.agent.transform.position, posTarget, speed);
    // The jump ends only once the hero's y drops below 0; the warp then places the hero on the
    // target at y 0.
    if (hero.agent.transform.position.y < 0)
    {
    status = 3;
    hero.agent.enabled = true;
    posTarget.y = 0;
    hero.agent.Warp(posTarget);
    hero.ModeCollider(true);
    isActionMode = false;
    
    Singleton<ManagerFunctions>.use.removeFunction (RuntimeAction);
    }
   }
   }
}
