// Stand-in for Unity's audio (Unity cannot run here; there is no sound device): an AudioSource keeps
// its clip, volume and play state, and remembers the last clip played once.
namespace UnityEngine {
   public class AudioSource : Behaviour {
      bool playing;
      public AudioClip clip { get; set; }
      public float volume { get; set; } = 1f;
      public bool loop { get; set; }
      public bool playOnAwake { get; set; } = true;
      public float time { get; set; }
      public bool isPlaying { get { return playing; } }
      /// <summary>The last clip played with PlayOneShot, and its volume.</summary>
      public AudioClip lastOneShot { get; private set; }
      public float lastOneShotVolume { get; private set; }
      public int oneShots { get; private set; }

      public void Play() { playing = true; time = 0f; }
      public void Stop() { playing = false; time = 0f; }
      public void Pause() { playing = false; }
      public void PlayOneShot(AudioClip c, float volumeScale) { lastOneShot = c; lastOneShotVolume = volumeScale; oneShots++; }
   }

   public class AudioListener : Behaviour { }
}
