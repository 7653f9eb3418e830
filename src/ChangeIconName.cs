/*
 * Sets the hover cursor name that MouseConnect on this object shows, taking it from n at start.
 */
using UnityEngine;

public class ChangeIconName : MonoBehaviour
{
    public string n;
    void Start()
    {
        gameObject.GetComponent<MouseConnect>().SetEnterName = n;
    }
}

//		******************	Как вызывать: 
//		gameObject.AddComponent<ChangeIconName>().n = "use";
