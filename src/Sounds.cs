/*
 * Plays one-shot sound effects on one AudioSource that lives across scene loads. So loads the
 * named clip from Resources under "Sounds/" and plays it once at currentVolume, and So2 plays it
 * at a share of that, so So2("buy", 0.6f) at currentVolume 0.5 plays at 0.3. soundSource.volume
 * carries currentVolume and the share is the PlayOneShot scale; both are set again on every play,
 * because the menu slider may change currentVolume. A clip not in Resources is blank.
 * currentVolume starts as the saved volumeSFX. SetVolumeToAudioObj gives every other AudioSource
 * in the loaded scenes, all but the music's, the volume currentVolume. Init must run after Saves
 * is ready, from InitiatorGame.
 */
using UnityEngine;

public class Sounds : Singleton<Sounds> {
   public AudioSource soundSource;
   public float currentVolume;

   public void Init() {
      SetUse(this);
      this.gameObject.name = "[SOUNDS]";

      soundSource = this.gameObject.AddComponent<AudioSource>();
      soundSource.loop = false;
      soundSource.playOnAwake = false;

      currentVolume = Saves.use.saveF("volumeSFX");
      soundSource.volume = currentVolume;
   }

   public void So(string n) {
      So2(n, 1f);
   }

   /// <summary>
   /// Plays the named effect once at n2 times currentVolume.
   /// </summary>
   public void So2(string n, float n2) {
      AudioClip clip = Resources.Load<AudioClip>("Sounds/" + n);
      soundSource.volume = currentVolume;
      soundSource.PlayOneShot(clip, n2);
   }

   /// <summary>
   /// The menu calls this while its effects slider moves. PlayerAudioObj sources set their own
   /// volume every frame from the saved volumeSFX they read at Start, so they follow the new value
   /// only from their next scene on.
   /// </summary>
   public void SetVolumeToAudioObj() {
      AudioSource musicSource = null;
      if (Music.use != null) {
         musicSource = Music.use.musicSource;
      }
      AudioSource[] sources = FindObjectsOfType<AudioSource>();
      for (int i = 0; i < sources.Length; i++) {
         if (sources[i] != musicSource) {
            sources[i].volume = currentVolume;
         }
      }
   }
}
