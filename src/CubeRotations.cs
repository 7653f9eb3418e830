/*
 * Orbits the object on a circle of radius 10 at height 5 around the origin and keeps it facing the
 * origin. Holding A advances the angle by 0.01 radians per frame.
 */
using UnityEngine;

public class CubeRotations : MonoBehaviour
{
    float posR = 3;
    Vector3 offset;
    Vector3 startRotation;
    Vector3 targetR;


    void Start()
    {
    }


    void Update()
    {
        if (Input.GetKey(KeyCode.A))
        {
            posR += 0.01f;
        }
        gameObject.transform.position = new Vector3(10 * Mathf.Sin(posR), 5, 10 * Mathf.Cos(posR));
        gameObject.transform.eulerAngles = new Vector3(10 * Mathf.Sin(posR), 5, 10 * Mathf.Cos(posR));

        gameObject.transform.rotation = Quaternion.LookRotation(new Vector3(0, 0, 0) - gameObject.transform.position, Vector3.up);
    }

    public void trace(object n)
    {
        Debug.Log(n);
    }
}
