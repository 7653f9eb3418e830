/*
 * Sends a click on an office icon to the map, together with this slot's office type string.
 */
using UnityEngine;

public class OfficeSlot : MonoBehaviour
{
   public Map map;
   public string type;

   public void ToClick()
   {
      map.OpenOfficePreview(type);
   }
}
