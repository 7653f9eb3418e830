/*
 * A cabinet the hero can hide in and leave. Clicking while outside sends the hero to the cabinet
 * and DoAction then starts the hide sequence; clicking while inside starts the exit sequence. Both
 * sequences register RuntimeAction with ManagerFunctions, which steps status through opening the
 * doors, walking the hero, warping the agent and closing the doors. isAction blocks new clicks
 * until a sequence ends.
 */
using UnityEngine;
using UnityEngine.AI;

public class HideObj : DataObj, InterfaceObj
{
    GameObject door1;
    GameObject door2;
    GameObject clickObj; //основная форма для закрепления на ней скриптов

    /// <summary>
    /// isInside records whether the hero is in the cabinet; isAction is true from the start of a
    /// sequence until its doors finish closing.
    /// </summary>
    bool isInside;
    bool isAction;

    /// <summary>
    /// Sequence stage: 1 to 3 hide (open, walk in, close), 4 to 6 exit (open, walk out, close).
    /// </summary>
    int status;
    float timeOpen;
    /// <summary>
    /// Start and end Y angles in degrees: door1 goes from pos1 to pos2 and door2 from pos3 to pos4.
    /// </summary>
    float pos1;
    float pos2;
    float pos3;
    float pos4;

    /// <summary>
    /// Time waited in stage 1 before the doors start to move.
    /// </summary>
    float timeWait;

    /// <summary>
    /// Makes the cabinet sound play once per opening.
    /// </summary>
    bool soundGo;

    void Start()
    {
        init();
        BakePos();

        typeObj = "hide";

        clickObj = transform.Find("boxObj").gameObject;
        // Mouse events on the boxObj child are forwarded to this object.
        clickObj.GetComponent<MouseConnect>().face = face;

        door1 = transform.Find("door1").gameObject;
        door2 = transform.Find("door2").gameObject;

        gameObject.AddComponent<OutlineObj>();
    }

    public override void ClickAction()
    {
        // Clicks are ignored while a sequence is running.
        if (!isAction)
        {
            if (!isInside)
            {
                hero.goToObj(myPos, face, typeObj, myPos2);
            }
            else
            {
                ToExit();
            }
        }
    }

    public void ShowInfo()
    {
        gameplay.ShowInfo(typeObj);
    }

    public void DoAction()
    {
        ToHide();
    }

    void ToHide()
    {
        soundGo = false;
        isInside = true;
        hero.ModeCollider(false); //скрытие коллайдера, убираем возможность толкать героя когда он спрягался(иначе будет дёргаться зачем-то)
        isAction = true;
        // Stage 1 begins with a 0.4 s pause before the doors open.
        status = 1;

        timeWait = 0f;
        ToPos1();

        Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);
    }

    void ToExit()
    {
        soundGo = false;
        isInside = false;
        isAction = true;
        // Exit goes straight to stage 4, with no pause; the collider stays off until the exit
        // ends.
        status = 4;

        ToPos1();

        Singleton<ManagerFunctions>.use.addFunction(RuntimeAction);
    }

    void DoorShift()
    {
        // Advances at 3 per second, so each swing takes about a third of a second; the two doors
        // move together in mirror image.
        timeOpen += 3f * Time.deltaTime;

        door1.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos1, pos2, timeOpen), 0f));
        door2.transform.localRotation = Quaternion.Euler(new Vector3(0f, Mathf.Lerp(pos3, pos4, timeOpen), 0f));
    }
    void ToPos1() //начальные координаты
    {
        // Opens door1 from 0 to -90 and door2 from 0 to 90.
        timeOpen = 0;
        pos1 = 0f;
        pos2 = -90;

        pos3 = 0f;
        pos4 = 90;
    }
    void ToPos2() //конечные координаты
    {
        // Reverses ToPos1 so both doors swing back to 0.
        timeOpen = 0;

        pos2 = 0f;
        pos1 = -90;

        pos4 = 0f;
        pos3 = 90;
    }

    void RuntimeAction()
    {
        if (status == 1) //открываем двери
        {
            // At 60 frames per second the wait ends after about 25 frames.
            timeWait += Time.deltaTime;
            if (timeWait > 0.4f)
            {
                DoorShift();

                if (!soundGo) { Singleton<Sounds>.use.So("openCab"); soundGo = true; }

                if (timeOpen >= 1f) //переход в шкафчик
                {
                    status = 2;
                    // Walks the hero to the inner point myPos2 once the doors are fully open.
                    hero.goToPosition(myPos2);
                }
            }
        }
        else if (status == 2) //в процессе перехода
        {
            // Waits for hero.goMode to turn false, then starts closing and warps the agent onto
            // myPos2's X and Z while keeping its current height.
            if (!hero.goMode)
            {
                ToPos2();
                status = 3;
                hero.agent.Warp(new Vector3(myPos2.x, hero.agent.transform.position.y, myPos2.z));
            }
        }
        else if (status == 3) //закрываем двери
        {
            DoorShift();
            if (timeOpen >= 1f) //закрыли двери
            {
                // The hero faces the outer point myPos and plays Idle0; the collider stays off
                // while hidden.
                hero.LookTo(myPos);
                hero.SetAnCross("Idle0", 0.2f);
                isAction = false;
                Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
            }
        }
        else if (status == 4) //выходим из шкафчика
        {
            DoorShift();

            // Opening for the exit has no 0.4 s pause.
            if (!soundGo) { Singleton<Sounds>.use.So("openCab"); soundGo = true; }

            if (timeOpen >= 1f)
            {
                status = 5;
                hero.goToPosition(myPos);
            }
        }
        else if (status == 5) //переходим из шкафчика в линию
        {
            // Like stage 2, but the agent is warped to the outer point myPos.
            if (!hero.goMode)
            {
                ToPos2();
                status = 6;
                hero.agent.Warp(new Vector3(myPos.x, hero.agent.transform.position.y, myPos.z));
            }
        }
        else if (status == 6) //закрываем двери
        {
            DoorShift();
            if (timeOpen >= 1f)
            {
                // Hands animation control back to the hero and restores the collider that ToHide
                // turned off.
                hero.isAnimation = false;
                hero.ModeCollider(true);
                isAction = false;
                Singleton<ManagerFunctions>.use.removeFunction(RuntimeAction);
            }
        }
    }
}
