/*
 * A sound source that a Distract component can pause and resume, with volume fading by distance to
 * the hero.
 */
using UnityEngine;
using UnityEngine.AI;

public class PlayerAudioObj : MonoBehaviour, InterfaceDistractObj
{
    public GameObject distractObj;
    public AudioSource audioSource;
    public Animator an;
    private bool isPaused;
    private float maxVolume;
    void Start()
    {
        distractObj.GetComponent<Distract>().SetObj(this);

        // The volume ceiling is half the saved volumeSFX setting.
        maxVolume = 0.5f * Singleton<Saves>.use.saveF("volumeSFX");
    }

    public void DoAction()
    {
        if (!isPaused)
        {
            isPaused = true;

            // Pausing also freezes the animator.
            an.speed = 0;
            audioSource.Pause();
        }
        else
        {
            an.speed = 1;
            audioSource.Play();

            isPaused = false;
        }
    }

    void Update()
    {
        float dist = Vector3.Distance(transform.position, Main.gameplay.hero.transform.position);

        // Audible only within 10 units and less than 3 units of height difference; volume falls
        // linearly, so a setting of 1 at 4 units gives 0.5 × 0.6 = 0.3.
        if (dist < 10 && Mathf.Abs(transform.position.y - Main.gameplay.hero.transform.position.y) < 3f)
        {
            audioSource.volume = maxVolume * ((10f - dist) * 0.1f);
        }
        else
        {
            audioSource.volume = 0f;
        }
    }
}
