/*
 * Tracks an alert meter that fills by one point per action until it reaches a maximum set by the
 * alert type. Spawn resets the meter, picks the maximum and the label, and shows the panel, but
 * only outside police mode. Each DoAction call adds a point, redraws the fill image and reports
 * whether the meter is full. Start must run first, because it looks up the label text that Spawn
 * writes to.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AlertPanel : MonoBehaviour
{
   public Image alertScale;
   TextMeshProUGUI desTx;

   /// <summary>
   /// alertValue counts actions since the last Spawn; alertMax is the count at which DoAction
   /// starts returning true.
   /// </summary>
   float alertValue, alertMax, s3;

   public bool isAlert;

   void Start()
   {
      // The label is found by child name, so the panel must keep a direct child called "desTx"
      // with a TextMeshProUGUI on it.
      desTx = gameObject.transform.Find("desTx").gameObject.GetComponent<TextMeshProUGUI>();

      if (Main.isChina)
      {
         desTx.font = Singleton<TorvotoTranslate>.use.chinaFont;
      }


      // The panel hides itself at start and stays hidden until Spawn shows it.
      SetMode(false);
   }

   public void Spawn(int type)
   {
      if (!Main.policeMode)
      {
         alertValue = 0;

         // Type 1 allows 100 actions and type 2 allows 70. Any other type keeps whatever maximum
         // the previous Spawn set.
         if (type == 1)
         {
            alertMax = 100;
         }
         else if (type == 2)
         {
            alertMax = 70;
            // + звук
            Singleton<Sounds>.use.So("onCamera");
         }

         SetMode(true);

         desTx.text = Singleton<TorvotoTranslate>.use.gMain(GetID(type));
         SetAlert();
      }
   }

   /// <summary>
   /// Returns true on the action that reaches the maximum and on every action after it. For
   /// example, with type 2 the 70th call is the first to return true.
   /// </summary>
   public bool DoAction()
   {
      alertValue += 1;
      SetAlert();

      if (alertValue >= alertMax)
      {
         return true;
      }

      return false;
   }

   void SetAlert()
   {
      // The fill runs from 0 to 1 as the meter fills. For example, 35 of 70 gives a fill of 0.5.
      alertScale.fillAmount = alertValue / alertMax;
   }


   public void SetMode(bool n)
   {
      gameObject.SetActive(n);
      isAlert = n;
   }

   /// <summary>
   /// Maps the alert type to a translation key: type 2 gives 46, and type 1 or any other value
   /// gives 45.
   /// </summary>
   int GetID(int type)
   {
      switch (type)
      {
         case (1):
            return 45;
         case (2):
            return 46;
      }

      return 45;
   }
}
