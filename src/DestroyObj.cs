/*
 * Removes this object at start when the save value under nameObj equals 1.
 */
using UnityEngine;

public class DestroyObj : MonoBehaviour{

    public string nameObj;

    private void Start(){

        if(Singleton<Saves>.use.save(nameObj) == 1){
            Destroy(gameObject);
        }


    }

}
