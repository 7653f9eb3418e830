/*
 * Sets up a level border: Start registers it in the gameplay outline list, gives the hero pos1 and
 * pos2 from children 0 and 2, and draws a four-point line through children 0 to 3. It then hides
 * itself until SetMode turns it on. While selected in the editor, it draws a closed red loop
 * through every child.
 */
using UnityEngine;

public class BorderLevel : MonoBehaviour, InterfaceOutline{


    public void Start(){

        Main.gameplay.arrOutline.Add(gameObject.GetComponent<InterfaceOutline>());

        // Children 0 to 3 must exist, because GetChild throws when the index is past the child
        // count.
        Main.gameplay.hero.pos1 = gameObject.transform.GetChild(0).transform.position;
        Main.gameplay.hero.pos2 = gameObject.transform.GetChild(2).transform.position;


        LineRenderer lines = GetComponent<LineRenderer>();
        lines.positionCount = 4;
        lines.SetPosition(0, gameObject.transform.GetChild(0).transform.position);
        lines.SetPosition(1, gameObject.transform.GetChild(1).transform.position);
        lines.SetPosition(2, gameObject.transform.GetChild(2).transform.position);
        lines.SetPosition(3, gameObject.transform.GetChild(3).transform.position);



        // Start only runs on an active object, so all the setup above is done before the border is
        // hidden here.
        SetMode(false);

    }

    public void SetMode(bool n){
        gameObject.SetActive(n);
    }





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
