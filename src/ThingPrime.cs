/*
 * Base for items that can be picked up. initPrime registers the object, may read its type id from
 * the object name, and adds a MouseConnect labelled "take". DoAction hands the item to
 * hero.TakeThing. When Taked runs, a placed item is destroyed and any other item is marked stolen
 * and hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class ThingPrime : DataObj, InterfaceObj, InterfaceThing{

    [HideInInspector]
    public bool isDropped;//если предмет устанавливается и его нельзя взять
    [HideInInspector]
    public bool isStolen;//если true, то предмет взят с обьекта

    internal int type;//ID предмета

    protected InterfaceThing thingFace;


    protected bool isThingPlay = false;


    protected void initPrime(int n, bool justObj = false){

        init();

        BakePos();

        // The name is parsed only for items already in the level and not in play, unless justObj
        // is set.
        if(!isThingPlay && !justObj){
            //для существующих на уровне вещей
            string nameObj = gameObject.name;
            // Only names shorter than 6 characters are parsed. The first n characters are cut and
            // the rest must be an integer, so the name "th12" with n = 2 gives type 12.
            if(nameObj.Length < 6){
                nameObj = nameObj.Remove(0, n);
                type = int.Parse(nameObj);
            }
        }


        thingFace = gameObject.GetComponent<InterfaceThing>();

        gameObject.AddComponent<MouseConnect>();
        gameObject.GetComponent<MouseConnect>().face = face;
        gameObject.GetComponent<MouseConnect>().SetEnterName = "take";

    }
    

    public virtual void DoAction(){//при взятии объекта клавишей Space

            hero.TakeThing(thingFace, isThingPlay, false);

    }


    public void ShowInfo(){
        gameplay.ShowThingInfo(type);
    }


    public void Taked(){//вызывается в Hero.TakeThing
        HideObj();
    }



    /// <summary>
    /// A dropped item is removed for good; any other item stays in the scene, inactive, with its
    /// collider off.
    /// </summary>
    private void HideObj(){

        if(!isDropped){

            isStolen = true;

            gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.SetActive(false);

        }else{
            Destroy(gameObject);
        }

    }

    public int gType{
        get{ return type; }
    }



}
