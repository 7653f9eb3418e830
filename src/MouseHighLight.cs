/*
 * Gives every object in arrH a faint white emission while the mouse is over this object and turns
 * it off on exit. Start caches one material per object, and enter and exit switch all of them
 * together.
 */
using UnityEngine;


public class MouseHighLight : MonoBehaviour
{
    private static readonly int EmissionColor = Shader.PropertyToID("_EmissionColor");
    private Color finalColor;
    private Color baseColor;

    public GameObject[] arrH;
    private Material[] mat;
    /// <summary>
    /// Loop counter shared by all three methods.
    /// </summary>
    private int i;
    private int countOfObjects;

    void Start()
    {
        // arrH is read only here; objects added to it later get no glow.
        countOfObjects = arrH.Length;
        mat = new Material[countOfObjects];
        for (i = 0; i < countOfObjects; i++)
        {
            mat[i] = arrH[i].GetComponent<Renderer>().material;
        }

        baseColor = Color.white;
        // White scaled by the linear-to-gamma value of 0.05 gives a dim glow.
        finalColor = baseColor * Mathf.LinearToGammaSpace(0.05f);
    }

    void OnMouseEnter()
    {
        for (i = 0; i < countOfObjects; i++)
        {
            mat[i].EnableKeyword("_EMISSION");
            mat[i].SetColor(EmissionColor, finalColor);
        }
    }

    void OnMouseExit()
    {
        for (i = 0; i < countOfObjects; i++)
        {
            mat[i].DisableKeyword("_EMISSION");
        }
    }
}
