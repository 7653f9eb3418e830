/*
 * Editor helper: while the object is selected, it draws red lines joining its children in order
 * and closes the loop from the last child back to the first.
 */
using UnityEngine;




public class WayAutoPoliceGizmo : MonoBehaviour{



    //рисовать путь
    private void ShowWay(){


            Vector3[] points = new Vector3[gameObject.transform.childCount];
            for(int i = 0; i < gameObject.transform.childCount; i++){
                
            points[i] = gameObject.transform.GetChild(i).transform.position;

        }



        Gizmos.color = Color.red;


        for(int i = 0; i < points.Length-1; i++){

            Gizmos.DrawLine(points[i], points[i+1]);

        }

        Gizmos.DrawLine(points[points.Length-1], points[0]);//последняя точка

    }



    void OnDrawGizmosSelected(){

        ShowWay();

    }
}
