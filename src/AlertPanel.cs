using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AlertPanel : MonoBehaviour
{
   public Image alertScale;
   TextMeshProUGUI desTx;

   float s1, s2, s3;

   public bool isAlert;

   void Start()
   {
      desTx = gameObject.transform.Find("desTx").gameObject.GetComponent<TextMeshProUGUI>();

      if (Main.isChina)
      {
         desTx.font = Singleton<TorvotoTranslate>.use.chinaFont;
      }


      SetMode(false);
   }

   public void Spawn(int type)
   {
      if (!Main.policeMode)
      {
         s1 = 0;

         if (type == 1)
         {
            s2 = 100;
         }
         else if (type == 2)
         {
            s2 = 70;
            // + звук
            Singleton<Sounds>.use.So("onCamera");
         }

         SetMode(true);

         desTx.text = Singleton<TorvotoTranslate>.use.gMain(GetID(type));
         SetAlert();
      }
   }

   public bool DoAction()
   {
      s1 += 1;
      SetAlert();

      if (s1 >= s2)
      {
         return true;
      }

      return false;
   }

   void SetAlert()
   {
      alertScale.fillAmount = s1 / s2;
   }


   public void SetMode(bool n)
   {
      gameObject.SetActive(n);
      isAlert = n;
   }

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
