using UnityEngine;

public class EasyCar : MonoBehaviour
{
    private CarWheels wheels;
    // Start is called before the first frame update
    void Start()
    {
        wheels = GetComponent<CarWheels>();
    }

    // Update is called once per frame
    void Update()
    {
        wheels.WheelsRotate(400);
    }
}
