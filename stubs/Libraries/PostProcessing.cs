// Stand-in for Unity's post-processing stack (UnityEngine.Rendering.PostProcessing; Unity cannot run
// here and nothing is drawn): the volume, profile and effect settings are plain holders.
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing {
   public class ParameterOverride<T> {
      public T value;
      public bool overrideState;
      public static implicit operator T(ParameterOverride<T> p) { return p.value; }
      public void Override(T v) { value = v; overrideState = true; }
   }
   public class FloatParameter : ParameterOverride<float> { }
   public class BoolParameter : ParameterOverride<bool> { }
   public class ColorParameter : ParameterOverride<Color> { }

   public class PostProcessEffectSettings : ScriptableObject {
      public BoolParameter enabled = new BoolParameter { value = true };
      public bool active = true;
   }
   public class ColorGrading : PostProcessEffectSettings {
      public FloatParameter saturation = new FloatParameter();
      public FloatParameter contrast = new FloatParameter();
      public FloatParameter postExposure = new FloatParameter();
      public FloatParameter temperature = new FloatParameter();
      public ColorParameter colorFilter = new ColorParameter { value = Color.white };
   }
   public class DepthOfField : PostProcessEffectSettings {
      public FloatParameter focusDistance = new FloatParameter { value = 10f };
      public FloatParameter aperture = new FloatParameter { value = 5.6f };
      public FloatParameter focalLength = new FloatParameter { value = 50f };
   }
   public class Bloom : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); }
   public class Vignette : PostProcessEffectSettings { public FloatParameter intensity = new FloatParameter(); }

   public class PostProcessProfile : ScriptableObject {
      public List<PostProcessEffectSettings> settings = new List<PostProcessEffectSettings>();
      public bool TryGetSettings<T>(out T outSetting) where T : PostProcessEffectSettings {
         foreach (PostProcessEffectSettings s in settings) if (s is T t) { outSetting = t; return true; }
         outSetting = null;
         return false;
      }
      public T GetSetting<T>() where T : PostProcessEffectSettings { TryGetSettings(out T s); return s; }
      public T AddSettings<T>() where T : PostProcessEffectSettings { T s = CreateInstance<T>(); settings.Add(s); return s; }
      public bool HasSettings<T>() where T : PostProcessEffectSettings { return TryGetSettings(out T s); }
   }
   public class PostProcessVolume : MonoBehaviour {
      public PostProcessProfile profile;
      public PostProcessProfile sharedProfile;
      public bool isGlobal;
      public float weight = 1f;
      public float priority;
   }
   public class PostProcessLayer : MonoBehaviour { }
}
