/*
 * A lever driven by a Distract component: Start registers this object with it, and each DoAction
 * flips the lever's state and registers RuntimeF to rotate it about X toward -136 when switched on
 * or -25 when off. When the swing ends, the shop light is off while the lever is on and on while
 * it is off.
 */
using UnityEngine;
using UnityEngine.AI;

public class DistractLeverObj : MonoBehaviour, InterfaceDistractObj
{
    public GameObject distractObj;
    public GameObject lightInShop;
    private bool isActive;

    private float timeOpen;
    private float pos1;
    private float pos2;

    private void Start()
    {
        distractObj.GetComponent<Distract>().SetObj(this);
    }

    public void DoAction()
    {
        // The progress restarts on every pull, so a new pull starts a fresh swing.
        timeOpen = 0;
        if (!isActive)
        {
            pos1 = gameObject.transform.localRotation.x;
            pos2 = -136f;
            isActive = true;
            Singleton<Sounds>.use.So2("downElectro", 0.6f);
        }
        else
        {
            pos1 = gameObject.transform.localRotation.x;
            pos2 = -25f;
            isActive = false;
        }

        Singleton<ManagerFunctions>.use.addFunction(RuntimeF);
    }

    void RuntimeF()
    {
        // Fixed step per call, so a swing takes about 20 calls whatever the frame time.
        timeOpen += 0.05f;
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(Mathf.Lerp(pos1, pos2, timeOpen), 0f, 0f));

        if (timeOpen > 1f)
        {
            Singleton<ManagerFunctions>.use.removeFunction(RuntimeF);

            lightInShop.SetActive(!isActive);
        }
    }
}
