/*
 * Spawns and tracks city traffic. Update times pedestrian and car spawns, and each new Man or
 * CarCity gets Init(this) and joins a list. A Man unregisters itself through RemoveMan before it
 * destroys itself. Update also moves the hero off the road strip when a car is close, then locks
 * control for one second. Free destroys everything tracked, and SetPeoples adds one standing phone
 * NPC.
 */
using UnityEngine;
using System.Collections.Generic;

public class CityMain : MonoBehaviour
{
    public UnityEngine.Transform[] pointsPhones;
    private List<CarCity> cars = new List<CarCity>();
    private List<Man> mans = new List<Man>();
    private Man man;
    private float carWait;
    private float nextCar;
    private float manWait;
    private float nextMan;
    private bool isMan;
    void Start()
    {
        manWait = 0;
        carWait = 0;
        // The first spawns come after 0 to 5 seconds; Update sets the later intervals.
        nextCar = 5 * Random.value;
        nextMan = 5 * Random.value;
    }
    public void SetPeoples()
    {
        // A value above 0.6 loads Man1, 0.25 to 0.6 loads Man8, and the rest load Man10; for
        // example a = 0.3 gives Man8, placed at a random phone point.
        float a = Random.value;
        int num = 1;
        if(a > 0.6)
        {
            num = 1;
        }
        else if (a > 0.25)
        {
            num = 8;
        }
        else{
            num = 10;
        }
        man = (Instantiate(Resources.Load("Prefabs/City/NPC/Man" + num.ToString()))as GameObject).GetComponent<Man>();
        man.Init(this);
        mans.Add(man);
        man.SetPhoneWalk(pointsPhones[Random.Range(0, pointsPhones.Length)]);
    }
    public void Free()
    {
        foreach(CarCity c in cars)
        {
            GameObject.Destroy(c.gameObject);
        }
        foreach (Man c in mans)
        {
            GameObject.Destroy(c.gameObject);
        }
        cars.Clear();
        mans.Clear();
    }
    /// <summary>
    /// Only the first matching entry is removed.
    /// </summary>
    public void RemoveCar(CarCity c)
    {
        for (int i = 0; i < cars.Count; i++)
        {
            if (cars[i] == c)
            {
                cars.RemoveAt(i);
                return;
            }
        }
    }
    /// <summary>
    /// Man calls this just before destroying itself, which keeps destroyed NPCs out of the list
    /// that Free walks.
    /// </summary>
    public void RemoveMan(Man c)
    {
        for (int i = 0; i < mans.Count; i++)
        {
            if (mans[i] == c)
            {
                mans.RemoveAt(i);
                return;
            }
        }
    }
    void ReturnControl()
    {
        Main.gameplay.hero.hideMode = false;
    }
    void CreateMan()
    {
        // Random.Range with ints excludes the upper bound, so num is 1 to 9. Values 1 to 6 set
        // isMan and 7 to 9 clear it; for example num 8 loads Man8 with isMan false.
        int num = Random.Range(1, 10);
        if (num < 7)
        {
            isMan = true;
        }
        else{
            isMan = false;
        }
        man = (Instantiate(Resources.Load("Prefabs/City/NPC/Man" + num.ToString()))as GameObject).GetComponent<Man>();
        man.Init(this);
        mans.Add(man);
    }
    void Update()
    {
        Transform t = Main.gameplay.hero.transform;

        // A hero z between 11 and 21 counts as the road. A car within 25 units in x, on the side
        // chosen by its direct flag, sends the hero to z 23 if past the middle at 16, else to z 9.
        if (t.position.z < 21 && t.position.z > 11)
        {
            for(int i = 0; i < cars.Count; i ++)
            {
                if (Mathf.Abs(cars[i].transform.position.x - t.position.x) < 25)
                {
                    if (cars[i].direct && cars[i].transform.position.x < t.position.x || !cars[i].direct && cars[i].transform.position.x > t.position.x)
                    {
                        if (t.position.z > 16)
                        {
                            Main.gameplay.hero.goToPosition(new Vector3(t.position.x, t.position.y, 23));
                        }
                        else
                        {
                            Main.gameplay.hero.goToPosition(new Vector3(t.position.x, t.position.y, 9));
                        }
                        // hideMode stays on until ReturnControl runs one second later. The break
                        // means only one car acts per frame.
                        Main.gameplay.hero.hideMode = true;
                        Invoke("ReturnControl", 1);
                        break;
                    }
                }
            }
        }

        manWait += Time.deltaTime;
        if(manWait > nextMan)
        {
            CreateMan();
            // man still holds the NPC that CreateMan just made.
            man.SetRandomWalk(isMan);
            manWait = 0;
            // Later pedestrians come every 10 to 15 seconds.
            nextMan = 10 + 5 * Random.value;
        }
        carWait += Time.deltaTime;
        if (carWait > nextCar)
        {
            // The int Random.Range picks a Car prefab from 1 to 7; after it, cars come every 3 to
            // 8 seconds.
            GameObject g = Instantiate(Resources.Load("Prefabs/City/Cars/Car" + Random.Range(1, 8).ToString())) as GameObject;
            g.GetComponent<CarCity>().Init(this);
            cars.Add(g.GetComponent<CarCity>());
            carWait = 0;
            nextCar = 3 + 5 * Random.value;
        }
    }

}
