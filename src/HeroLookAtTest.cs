/*
 * When the B key is pressed, this debug helper turns the hero to face the target transform,
 * keeping world up as its up axis.
 */
using UnityEngine;

public class HeroLookAtTest : MonoBehaviour
{
   public Transform hero;
   public Transform pos;

   private void Update()
   {
      if (Input.GetKeyDown(KeyCode.B))
      {
         var       lookPos = pos.position - hero.position;
         hero.rotation      = Quaternion.LookRotation(lookPos,Vector3.up);
      }
   }
}
