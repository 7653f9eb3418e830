/*
 * At Start, plays nameAn on this object's Animator from time 0, on layer -1.
 */
using UnityEngine;

public class NPCsetAn : MonoBehaviour
{
    public string nameAn;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<Animator>().Play(nameAn, -1, 0);
    }
}
