/*
 * Lets an item be taken once. Start destroys it when the save key "thingjust_" plus typeJust
 * already holds 1, and otherwise sets it up as a "thing" of type setType. DoAction hands it to the
 * hero and grants an achievement for popcorn, pizza or meat.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// /////////////////____Одноразовые_вещи________/////////////////////
/// </summary>

public class ThingJust : ThingPrime
{
    public string typeJust;
    public int setType;
    void Start()
    {
        if (Singleton<Saves>.use.save("thingjust_" + typeJust) == 1)
        {
            Destroy(gameObject);
        }
        else
        {
            initPrime(0, true);
            typeObj = "thing";
            type = setType;
        }
    }
    public override void DoAction()
    {
        hero.TakeThing(thingFace, isThingPlay, true);
        // Writing this key is what makes Start destroy the object on later loads.
        Singleton<Saves>.use.keep("thingjust_" + typeJust, 1);

        if(typeJust == "popcorn")
        {
            Singleton<SteamF>.use.AddAch(7);
        }
        else if (typeJust == "pizza")
        {
            Singleton<SteamF>.use.AddAch(10);
        }
        else if (typeJust == "meat")
        {
            Singleton<SteamF>.use.AddAch(8);
        }
    }
}
