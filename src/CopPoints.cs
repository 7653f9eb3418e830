/*
 * Draws the cops' control points in the Scene view while the object is selected: each child's
 * position, in child order, gets a magenta sphere of radius 0.7.
 */
using UnityEngine;
using UnityEngine.AI;

public class CopPoints : MonoBehaviour //Установка контрольных точек для NPC
{
    void ShowWay() //Рисовать путь копов
    {
        // Positions come from the children, so the route is edited by moving or reordering them.
        Vector3[] posA = new Vector3[gameObject.transform.childCount];
        for (int i = 0; i < gameObject.transform.childCount; i++) { posA[i] = gameObject.transform.GetChild(i).transform.position; }

        Gizmos.color = Color.magenta;
        for (int i = 0; i < posA.Length - 1; i++) { Gizmos.DrawSphere(posA[i], 0.7f); }
        Gizmos.DrawSphere(posA[posA.Length - 1], 0.7f);
    }

    void OnDrawGizmosSelected()
    {
        ShowWay();
    }
}
