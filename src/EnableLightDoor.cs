/*
 * Keeps lightObj off until door reports opened, then turns the light on and destroys this watcher.
 */
using UnityEngine;

public class EnableLightDoor : MonoBehaviour{

    public Door door;
    public GameObject lightObj;

    private void Start(){

        lightObj.SetActive(false);
    }


    private void Update(){
        if(door.opened){
            lightObj.SetActive(true);

            Destroy(gameObject);
        }
    }

}
