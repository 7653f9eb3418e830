// Stand-in for Unity UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems; Unity cannot
// run here and nothing is drawn): graphics and canvases are plain holders of the values set on them.
// The game imports UnityEngine.Events without using any member of it: that namespace holds only a
// placeholder, so the import resolves.
using System;

namespace UnityEngine.Events { internal static class Placeholder { } }

namespace UnityEngine {
   public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

   public class Canvas : Behaviour {
      public RenderMode renderMode { get; set; }
      public int sortingOrder { get; set; }
      public Camera worldCamera { get; set; }
   }

   public static class RectTransformUtility {
      /// <summary>Screen point to the rectangle's local plane (an overlay canvas: screen pixels map one to one).</summary>
      public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint) {
         localPoint = (Vector2)rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z));
         return true;
      }
   }
}

namespace UnityEngine.UI {
   public class UIBehaviour : MonoBehaviour { }

   public class Graphic : UIBehaviour {
      public Color color { get; set; } = Color.white;
      public bool raycastTarget { get; set; } = true;
      public void SetNativeSize() { }
   }
   public class MaskableGraphic : Graphic { }

   public class Image : MaskableGraphic {
      public Sprite sprite { get; set; }
      public float fillAmount { get; set; } = 1f;
   }
   public class RawImage : MaskableGraphic { }

   public class CanvasScaler : UIBehaviour {
      public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
   }
   public class GraphicRaycaster : UIBehaviour { }
}

namespace UnityEngine.EventSystems {
   /// <summary>IsPointerOverGameObject answers whether the host put the pointer over the UI (Input.pointerOverUI).</summary>
   public class EventSystem : UnityEngine.UI.UIBehaviour {
      public bool IsPointerOverGameObject() { return Input.pointerOverUI; }
   }
}
