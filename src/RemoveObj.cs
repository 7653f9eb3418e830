/*
 * Holds an inspector integer, type, and does nothing at Start.
 */
using UnityEngine;

public class RemoveObj : MonoBehaviour{

    public int type;

    private void Start(){

    }

}
