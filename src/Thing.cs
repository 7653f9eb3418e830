/*
 * Initialises the base object with arguments 2 and false, then tags it "thing".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Thing : ThingPrime
{
    void Start()
    {
        initPrime(2, false);
        typeObj = "thing";
    }
}
