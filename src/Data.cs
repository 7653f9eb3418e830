/*
 * Base classes with small helpers shared by game scripts: random integers, logging, a frame-driven
 * countdown, and the setup that clickable scene objects need before the hero is sent to them.
 */
using UnityEngine;
using UnityAudioEngine;
using UnityStandardAssets.MonitorExtensions;
using UnityStandardAssets.Effects;
using UnityEngine.EventSystems;
using Wilberforce;
using UnityStandardAssets.CrossPlatformInput;
using Facepunch.Steamworks;

/// <summary>
/// _timer sets the countdown length and resets the elapsed time. Each isTime call adds one frame's
/// Time.deltaTime and returns true once elapsed time reaches the length, then keeps returning true
/// until _timer is called again.
/// </summary>
public class Data0 : MonoBehaviour {
   float overallTime;
   float myTime;

   protected int _rnd( int n ) {
      return Mathf.FloorToInt( Random.value * n );
   }

   public void trace ( System.Object n ) {
      print( n );
   }

   protected void _timer( float n ) {
      overallTime = n;
      myTime = 0f;
   }

   protected bool isTime() {
      myTime += Time.deltaTime;
      if ( myTime < overallTime ) {
         return false;
      }
      return true;
   }


}
public class DataObj : MonoBehaviour {
   protected Gameplay gameplay;
   protected Hero hero;
   protected Vector3 myPos;
   protected Vector3 myPos2;
   protected string typeObj;
   protected InterfaceObj face;

   /// <summary>
   /// Needs Main.gameplay and its hero to be set first. Both init and BakePos, which reads the
   /// child markers "usePos" and "DirectPos", must run before ClickAction hands both positions, the
   /// InterfaceObj and typeObj to hero.goToObj.
   /// </summary>
   protected void init() {
      gameplay = Main.gameplay;
      hero = Main.gameplay.hero;
      face = this.gameObject.GetComponent<InterfaceObj>();
   }

   protected void BakePos() {
      myPos = this.gameObject.transform.Find( "usePos" ).gameObject.transform.position;
      myPos2 = this.gameObject.transform.Find( "DirectPos" ).gameObject.transform.position;
   }

   public virtual void ClickAction() {
      hero.goToObj( myPos, face, typeObj, myPos2 );
   }
}
public class DataObj2 : DataObj {
   protected InterfaceCrack faceCrack;

   protected void init2() {
      init();
      faceCrack = this.gameObject.GetComponent<InterfaceCrack>();
   }
}
public class DataS : ScriptableObject {

   protected int _rnd(int n) {
      return Mathf.FloorToInt(Random.value*n);
   }

   public void trace (System.Object n) {
      Debug.Log(n);
   }
}
