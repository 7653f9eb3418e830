/*
 * Sets isChangeBox on this object's SafeObj and exposes posOpened and sizeOpened.
 */
using UnityEngine;

public class SafePos : MonoBehaviour
{
    public Vector3 posOpened;
    public Vector3 sizeOpened;

    private void Start()
    {
        gameObject.GetComponent<SafeObj>().isChangeBox = true;
    }
}
