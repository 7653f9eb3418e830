/*
 * A car that drives across the city street. Init places it at one end of one of two lanes and
 * gives it a random speed; Update moves it forward, spins its wheels and, once past the far end,
 * removes it from cityMain and destroys it.
 */
using UnityEngine;

public class CarCity : MonoBehaviour
{
    private CarWheels wheels;

    private CityMain cityMain;
    internal bool direct;
    private float speed;

    public void Init(CityMain c)
    {
        cityMain = c;

        // Half the cars start at x = -250 heading toward +x and end past 200; the rest start at
        // 200 in the other lane and end past -250.
        if (Random.value > 0.5f)
        {
            transform.position = new Vector3(-250f, 0.5f, 13.67f);
            transform.eulerAngles = new Vector3(0f, 90f, 0f);
            direct = true;
        }
        else
        {
            transform.position = new Vector3(200f, 0.5f, 18.489f);
            transform.eulerAngles = new Vector3(0f, -90f, 0f);
            direct = false;
        }

        // Speed falls between 20 and 28 units per second; for example 24 covers the 450-unit
        // street in about 19 s.
        speed = 20f + 8f * Random.value;

        wheels = gameObject.GetComponent<CarWheels>();
    }

    void Update()
    {
        transform.Translate(Time.deltaTime * speed * Vector3.forward);

        wheels.WheelsRotate(speed * 15f);

        if (direct)
        {
            if (transform.position.x > 200f)
            {
                cityMain.RemoveCar(this);
                Destroy(gameObject);
            }
        }
        else
        {
            if (transform.position.x < -250f)
            {
                cityMain.RemoveCar(this);
                Destroy(gameObject);
            }
        }
    }
}
