/*
 * Gives thingObj's material a faint white emission while the mouse is over this object and turns
 * emission off when it leaves.
 */
using UnityEngine;

public class MouseEasyHighLight : MonoBehaviour
{
    public GameObject thingObj;

    private Color finalColor;
    private Color baseColor;
    private readonly int EmissionColor = Shader.PropertyToID("_EmissionColor");
    private Material mat;

    void Start()
    {
        mat = thingObj.GetComponent<Renderer>().material;

        baseColor = Color.white;
        // White scaled by the linear-to-gamma value of 0.05 gives a dim glow.
        finalColor = baseColor * Mathf.LinearToGammaSpace(0.05f);
    }
    void OnMouseEnter()
    {
        mat.EnableKeyword("_EMISSION");
        mat.SetColor(EmissionColor, finalColor);
    }

    void OnMouseExit()
    {
        mat.DisableKeyword("_EMISSION");
    }
}
