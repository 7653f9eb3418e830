/*
 * A trigger that calls robS.ToCall when the object named Hero enters, then destroys itself so it
 * fires once.
 */
using UnityEngine;

public class CallRobbers : MonoBehaviour
{
    /// <summary>
    /// Hidden from the Inspector, so code must assign it before the hero arrives.
    /// </summary>
    [HideInInspector]
    public Robbers robS;
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.name == "Hero")
        {
            robS.ToCall();

            Destroy(gameObject);
        }
    }
}
