// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing; Unity cannot run
// here and nothing is drawn): the volume, profile and effect settings are plain holders.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing {
   public class ParameterOverride<T> {
      public T value;
   }
   public class FloatParameter : ParameterOverride<float> { }

   public class PostProcessEffectSettings : ScriptableObject {
      public bool active = true;
   }
   public class ColorGrading : PostProcessEffectSettings {
      public FloatParameter saturation = new FloatParameter();
   }
   public class DepthOfField : PostProcessEffectSettings { }

   public class PostProcessProfile : ScriptableObject {
      public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();
      public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings {
         foreach (PostProcessEffectSettings s in settings) if (s is T t) { outSetting = t; return true; }
         outSetting = null;
         return false;
      }
      public T GetSetting<T>() where T : PostProcessEffectSettings { TryGetSettings(out T s); return s; }
      public T AddSettings<T>() where T : PostProcessEffectSettings { T s = CreateInstance<T>(); settings.Add(s); return s; }
   }
   public class PostProcessVolume : MonoBehaviour {
      /// <summary>
      /// Unity's profile getter copies sharedProfile on first read; here the two are separate
      /// fields and profile stays null until set.
      /// </summary>
      public PostProcessProfile profile;
      public PostProcessProfile sharedProfile;
   }
}
