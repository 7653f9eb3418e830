/*
 * When "hotelCamera" is saved as 1, passes 99999 to cameraObj's CameraButton.ToCrack one second
 * after Start.
 */
using UnityEngine;

public class HotelDisableCamera : MonoBehaviour {

    public GameObject cameraObj;

	void Start ()
    {
        if (Singleton<Saves>.use.save("hotelCamera") == 1)
            Invoke("CheckObj", 1);
    }


    void CheckObj()
    {
        cameraObj.GetComponent<CameraButton>().ToCrack(99999);
    }
}
