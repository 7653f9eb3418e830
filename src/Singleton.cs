/*
 * Holds one shared instance per type T. SetUse stores it, and use reads it back, returning null
 * until SetUse has run.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    static T _instance;
    public void SetUse(T n){
        _instance = n;
    }
    public static T use{
        get{
            return _instance;
        }
    }
}
