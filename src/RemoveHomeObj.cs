using UnityEngine;
using System.Collections.Generic;

public class RemoveHomeObj : MonoBehaviour
{
   private int type;
    void Start()
    {
        string rt = this.gameObject.name;
        if(rt.Length < 6)
        {
            rt = rt.Remove(0, 2);
            type = int.Parse(rt);
        }
        if(Singleton<Saves>.use.save("homething" + type.ToString()) == 1)
        {
            Destroy(gameObject);
        }
    }
}
