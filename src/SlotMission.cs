/*
 * Controls one mission marker on the map. Init, called once by Map.init, adds a gold overlay image
 * and a hint bubble as children. SetLevel, called on every OpenMap, shows the marker only once its
 * mission is unlocked. It hides the bubble after the next mission unlocks, or for mission 13 after
 * the stolenbike save is set. A gold-completed mission shows the overlay and makes the marker's
 * own image transparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotMission : MonoBehaviour  {
    public Map map;
    public int id;

    private GameObject goldCircle;

    private GameObject bubble;

    public void Init()
    {
        goldCircle = new GameObject();
        goldCircle.transform.SetParent(transform);
        goldCircle.AddComponent<Image>();
        // The sprite name pads the id to four digits, for example id 7 loads icMapFull0007 and id
        // 12 loads icMapFull0012.
        if (id < 10)
        {
            goldCircle.GetComponent<Image>().sprite =
                Resources.Load<Sprite>("Textures/UI/map/icMapFull000" + id.ToString());
        }
        else
        {
            goldCircle.GetComponent<Image>().sprite =
                Resources.Load<Sprite>("Textures/UI/map/icMapFull00" + id.ToString());
        }

        // The new object is placed at the marker's centre at unit scale, and then sized to its
        // sprite, so it lines up over the marker.
        goldCircle.GetComponent<RectTransform>().localPosition = Vector3.zero;
        goldCircle.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);

        goldCircle.GetComponent<Image>().SetNativeSize();

        // + bubble
        bubble = Instantiate(Resources.Load("Prefabs/UI/Map/BubbleAn"), transform, false) as GameObject;
    }

    public void SetLevel()
    {
        if (Singleton<Saves>.use.save("slotMission" + id.ToString()) > 0)
        {
            gameObject.SetActive(true);

            // For ids below 13, the bubble goes away once the next mission is unlocked, for
            // example mission 3 hides it when slotMission4 is above zero.
            if (id < 13)
            {
                if (Singleton<Saves>.use.save("slotMission" + (id + 1).ToString()) > 0)
                {
                    bubble.SetActive(false);
                }
            }

            if (id == 13 && Singleton<Saves>.use.save("stolenbike") == 1)
            {
                bubble.SetActive(false);
            }


            if (Singleton<Saves>.use.save("goldMission" + id.ToString()) == 1)
            {
                goldCircle.SetActive(true);
                // The base marker image is made fully transparent, so only the gold overlay shows.
                gameObject.GetComponent<Image>().color = new Color(0, 0, 0, 0);
                bubble.SetActive(false);
            }
            else
            {
                goldCircle.SetActive(false);
                gameObject.GetComponent<Image>().color = new Color(1, 1, 1, 1);
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public void ToClick() {
        map.OpenMissionPreview (id);
    }
}
