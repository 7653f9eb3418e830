/*
 * A distraction point that sends a guard along its own path. Start caches the children of its
 * "[WAY]" child. DoAction and ToDistract both pass that path, arrOpen and this component to
 * Guard.SetDistract, and differ only in the last flag. Extra effects registered through SetZone,
 * SetAgressive and SetObj run on DoAction, and FinishAction undoes the zone and aggressive
 * changes.
 */
using UnityEngine;

public class Distract : DataObj, InterfaceObj, InterfaceDistractObj{

    public GameObject guard;
    public int guardMove;
    public string typeName;


    public GameObject[] arrWay = null;
    public GameObject[] arrOpen = null;

    private GameObject skinActionObj = null;

    private bool isZone = false;
    private bool isAgressive = false;//делает некоторых охранников агрессивными
    private bool isActionObj = false;//кроме основного действия будут еще доп действия

    private GameObject zoneObj = null;

    private InterfaceDistractObj actionObj = null;


    void Start(){

        init();

        BakePos();

        typeObj = "distract";

        skinActionObj = gameObject.transform.Find("actionObj").gameObject;
        skinActionObj.GetComponent<MouseConnect>().face = face;


        GetWay();

    }


    /// <summary>
    /// Copies the children of the first child named "[WAY]" into arrWay, keeping their order. count
    /// is reused for that inner child count, and the break stops the outer loop from going on with
    /// the changed value. If no such child exists, arrWay keeps its inspector value.
    /// </summary>
    private void GetWay(){ 

        int j, count;
        count = gameObject.transform.childCount;

        for(int i = 0; i < count; i++){

            GameObject obj = gameObject.transform.GetChild(i).gameObject;

            if(obj.name == "[WAY]"){

                count = obj.transform.childCount;
                arrWay = new GameObject[count];

                for(j = 0; j < count; j++){

                    arrWay[j] = obj.transform.GetChild(j).gameObject;
                }

                break;
            }
        }
    }


    public void DoAction(){

        //получить свой arr сопровождения
        guard.GetComponent<Guard>().SetDistract(guardMove, arrWay, arrOpen, gameObject.GetComponent<Distract>(), false);


        // Each effect fires only if its setter was called earlier. Hiding the zone and enabling
        // aggressive mode are both reversed in FinishAction.
        if(isZone) zoneObj.SetActive(false);
        if(isAgressive) guard.GetComponent<Guard>().aggressiveMode = true;

        if(isActionObj) actionObj.DoAction();
        

        // "Router" is the only type name that plays an extra sound here.
        if(typeName == "Router"){
            Singleton<Sounds>.use.So("wifiBreak");
        }
    }


    public void ToDistract(){
        guard.GetComponent<Guard>().SetDistract(guardMove, arrWay, arrOpen, gameObject.GetComponent<Distract>(), true);
    }


    public void ShowInfo(){
        gameplay.ShowInfo(typeName);
    }


    public void FinishAction(){

        if(isZone) zoneObj.SetActive(true);
        if(isAgressive) guard.GetComponent<Guard>().aggressiveMode = false;

    }




    public void SetZone(GameObject n){
        isZone = true;
        zoneObj = n;
    }

    public void SetAgressive(){
        isAgressive = true;
    }

    public void SetObj(InterfaceDistractObj n){
        isActionObj = true;
        actionObj = n;
    }

}
