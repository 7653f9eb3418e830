/*
 * Plays the arrival cutscene in front of an office. Start frames the camera and spawns the saved
 * car at carT. While the game runs, Update advances a status machine: 1 drives and slows the car,
 * 2 waits one second, and 3 fades to black. At full black, SetFinal moves the camera and calls
 * ToActive on the InterfaceOffice on this object. Status 4 then fades back in, and status 5
 * matches no branch, so the machine idles.
 */
using UnityEngine;
using UnityEngine.UI;

public class OfficeLoader : MonoBehaviour
{
    public Transform carT;
    public Transform carFinalT;
    public Transform camPos;
    public Transform camPos2;
    private Car carS;
    private GameObject car;
    private float speed;
    private int status;
    private float waitTime;
    private Image fade;
    private float colorA;
    
    void Start()
    {
        Main.gameplay.world.cam.fieldOfView = 12;
        Main.gameplay.world.cam.transform.position = camPos.localPosition;
        Main.gameplay.world.cam.transform.eulerAngles = camPos.localEulerAngles;
        speed = 15;
        status = 1;
        waitTime = 0;
        colorA = 0;
        // The fade image is the canvas's second child; with raycastTarget on, it catches UI clicks
        // during the drive.
        fade = Main.canvasT.GetChild(1).gameObject.GetComponent<Image>();
        fade.raycastTarget = true;
        Singleton<Sounds>.use.So("carToOffice");
        // The prefab comes from the saved currentCar number. Its collider is disabled, it is
        // lifted 0.15, and only carT's yaw is kept; carT is then destroyed.
        car = Instantiate(Resources.Load("Prefabs/GameObj/Cars/Car" + Singleton<Saves>.use.save("currentCar").ToString()), gameObject.transform) as GameObject;
        car.transform.position = carT.position;
        car.GetComponent<BoxCollider>().enabled = false;
        car.transform.Translate(Vector3.up * 0.15f);
        car.transform.eulerAngles = new Vector3(0, carT.eulerAngles.y, 0);
        carS = car.GetComponent<Car>();
        carS.autoOff.SetActive(false);
        carFinalT.gameObject.SetActive(false);
        Destroy(carT.gameObject); 
    }

    void SetFinal()
    {
        status = 4;
        Main.gameplay.world.cam.transform.position = camPos2.localPosition;
        Main.gameplay.world.cam.transform.eulerAngles = camPos2.localEulerAngles;
        Main.gameplay.blockAllMoves = false;
        gameObject.GetComponent<InterfaceOffice>().ToActive();
        fade.raycastTarget = false;
    }

    void Update()
    {
        if (Main.gameplay.isGame)
        {
            if (status == 1)
            {
               car.transform.Translate(Vector3.forward * Time.deltaTime * speed);
                waitTime += Time.deltaTime;
                // Within 7 units of the final x, speed is scaled by 0.97 each frame while above
                // 0.5; for example 15 drops to about 11 after 10 frames. The decay is per frame,
                // not per second.
                if(speed > 0.5f && car.transform.position.x > carFinalT.position.x - 7)
                {
                    speed *= 0.97f;
                }
                // The car stops only once it has driven at least 2 seconds and also passed the
                // final x.
                if(waitTime > 2 && car.transform.position.x > carFinalT.position.x)
                {
                    status = 2;
                    waitTime = 0;
                }
                carS.WheelsRotate(speed * 30);
            }
            else if(status == 2)
            {
                waitTime += Time.deltaTime;
                if(waitTime > 1)
                {
                    status = 3;
                    colorA = 0;
                    fade.gameObject.SetActive(true);
                    fade.color = new Color(0, 0, 0, colorA);
                }
            }
            else if(status == 3)
            {
                // Alpha rises 0.5 per second, so each fade takes about two seconds.
                colorA += Time.deltaTime * 0.5f;
                fade.color = new Color(0, 0, 0, colorA);
                if(colorA >= 1)
                {
                  
                    SetFinal();
                }
            }
            else if(status == 4)
            {
                colorA -= Time.deltaTime * 0.5f;
                fade.color = new Color(0, 0, 0, colorA);
                if(colorA <= 0)
                {
                    status = 5;
                    fade.color = new Color(0, 0, 0, 0);
                    fade.raycastTarget = true;
                    fade.gameObject.SetActive(false);
                }
            }
        }
    }
}
