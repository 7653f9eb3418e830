/*
 * Lifts this object at 12 units per second and turns four rotor objects while the world is active,
 * then unregisters and hides it above y 100; Free unregisters without hiding it.
 */
using UnityEngine;

public class Copter : MonoBehaviour
{
    public GameObject[] vints;
    int i;
	Vector3 vintTurn;
	public void Init ()
    {
      Singleton<ManagerFunctions>.use.addFunction (ToUp);   
      
      for (i = 0; i<4; i++)
      {
      // Each rotor gets a random start angle from 0 to 150 degrees, and both loops index exactly
      // four vints.
      vints[i].transform.Rotate(Vector3.up * (150f * Random.value));
      }
      
     vintTurn = Vector3.up * 30;
    }
    
    void ToUp ()
    {
     if (Main.gameplay.world.isActive)
     {
     
      for (i = 0; i<4; i++)
      {
      	// The rotors turn 30 degrees per call, and this is not scaled by frame time.
      	vints[i].transform.Rotate(vintTurn);
      }
      
      gameObject.transform.position+= Vector3.up * 12* Time.deltaTime;
      
      if (gameObject.transform.position.y > 100)
      {
       Singleton<ManagerFunctions>.use.removeFunction (ToUp);   
       gameObject.SetActive (false);
      }
	 } 
    }
    
    public void Free ()
    {
     Singleton<ManagerFunctions>.use.removeFunction (ToUp);   
    }
}
