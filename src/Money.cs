/*
 * Makes a clickable money pickup. Start runs the base setup, tags it "money" and caches the cursor
 * component. Hovering swaps the cursor, and a click goes to ClickAction. DoAction hands this
 * object to hero.TakeMoney, and Taked hides it.
 */
using UnityEngine;

public class Money : DataObj, InterfaceObj
{
    public int numberOfMoney;
    MyCursor cursorObj;
    void Start()
    {
        init();
        BakePos();
        typeObj = "money";
        cursorObj = Main.gameplay.GetComponent<MyCursor>();
    }
    void OnMouseDown()
    {
        ClickAction();
    }
    void OnMouseEnter()
    {
        cursorObj.SetMyCursor("take");
    }
    void OnMouseExit()
    {cursorObj.SetMyCursor("classic");
    }
    public void ShowInfo()
    {
        gameplay.ShowInfo(typeObj);
    }
    public void DoAction()
    {
       hero.TakeMoney(gameObject.GetComponent<Money>());
    }
    public void Taked()
    {
        HideObj();
    }
    public void HideObj()
    {
        gameObject.SetActive(false);
    }



}
