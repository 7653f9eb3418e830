// Stand-in for TextMesh Pro (TMPro; Unity cannot run here and nothing is drawn): text components keep
// their text, font and colour; preferredHeight and preferredWidth come from a plain measure of lines
// and characters at the font size.
using UnityEngine;

namespace TMPro {
   public enum TextAlignmentOptions { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight, Midline, Justified }
   public enum FontStyles { Normal = 0, Bold = 1, Italic = 2, Underline = 4, UpperCase = 16 }
   public enum TextOverflowModes { Overflow, Ellipsis, Masking, Truncate }

   public class TMP_FontAsset : ScriptableObject { }
   public class TMP_SpriteAsset : ScriptableObject { }

   public class TMP_Text : UnityEngine.UI.MaskableGraphic {
      string value = "";
      public string text { get { return value; } set { this.value = value ?? ""; } }
      public TMP_FontAsset font { get; set; }
      public Material fontSharedMaterial { get; set; }
      public float fontSize { get; set; } = 36f;
      public float fontSizeMin { get; set; } = 18f;
      public float fontSizeMax { get; set; } = 72f;
      public bool enableAutoSizing { get; set; }
      public bool enableWordWrapping { get; set; } = true;
      public bool richText { get; set; } = true;
      public float alpha { get { return color.a; } set { Color c = color; c.a = value; color = c; } }
      public FontStyles fontStyle { get; set; }
      public TextAlignmentOptions alignment { get; set; }
      public TextOverflowModes overflowMode { get; set; }
      public float characterSpacing { get; set; }
      public float lineSpacing { get; set; }
      public int maxVisibleCharacters { get; set; } = 99999;
      public Color faceColor { get { return color; } set { color = value; } }
      public Vector4 margin { get; set; }

      int Lines() {
         float width = ((RectTransform)transform).sizeDelta.x;
         int perLine = width > 0f ? Mathf.Max(1, (int)(width / (fontSize * 0.5f))) : int.MaxValue;
         int lines = 0;
         foreach (string l in value.Split('\n')) lines += Mathf.Max(1, (l.Length + perLine - 1) / perLine);
         return lines;
      }
      public float preferredHeight { get { return Lines() * fontSize * 1.2f; } }
      public float preferredWidth { get { float w = 0f; foreach (string l in value.Split('\n')) w = Mathf.Max(w, l.Length * fontSize * 0.5f); return w; } }
      public Vector2 GetPreferredValues() { return new Vector2(preferredWidth, preferredHeight); }
      public Vector2 GetPreferredValues(string t) { string old = value; value = t; Vector2 r = GetPreferredValues(); value = old; return r; }
      public void ForceMeshUpdate() { }
      public void SetText(string t) { text = t; }
   }
   public class TextMeshProUGUI : TMP_Text { }
   public class TextMeshPro : TMP_Text { }
}
