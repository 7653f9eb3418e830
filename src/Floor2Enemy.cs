/*
 * At Start, collects one guardMesh object from each direct child and registers each with
 * Main.gameplay through SetGuardianFloor2. Within a child, only its first child's children are
 * searched, and the first match wins.
 */
using System.Collections.Generic;
using UnityEngine;

public class Floor2Enemy : MonoBehaviour
{
    private List<GameObject> arrGuards = new List<GameObject>();
    void Start()
    {
        int childC = gameObject.transform.childCount;
        for (int i = 0; i < childC; i++)
        {
            // Every direct child must have at least one child, because GetChild(0) is read
            // unconditionally. A child with no guardMesh adds nothing.
            for (int n = 0; n < gameObject.transform.GetChild(i).gameObject.transform.GetChild(0).transform.childCount; n++)
            {
                if (gameObject.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.GetChild(n).name == "guardMesh")
                {
                    arrGuards.Add(gameObject.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.GetChild(n).gameObject);
                    break;
                }
            }
        }

        var gpS = Main.gameplay;

        for (int i = 0; i < arrGuards.Count; i++)
            gpS.SetGuardianFloor2(arrGuards[i]);
    }

}
