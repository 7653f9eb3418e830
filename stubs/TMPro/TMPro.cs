// Stand-in for TextMesh Pro (TMPro; Unity cannot run here and nothing is drawn): text components keep
// their text, font and colour; preferredHeight comes from a plain measure of lines and characters
// at the font size.
using UnityEngine;

namespace TMPro {
   public class TMP_FontAsset : ScriptableObject { }

   public class TMP_Text : UnityEngine.UI.MaskableGraphic {
      string value = "";
      public string text { get { return value; } set { this.value = value ?? ""; } }
      public TMP_FontAsset font { get; set; }
      public float fontSize { get; set; } = 36f;
      public float lineSpacing { get; set; }

      int Lines() {
         float width = ((RectTransform)transform).sizeDelta.x;
         int perLine = width > 0f ? Mathf.Max(1, (int)(width / (fontSize * 0.5f))) : int.MaxValue;
         int lines = 0;
         foreach (string l in value.Split('\n')) lines += Mathf.Max(1, (l.Length + perLine - 1) / perLine);
         return lines;
      }
      public float preferredHeight { get { return Lines() * fontSize * 1.2f; } }
   }
   public class TextMeshProUGUI : TMP_Text { }
}
