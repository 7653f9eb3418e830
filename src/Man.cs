/*
 * Moves a city pedestrian along one of four fixed two-leg routes, or parks it as a stationary
 * phone user. SetRandomWalk picks speed, animation and route and sets status 1. Update moves the
 * NPC forward each frame and, at a threshold, turns it and snaps it onto the second leg. At the
 * map edge it unregisters from CityMain and destroys itself. Init must come first, because it
 * caches the Animator that both setup methods use.
 */
using UnityEngine;

public class Man : MonoBehaviour
{
    public GameObject phone;
    private Animator an;
    private CityMain cityMain;
    private float speed;
    private int walkType;
    private int status;

    public void Init(CityMain c)
    {
        phone.SetActive(false);
        cityMain = c;
        // The Animator is taken from the first child, so the prefab needs its animated model
        // there.
        an = gameObject.transform.GetChild(0).gameObject.GetComponent<Animator>();
    }
    void Update()
    {
        // Movement is along local forward. A phone NPC keeps speed 0 and walkType 0, so it never
        // moves and matches no route branch.
        transform.Translate(Time.deltaTime * speed * Vector3.forward);
        if(walkType == 1)
        {
            // Route 1 enters at x 120 heading toward -x, turns toward -z at x -40, and leaves past
            // z -150.
            if(status == 1)
            {
                if(transform.position.x < -40)
                {
                    status = 2;
                    transform.eulerAngles = new Vector3(0, 180, 0);
                    // Snapping to the corner drops the overshoot from the last step, so the second
                    // leg runs exactly along x -40.
                    transform.position = new Vector3(-40, 0, transform.position.z);
                }
            }
            else{
                if(transform.position.z < -150)
                {
                    
                    cityMain.RemoveMan(this);
                    Destroy(gameObject);
                }
            }
        }
        else if(walkType == 2)
        {
            // Route 2 is route 1 reversed: it goes toward +z from z -150 at x -40, then toward +x
            // along z 8.9 until x 120.
            if(status == 1)
            {
                if(transform.position.z > 8.9f)
                {
                    status = 2;
                    transform.eulerAngles = new Vector3(0, 90, 0);
                     transform.position = new Vector3(transform.position.x, 0, 8.9f);
                }
            }
            else{
                if(transform.position.x > 120)
                {
                    
                    cityMain.RemoveMan(this);
                    Destroy(gameObject);
                }
            }
        }
        else if(walkType == 3)
        {
           // Route 3 starts at x 120 on z 23.22 heading toward -x, turns toward +z at x -29.14,
           // and exits past z 150.
           if(status == 1)
            {
                if(transform.position.x < -29.14f)
                {
                    status = 2;
                    transform.eulerAngles = new Vector3(0, 0, 0);
                     transform.position = new Vector3(-29.14f, 0, transform.position.z);
                }
            }
            else{
                if(transform.position.z > 150)
                {
                   
                    cityMain.RemoveMan(this);
                    Destroy(gameObject);
                }
            }
        }
        else if(walkType == 4)
        {
            
            // Route 4 starts at x -150 on z 9 heading toward +x, turns toward -z at x -54, and
            // exits past z -150.
            if(status == 1)
            {
                if(transform.position.x > -54f)
                {
                    status = 2;
                    transform.eulerAngles = new Vector3(0, 180, 0);
                     transform.position = new Vector3(-54, 0, transform.position.z);
                }
            }
            else{
                if(transform.position.z < -150)
                {
                    
                    cityMain.RemoveMan(this);
                    Destroy(gameObject);
                }
            }
        }
    }
    public void SetRandomWalk(bool isMan)
    {   
        float rnd = Random.value;
        if(isMan)
        {
            // A man walks at 4 to 5 units per second with walk1 or walk2. Otherwise the speed is 3
            // to 4 with walk3 or walk4, and each clip has even odds.
            speed = 4 + 1 * Random.value; 
            if(rnd > 0.5f)
            {
                an.Play("walk1", -1, 0);
            }
            else{
                an.Play("walk2", -1, 0);
            }
        }
        else
        {
            speed = 3 + 1 * Random.value; 
            if(rnd > 0.5f)
            {
                 an.Play("walk3", -1, 0);
                 }
            else{
                 an.Play("walk4", -1, 0);           
                 }
        }
        // A fresh draw picks the route in quarters: above 0.75 gives route 1, above 0.5 route 2,
        // above 0.25 route 3, else route 4. For example 0.6 gives route 2, starting at (-40, 0,
        // -150) facing +z.
        rnd = Random.value;
        status = 1;
        if(rnd > 0.75f)
        {
            walkType = 1;
            transform.eulerAngles = new Vector3(0, -90f, 0);
            transform.position = new Vector3(120, 0, 8.9f);
        }
        else if(rnd > 0.5f)
        {
            walkType = 2;
            transform.eulerAngles = new Vector3(0, 0, 0);
            transform.position = new Vector3(-40, 0, - 150f);
        }
        else if(rnd > 0.25f)
        {
            walkType = 3;
            transform.eulerAngles = new Vector3(0, -90, 0);
            transform.position = new Vector3(120, 0, 23.22f);
        }
        else{

            walkType = 4;
            transform.eulerAngles = new Vector3(0, 90, 0);
            transform.position = new Vector3(-150, 0, 9f);
        }

    }
    /// <summary>
    /// Copies both position and rotation from the given point and plays phoneStay; speed is left at
    /// 0, so the NPC stays put.
    /// </summary>
    public void SetPhoneWalk(UnityEngine.Transform t)
    {
        an.Play("phoneStay", -1, 0);
        transform.position = t.position;
        transform.eulerAngles = t.eulerAngles;
        phone.SetActive(true);
    }
}
