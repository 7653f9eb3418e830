/*
 * Spins each listed wheel about an axis taken from its own local rotation, by speed degrees per
 * second.
 */
using UnityEngine;

public class CarWheels : MonoBehaviour
{
    public Transform[] wheels;

    /// <summary>
    /// CarCity passes speed × 15, so a car at 20 turns its wheels 300 degrees per second.
    /// </summary>
    public void WheelsRotate(float speed)
    {
        foreach (Transform t in wheels)
        {
            t.Rotate(t.localRotation * Vector3.right * Time.deltaTime * speed, Space.Self);
        }
    }
}
