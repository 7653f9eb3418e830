/*
 * Starts the animator state named anName from its beginning when the object starts.
 */
using UnityEngine;

public class CharCityIdle : MonoBehaviour
{    
    public string anName;
    public Animator an;
    void Start()
    {
        an.Play(anName, -1, 0);
    }
}
