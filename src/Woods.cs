/*
 * An obstacle that stays locked until the hero uses key 5 on it through the device chooser. It has
 * no crack strength, so ToCrack never unlocks it. ToOpenViaKey turns on windowOpen's collider,
 * plays the axe animation and registers CrackWoods. CrackWoods bursts the hidden debris, hides
 * this object, then removes itself once the swing ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Woods : DataObj2, InterfaceObj, InterfaceCrack
{
    #region Interface
    public GameObject windowOpen;
    public bool locked = false;
    public float crack1;
    public float crack2;
    public int needKey;
    public GameObject woodRbObj;
    float waitTime = 0f;
    #endregion

    void Start()
    {
        init2();
        BakePos();
        typeObj = "woods";
        gameObject.GetComponent<MouseConnect>().face = face;
        gameObject.GetComponent<MouseConnect>().SetEnterName = "axe";
        woodRbObj.SetActive(false);
        locked = true;
        needKey = 5;
        // windowOpen's collider stays off until ToOpenViaKey turns it on.
        windowOpen.GetComponent<BoxCollider>().enabled = false;
    }
    public override void ClickAction()
    {
        hero.goToObj(myPos, face, typeObj, myPos2);
    }
    public void DoAction()
    {
        if (locked)
        {
            hero.OpenChoseDevice(face, faceCrack);
        }
    }
    public void ShowInfo()
    {
        gameplay.ShowInfo(typeObj);
    }

    #region Interface

    public void InitCrack()
    {
        crack1 = crack2;
    }

    public bool ToOpenViaKey()
    {
        windowOpen.GetComponent<BoxCollider>().enabled = true;
        locked = false;
        hero.SetAnCross("Axe", 0.3f);
        hero.axe.SetActive(true);
        hero.isAnimation = true;
        hero.AnimationName = "Axe";
        waitTime = 0f;

        Singleton<ManagerFunctions>.use.addFunction(CrackWoods);

        return true;
    }
    void CrackWoods()
    {
        waitTime += Time.deltaTime;

        // The burst waits 0.85 s into the swing. Deactivating this object right after makes
        // activeSelf false, so later calls skip the burst.
        if (gameObject.activeSelf && waitTime >= 0.85f)
        {
            woodRbObj.SetActive(true);
            for (int i = 0; i < woodRbObj.transform.childCount; i++)
            {
                GameObject piece = woodRbObj.transform.GetChild(i).gameObject;
                Vector3 force;
                force = new Vector3();
                // Each piece gets an impulse with x in [-4, 0], y in [8, 11] and z in [2, 3]. With
                // every Random.value at 0.5 that is (-2, 9.5, 2.5), and the torque is five times
                // that: (-10, 47.5, 12.5).
                force.x = -4 + 4 * Random.value;
                force.y = 8 + 3 * Random.value;
                force.z = 2 + 1 * Random.value;
                piece.GetComponent<Rigidbody>().AddForce(force, ForceMode.Impulse);
                piece.GetComponent<Rigidbody>().AddTorque((force) * 5f, ForceMode.Impulse);
            }
            gameObject.SetActive(false);
            Singleton<Sounds>.use.So2("crackWindow", 0.55f);
        }

        // Cleanup waits at least 2 s and until the hero's first animator layer reaches the end of
        // its current state, then hides the axe and unregisters.
        if (waitTime > 2f)
        {
            if (hero.an.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f)
            {
                hero.axe.SetActive(false);
                Singleton<ManagerFunctions>.use.removeFunction(CrackWoods);
            }
        }
    }

    public void SetCrackValues(float n)
    {

    }

    public bool ToCrack(float n)
    {
        return false;
    }
    public bool IsSecure()
    {
        return false;
    }

    public float crackValue1
    {
        get
        {
            return crack1;
        }
    }
    public float crackValue2
    {
        get
        {
            return crack2;
        }
    }

    public int specialKeyID
    {
        get
        {
            return needKey;
        }
    }

    public bool isLocked
    {
        get
        {
            return locked;
        }
    }
    #endregion
}
