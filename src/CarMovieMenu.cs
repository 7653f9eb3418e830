/*
 * Drives the menu car. It waits with its light off until ToGo starts it, which happens only once.
 * Each frame after that it moves the car forward, spins the wheels, turns it to face +x once it
 * passes z 7, speeds it up, and hides it beyond x 70.
 */
using UnityEngine;

public class CarMovieMenu : MonoBehaviour
{
	public GameObject lightObj;
	public CarWheels wheels;
	public GameObject carOff;
	private float speed;
	private bool go;
	private float rotateN;
	private bool speedUp;

	void Start()
	{
        rotateN = 0;
        speed = 0;
		lightObj.SetActive(false);
	}

	public void ToGo()
	{
		if (!go)
		{
			speed = 1;
			go = true;
			lightObj.SetActive(true);
			carOff.SetActive(false);
		}
		
	}
	void Update()
    {
		if (go)
		{
			transform.Translate(Vector3.forward * Time.deltaTime * speed);
			wheels.WheelsRotate(50 * speed);
			if (speed < 10)
			{
				speed += Time.deltaTime * 10;
			}
			if (rotateN < 90 && transform.position.z > 7)
			{
				rotateN += Time.deltaTime * 85;
				transform.eulerAngles = new Vector3(0, rotateN, 0);
				if (rotateN >= 90)
				{
					transform.eulerAngles = new Vector3(0, 90, 0);
					speedUp = true;
				}
			}

			if (speedUp && speed < 20)
			{
				speed += Time.deltaTime*10;
			}
			if (transform.position.x > 70)
			{
				gameObject.SetActive(false);
			}
		}
    }
}
