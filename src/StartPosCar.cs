/*
 * A spawn marker. At Start it creates the car chosen by the currentCar save and a copter above it,
 * stores both on gameplay, and destroys itself.
 */
using UnityEngine;

public class StartPosCar : MonoBehaviour{

    public bool rightSide;

    private void Start(){

        AddCar(transform.position, transform.eulerAngles.y);

        Destroy(gameObject);
    }


    private void AddCar(Vector3 posV, float eulerV){

        // The prefab path ends in the saved number, so currentCar 2 loads Cars/Car2. Only the
        // marker's yaw is kept for the rotation.
        GameObject obj = Instantiate(Resources.Load("Prefabs/GameObj/Cars/Car" + Singleton<Saves>.use.save("currentCar").ToString())) as GameObject;
        posV.y += 0.15f;
        obj.transform.position = posV;
        obj.transform.eulerAngles = new Vector3(0, eulerV, 0);

        obj.GetComponent<Car>().InitCar(rightSide);


        //copter
        GameObject copterObj = Instantiate(Resources.Load("Prefabs/GameObj/Cars/Copter")) as GameObject;
        copterObj.GetComponent<Copter>().Init();
        // posV was already raised by 0.15, so the copter sits 4.15 units above the marker.
        posV.y += 4;
        copterObj.transform.position = posV;
        copterObj.transform.eulerAngles = new Vector3(0, eulerV, 0);


        Main.gameplay.car = obj;
        Main.gameplay.copter = copterObj;

    }


}
