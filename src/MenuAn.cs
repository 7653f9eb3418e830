/*
 * Switches the menu background between two sets of crowd and traffic animations and triggers the
 * car and constable animations. SetTo1 and SetTo2 hide one set, show the other, call StartAn on
 * that set's MenuNPC objects, and restart both of its "move" animations. Start begins with set 1.
 */
using UnityEngine.UI;
using UnityEngine;
using TMPro;

public class MenuAn : MonoBehaviour
{
    public CarMovieMenu carMovieMenu;
    public Animator NPC1;
    public Animator Cars1;
    public Animator NPC2;
    public Animator Cars2;
    public Animator constable;
    public MenuNPC[] npcObj1;
    public MenuNPC[] npcObj2;
    // Start is called before the first frame update
    void Start()
    {
        SetTo1();
    }

    public void GoCar()
    {
        carMovieMenu.ToGo();
    }
    public void SetTo1()
    {
        NPC2.gameObject.SetActive(false);
        Cars2.gameObject.SetActive(false);
        NPC1.gameObject.SetActive(true);
        Cars1.gameObject.SetActive(true);
        foreach(MenuNPC n in npcObj1)
        {
            n.StartAn();
        }
        // Layer -1 with normalized time 0 restarts the state from its beginning, even if it is
        // already playing.
        NPC1.Play("move", -1, 0);
        Cars1.Play("move", -1, 0);
    }

    public void SetTo2()
    {
        NPC1.gameObject.SetActive(false);
        Cars1.gameObject.SetActive(false);
        NPC2.gameObject.SetActive(true);
        Cars2.gameObject.SetActive(true);
        foreach (MenuNPC n in npcObj2)
        {
            n.StartAn();
        }
        NPC2.Play("move", -1, 0);
        Cars2.Play("move", -1, 0);
    }

    public void SetConstable()
    {
        constable.Play("PubLoop");
    }
}
