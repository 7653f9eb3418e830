/*
 * Removes this object if tutorial1 is saved, or as soon as the hero's specialObjectID becomes
 * positive.
 */
using UnityEngine;

public class RemoveKeyTom : MonoBehaviour
{
    void Start()
    {
        if(Singleton<Saves>.use.save("tutorial1") == 1)
        {
            Destroy(this.gameObject);
        }
    }
    void Update()
    {
        if(Main.gameplay.hero.specialObjectID > 0)
        {
            Destroy(this.gameObject);
        }
    }
}
