/*
 * At Start, gives floor2 to Main.gameplay as the second floor and registers every listed guard
 * through SetGuardianFloor2.
 */
using UnityEngine;

public class Floor2Mode : MonoBehaviour
{
    public GameObject floor2;
    public GameObject[] guards;
    void Start()
    {
        Main.gameplay.SetFloor2(floor2);
        for (int i = 0; i < guards.Length; i++)
        {
            Main.gameplay.SetGuardianFloor2(guards[i]);
        }
    }

}
