/*
 * Marks the object as a play item, initialises the base and copies typePlay into type.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ThingPlay : ThingPrime
{
    public int typePlay;

    void Start()
    {
        isThingPlay = true;
        initPrime(3, false);
        typeObj = "thingPlay";
        type = typePlay;
    }
}
