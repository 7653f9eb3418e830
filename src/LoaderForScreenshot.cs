/*
 * Shows one child object at a time to stage screenshots. Start hides the loading screen. Each key
 * press hides all children, then shows the next one in the order 1, 2, 3, 4, 0 and repeats.
 */
using UnityEngine;

public class LoaderForScreenshot : MonoBehaviour
{
   private void Start()
   {
      Singleton<LoaderBg>.use.HideLoader();
   }

   int nextCar = 1;
   private void Update()
   {
      if(Input.anyKeyDown)
      {
         for (int i = 0; i < this.transform.childCount; i++)
         {
            this.transform.GetChild(i).gameObject.SetActive(false);
         }
         
         // The object needs at least five children, because nextCar reaches index 4 before it
         // wraps.
         this.transform.GetChild(nextCar).gameObject.SetActive(true);
         nextCar++;
         if(nextCar >= 5)
            nextCar = 0;
      }
   }
}
