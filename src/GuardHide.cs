/*
 * When triggered, takes the robber's Guard out of patrol and hides both its skin mesh and its
 * field-of-view object.
 */
using UnityEngine;
using UnityEngine.AI;

public class GuardHide : MonoBehaviour, InterfaceDistractObj
{
    public GameObject robber;
    public void DoAction()
    {
        robber.GetComponent<Guard>().patrolMode = false;
        robber.GetComponent<Guard>().skinMesh.SetActive(false);
        robber.GetComponent<Guard>().fieldOfView.gameObject.SetActive(false);
    }
}
