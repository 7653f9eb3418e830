/*
 * At Start, turns off catch and free-drag, moves freeHero to this marker, copies its rotation to
 * the camera, calls SetCamera with r, then removes itself.
 */
using UnityEngine;

public class StartCamPos : MonoBehaviour{

    public float r;

    private void Start(){
        Main.gameplay.world.catchMode = false;

        Main.gameplay.world.dragFree = false;

        Main.gameplay.world.freeHero.transform.position = gameObject.transform.localPosition;
        Main.gameplay.world.cam.transform.eulerAngles = gameObject.transform.localEulerAngles;
        Main.gameplay.world.SetCamera(r, 100f);

        Destroy(gameObject);
    }
}
