/*
 * Removes a home item that saves mark as done. For a name shorter than six characters, the text
 * after the first two characters is parsed as the id, so "xx12" gives 12; otherwise the id stays
 * 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class RemoveHomeObj : MonoBehaviour
{
   private int thingId;
    void Start()
    {
        string objName = this.gameObject.name;
        if(objName.Length < 6)
        {
            objName = objName.Remove(0, 2);
            thingId = int.Parse(objName);
        }
        if(Singleton<Saves>.use.save("homething" + thingId.ToString()) == 1)
        {
            Destroy(gameObject);
        }
    }
}
