// Stand-in for UnityEngine.Transform and RectTransform (Unity cannot run here): the hierarchy with
// local and world position, rotation and scale kept consistent through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
   public enum Space { World, Self }

   public class Transform : Component, IEnumerable {
      internal Transform parentT;
      internal readonly List<Transform> children = new List<Transform>();
      Vector3 localPos = Vector3.zero;
      Quaternion localRot = Quaternion.identity;
      Vector3 localScl = Vector3.one;

      public bool hasChanged { get; set; }
      public Transform parent { get { return parentT; } set { SetParent(value, true); } }
      public Transform root { get { Transform t = this; while (t.parentT != null) t = t.parentT; return t; } }
      public int childCount { get { return children.Count; } }

      public Vector3 localPosition { get { return localPos; } set { localPos = value; hasChanged = true; } }
      public Quaternion localRotation { get { return localRot; } set { localRot = value.normalized; hasChanged = true; } }
      public Vector3 localScale { get { return localScl; } set { localScl = value; hasChanged = true; } }
      public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

      public Vector3 position {
         get { return parentT == null ? localPos : parentT.TransformPoint(localPos); }
         set { localPosition = parentT == null ? value : parentT.InverseTransformPoint(value); }
      }
      public Quaternion rotation {
         get { return parentT == null ? localRot : parentT.rotation * localRot; }
         set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
      }
      public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
      public Vector3 lossyScale { get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); } }

      public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

      public Vector3 TransformPoint(Vector3 p) {
         Vector3 local = localPos + localRot * Vector3.Scale(localScl, p);
         return parentT == null ? local : parentT.TransformPoint(local);
      }
      public Vector3 InverseTransformPoint(Vector3 p) {
         Vector3 inParent = parentT == null ? p : parentT.InverseTransformPoint(p);
         Vector3 v = Quaternion.Inverse(localRot) * (inParent - localPos);
         return new Vector3(Div(v.x, localScl.x), Div(v.y, localScl.y), Div(v.z, localScl.z));
      }
      static float Div(float a, float b) { return b == 0f ? 0f : a / b; }
      public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

      public void Translate(Vector3 t) { Translate(t, Space.Self); }
      public void Translate(Vector3 t, Space space) { position += space == Space.Self ? TransformDirection(t) : t; }
      public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
      public void Rotate(Vector3 euler) { Rotate(euler, Space.Self); }
      public void Rotate(Vector3 euler, Space space) {
         Quaternion q = Quaternion.Euler(euler);
         if (space == Space.Self) localRotation = localRot * q;
         else rotation = q * rotation;
      }

      public void SetParent(Transform p) { SetParent(p, true); }
      public void SetParent(Transform p, bool worldPositionStays) {
         // Only the transform itself is refused as its own parent; Unity also refuses a parent
         // that is one of its descendants.
         if (p == this) return;
         GameObject go = gameObject;
         bool wasActive = go != null && go.activeInHierarchy;
         List<GameObject> before = wasActive ? Loop.ActiveSubtree(go) : null;
         Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
         if (parentT != null) parentT.children.Remove(this);
         parentT = p;
         if (p != null) p.children.Add(this);
         if (worldPositionStays) {
            position = wp; rotation = wr;
            Vector3 ps = p == null ? Vector3.one : p.lossyScale;
            localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
         }
         if (go != null) {
            bool nowActive = go.activeInHierarchy;
            if (nowActive && !wasActive) Loop.Activate(go);
            else if (!nowActive && wasActive) Loop.Deactivate(before);
         }
      }

      /// <summary>
      /// An index out of range throws the List exception here; Unity throws a UnityException saying
      /// the child is out of bounds.
      /// </summary>
      public Transform GetChild(int index) { return children[index]; }
      public Transform Find(string n) {
         Transform cur = this;
         foreach (string part in n.Split('/')) {
            Transform next = null;
            foreach (Transform c in cur.children) if (c.name == part) { next = c; break; }
            if (next == null) return null;
            cur = next;
         }
         return cur;
      }
      public void SetSiblingIndex(int i) {
         if (parentT == null) return;
         parentT.children.Remove(this);
         parentT.children.Insert(Mathf.Clamp(i, 0, parentT.children.Count), this);
      }
      public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }

      internal void CopyLocal(Transform from) { localPos = from.localPos; localRot = from.localRot; localScl = from.localScl; }
   }

   public class RectTransform : Transform {
      public Vector2 anchoredPosition { get { return (Vector2)localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
      /// <summary>
      /// sizeDelta, the anchors and the offsets are separate fields that never affect each other or
      /// the position; in Unity offsetMin and offsetMax follow from anchoredPosition, sizeDelta,
      /// the anchors and the pivot, so setting one moves the others.
      /// </summary>
      public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
      public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
      public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
      public Vector2 offsetMin { get; set; }
      public Vector2 offsetMax { get; set; }
   }
}
