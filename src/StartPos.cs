/*
 * Places the hero at this marker's position and rotation, then destroys the marker.
 */
using UnityEngine;

public class StartPos : MonoBehaviour{

    private void Start(){

        Main.gameplay.hero.SetPos(transform.position, transform.eulerAngles);

        Destroy(gameObject);
    }

}
