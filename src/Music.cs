/*
 * Plays the background music on one looping AudioSource that lives across scene loads. MusicStart
 * loads a track from Resources under "Music/" and plays it at the current volume, so a track that
 * should rise from silence is followed by SetFadeUp. SetFadeUp moves the volume up to maxVolume
 * and SetFadeDown moves it down to 0, one step per frame in Update, at fadeSpeed volume units per
 * second; a newer fade replaces the running one, and the track keeps playing at volume 0 after a
 * fade down. MusicStop stops the track and any fade. maxVolume starts as the saved volumeMusic,
 * and the menu slider changes both it and the source's volume. Init must run after Saves is
 * ready, from InitiatorGame.
 */
using UnityEngine;

public class Music : Singleton<Music> {
   public AudioSource musicSource;
   public float maxVolume;

   /// <summary>
   /// Volume change per second while fading, so a full fade from 1 to 0 takes one second.
   /// </summary>
   const float fadeSpeed = 1f;
   /// <summary>
   /// 1 while fading up, -1 while fading down, and 0 otherwise.
   /// </summary>
   int fadeMode;

   public void Init() {
      SetUse(this);
      this.gameObject.name = "[MUSIC]";

      musicSource = this.gameObject.AddComponent<AudioSource>();
      musicSource.loop = true;
      musicSource.playOnAwake = false;
      // Silent until the first SetFadeUp.
      musicSource.volume = 0f;

      maxVolume = Saves.use.saveF("volumeMusic");
      fadeMode = 0;
   }

   /// <summary>
   /// Starts the named track from its beginning; for example "bgWorld" loads "Music/bgWorld".
   /// </summary>
   public void MusicStart(string n) {
      musicSource.clip = Resources.Load<AudioClip>("Music/" + n);
      musicSource.Play();
   }

   public void MusicStop() {
      fadeMode = 0;
      musicSource.Stop();
   }

   public void SetFadeUp() {
      fadeMode = 1;
   }

   public void SetFadeDown() {
      fadeMode = -1;
   }

   void Update() {
      if (fadeMode == 1) {
         musicSource.volume = Mathf.MoveTowards(musicSource.volume, maxVolume, fadeSpeed * Time.deltaTime);
         if (Mathf.Approximately(musicSource.volume, maxVolume)) {
            fadeMode = 0;
         }
      } else if (fadeMode == -1) {
         musicSource.volume = Mathf.MoveTowards(musicSource.volume, 0f, fadeSpeed * Time.deltaTime);
         if (Mathf.Approximately(musicSource.volume, 0f)) {
            fadeMode = 0;
         }
      }
   }
}
