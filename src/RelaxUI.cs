/*
 * Full-screen relax menu: it matches the canvas size on Start and returns to the office when
 * closed.
 */
using UnityEngine;
using TMPro;

public class RelaxUI : MonoBehaviour
{

    void Start(){
		GameObject myObj = Main.gameplay.canvasUI;
		float x = myObj.GetComponent<RectTransform>().sizeDelta.x;
		float y = myObj.GetComponent<RectTransform>().sizeDelta.y;
		gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(x, y);

    }

	/// <summary>
	/// Tells the gameplay object the office screen was closed before this menu is removed.
	/// </summary>
	public void CloseBT(){
		Main.gameplay.OfficeRejected();
		Destroy(gameObject);
	}

}
