// Stand-in for Unity UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems; Unity cannot
// run here and nothing is drawn): graphics, buttons, sliders and canvases are plain holders of the
// values set on them; a button's or slider's events run the listeners when the host or a test
// clicks or drags (Button.onClick.Invoke, Slider.value).
using System;
using System.Collections.Generic;

namespace UnityEngine.Events {
   public delegate void UnityAction();
   public delegate void UnityAction<T0>(T0 arg0);

   public class UnityEvent {
      readonly List<UnityAction> listeners = new List<UnityAction>();
      public void AddListener(UnityAction a) { listeners.Add(a); }
      public void RemoveListener(UnityAction a) { listeners.Remove(a); }
      public void RemoveAllListeners() { listeners.Clear(); }
      public void Invoke() { foreach (UnityAction a in listeners.ToArray()) a(); }
   }
   public class UnityEvent<T0> {
      readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
      public void AddListener(UnityAction<T0> a) { listeners.Add(a); }
      public void RemoveListener(UnityAction<T0> a) { listeners.Remove(a); }
      public void RemoveAllListeners() { listeners.Clear(); }
      public void Invoke(T0 v) { foreach (UnityAction<T0> a in listeners.ToArray()) a(v); }
   }
}

namespace UnityEngine {
   public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }

   public class Canvas : Behaviour {
      public RenderMode renderMode { get; set; }
      public int sortingOrder { get; set; }
      public bool overrideSorting { get; set; }
      public Camera worldCamera { get; set; }
      public float planeDistance { get; set; } = 100f;
      public float scaleFactor { get; set; } = 1f;
      public bool pixelPerfect { get; set; }
      public static void ForceUpdateCanvases() { }
   }
   public class CanvasGroup : Behaviour {
      public float alpha { get; set; } = 1f;
      public bool interactable { get; set; } = true;
      public bool blocksRaycasts { get; set; } = true;
   }
   public class CanvasRenderer : Component { }

   public static class RectTransformUtility {
      /// <summary>Screen point to the rectangle's local plane (an overlay canvas: screen pixels map one to one).</summary>
      public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint) {
         localPoint = (Vector2)rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, rect.position.z));
         return true;
      }
      public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam) {
         ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out Vector2 p);
         return rect.rect.Contains(p);
      }
   }
}

namespace UnityEngine.UI {
   using UnityEngine.Events;

   public class UIBehaviour : MonoBehaviour { }

   public class Graphic : UIBehaviour {
      public Color color { get; set; } = Color.white;
      public Material material { get; set; }
      public bool raycastTarget { get; set; } = true;
      public RectTransform rectTransform { get { return (RectTransform)transform; } }
      public Canvas canvas { get { return gameObject.GetComponentInParent<Canvas>(); } }
      public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { Color c = color; c.a = alpha; color = c; }
      public void CrossFadeColor(Color target, float duration, bool ignoreTimeScale, bool useAlpha) { color = target; }
      public virtual void SetAllDirty() { }
      public void SetNativeSize() { }
   }
   public class MaskableGraphic : Graphic { public bool maskable { get; set; } = true; }

   public class Image : MaskableGraphic {
      public enum Type { Simple, Sliced, Tiled, Filled }
      public enum FillMethod { Horizontal, Vertical, Radial90, Radial180, Radial360 }
      public Sprite sprite { get; set; }
      public Sprite overrideSprite { get; set; }
      public Type type { get; set; }
      public FillMethod fillMethod { get; set; }
      public float fillAmount { get; set; } = 1f;
      public bool fillClockwise { get; set; } = true;
      public bool preserveAspect { get; set; }
   }
   public class RawImage : MaskableGraphic {
      public Texture texture { get; set; }
      public Rect uvRect { get; set; }
   }
   public class Text : MaskableGraphic {
      public string text { get; set; } = "";
      public Font font { get; set; }
      public int fontSize { get; set; } = 14;
      public TextAnchor alignment { get; set; }
   }
   public class Outline : UIBehaviour { public Color effectColor { get; set; } }
   public class Shadow : UIBehaviour { public Color effectColor { get; set; } }
   public class Mask : UIBehaviour { public bool showMaskGraphic { get; set; } }

   public class Selectable : UIBehaviour {
      public bool interactable { get; set; } = true;
      public Graphic targetGraphic { get; set; }
      public void Select() { }
   }
   public class Button : Selectable {
      public class ButtonClickedEvent : UnityEvent { }
      public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
   }
   public class Toggle : Selectable {
      public class ToggleEvent : UnityEvent<bool> { }
      bool on;
      public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
      public bool isOn { get { return on; } set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
   }
   public class Slider : Selectable {
      public class SliderEvent : UnityEvent<float> { }
      float current;
      public SliderEvent onValueChanged { get; set; } = new SliderEvent();
      public float minValue { get; set; }
      public float maxValue { get; set; } = 1f;
      public bool wholeNumbers { get; set; }
      public float normalizedValue { get { return maxValue == minValue ? 0f : (current - minValue) / (maxValue - minValue); } set { this.value = minValue + value * (maxValue - minValue); } }
      public float value {
         get { return current; }
         set {
            float v = Mathf.Clamp(value, minValue, maxValue);
            if (wholeNumbers) v = Mathf.Round(v);
            if (v == current) return;
            current = v;
            onValueChanged.Invoke(v);
         }
      }
      public void SetValueWithoutNotify(float v) { current = Mathf.Clamp(v, minValue, maxValue); }
   }
   public class Scrollbar : Selectable { public float value { get; set; } public float size { get; set; } }
   public class ScrollRect : UIBehaviour {
      public RectTransform content { get; set; }
      public float verticalNormalizedPosition { get; set; } = 1f;
      public float horizontalNormalizedPosition { get; set; }
      public bool vertical { get; set; } = true;
      public bool horizontal { get; set; } = true;
   }
   public class InputField : Selectable { public string text { get; set; } = ""; }

   public class CanvasScaler : UIBehaviour {
      public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
      public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
      public ScaleMode uiScaleMode { get; set; }
      public ScreenMatchMode screenMatchMode { get; set; }
      public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
      public float matchWidthOrHeight { get; set; }
      public float scaleFactor { get; set; } = 1f;
   }
   public class GraphicRaycaster : UIBehaviour { }
   public class LayoutElement : UIBehaviour { public float preferredHeight { get; set; } = -1f; public float preferredWidth { get; set; } = -1f; }
   public class ContentSizeFitter : UIBehaviour { }
   public class VerticalLayoutGroup : UIBehaviour { public float spacing { get; set; } }
   public class HorizontalLayoutGroup : UIBehaviour { public float spacing { get; set; } }
   public class GridLayoutGroup : UIBehaviour { }
   public static class LayoutRebuilder {
      public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
      public static void MarkLayoutForRebuild(RectTransform rect) { }
   }
}

namespace UnityEngine {
   public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}

namespace UnityEngine.EventSystems {
   public class BaseEventData { }
   public enum PointerEventButton { Left, Right, Middle }
   public class PointerEventData : BaseEventData {
      public enum InputButton { Left, Right, Middle }
      public PointerEventData(EventSystem eventSystem) { }
      public InputButton button { get; set; }
      public Vector2 position { get; set; }
      public Vector2 delta { get; set; }
      public GameObject pointerEnter { get; set; }
      public GameObject pointerPress { get; set; }
      public int clickCount { get; set; } = 1;
   }
   public interface IEventSystemHandler { }
   public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
   public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
   public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
   public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
   public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
   public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
   public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
   public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }

   /// <summary>IsPointerOverGameObject answers whether the host put the pointer over the UI (Input.pointerOverUI).</summary>
   public class EventSystem : UnityEngine.UI.UIBehaviour {
      static EventSystem instance;
      public static EventSystem current { get { return instance != null ? instance : Object.FindObjectOfType<EventSystem>(); } set { instance = value; } }
      public GameObject currentSelectedGameObject { get; private set; }
      public bool sendNavigationEvents { get; set; } = true;
      public bool IsPointerOverGameObject() { return Input.pointerOverUI; }
      public bool IsPointerOverGameObject(int pointerId) { return Input.pointerOverUI; }
      public void SetSelectedGameObject(GameObject go) { currentSelectedGameObject = go; }
   }
   public class StandaloneInputModule : UnityEngine.UI.UIBehaviour { }
   public class EventTrigger : MonoBehaviour { }
}
