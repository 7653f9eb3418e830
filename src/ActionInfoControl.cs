/*
 * Manages up to six notice rows created from the ActionInfo prefab. Init must run first: it fills
 * the slot list, marks every slot free and finds the canvas. addMsg takes the first free slot, or,
 * if all six are in use, frees the oldest notice and reuses its slot. Each notice gets a rising id
 * number that removeObj later uses to take it out of the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class ActionInfoControl : MonoBehaviour
{
	List<int> arrPos = new List<int>();
	List<bool> arrPosFree = new List<bool>();
	List<ActionInfo> arrMessageTab = new List<ActionInfo>();
	GameObject ns;

	int nextPos;
	int countOf;
	int i;
	ActionInfoControl controlActive;
	GameObject canvasUI;

	public void Init(){
		
		// The slot values are 0 to 5 in order, so a slot value also works as its own index into
		// arrPosFree.
		Main.AddMany(arrPos, new int[]{0, 1, 2, 3, 4, 5});
		i = 0;
		while(i < arrPos.Count){
			arrPosFree.Add(true);
			i++;
		}
		
		
		countOf = 1;
		
		controlActive = gameObject.GetComponent<ActionInfoControl>();
		
		canvasUI = GameObject.Find("Canvas");
	}

public void addMsg(int type, int id){
	
	
	// 100 is the "no free slot" marker from gotPos. The oldest notice sits at list index 0, and
	// its Free call removes it from the list.
	if(gotPos() == 100){
		nextPos = arrMessageTab[0].place;
		arrMessageTab[0].Free();
	}else{
		nextPos = gotPos();
	}
	ns = (GameObject)Instantiate(Resources.Load("Prefabs/UI/ActionInfo"));
	ns.GetComponent<ActionInfo>().Spawn(nextPos, id, type, controlActive, countOf, canvasUI);
	arrPosFree[nextPos] = false;
	// Ids only ever increase, so each notice keeps a distinct id for removeObj to match.
	countOf++;
	arrMessageTab.Add(ns.GetComponent<ActionInfo>());
	
}

private int gotPos(){
	i = 0;
	while(i < arrPos.Count){
		if(arrPosFree[i]){
			return arrPos[i];
		}
      i++;
	}
	return 100;
}



    public void removeThis(int n){
     
		i = 0;
		while(i < arrPos.Count){
			if(arrPos[i] == n){
				arrPosFree[i] = true;
				return;
			}
			i++;
		}
    }
	






public void removeObj(int n){
	i = 0;
		while(i < arrMessageTab.Count){
			if(arrMessageTab[i].countOf == n){
				arrMessageTab.RemoveAt(i);
				return;
			}
			i++;
		}
}



/// <summary>
/// This loop ends only because each Free call removes index 0 through removeObj.
/// </summary>
public void RemoveAll(){
	while(arrMessageTab.Count > 0){
		arrMessageTab[0].Free();
	}
}



}
