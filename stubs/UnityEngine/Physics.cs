// Stand-in for Unity's physics (Unity cannot run here; its physics engine is not rebuilt): colliders
// are boxes in world space (a BoxCollider by its center and size, a capsule by its radius,
// any other by its object's scale), Raycast and OverlapSphere test the enabled ones (a ray misses the
// colliders it starts inside, as Unity's does), trigger messages are sent when two begin or stop
// overlapping (one of them a trigger, one with a Rigidbody, not both on the same Rigidbody, as Unity
// asks), and the mouse messages go to the collider under Camera.main's mouse ray.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
   public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
   public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

   public class Collider : Component {
      bool isEnabled = true;
      public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
      public bool isTrigger { get; set; }
      public Rigidbody attachedRigidbody { get { return gameObject.GetComponentInParent<Rigidbody>(); } }
      public virtual Bounds bounds { get { return WorldBox(Vector3.zero, Vector3.one); } }
      protected Bounds WorldBox(Vector3 center, Vector3 size) {
         Bounds b = new Bounds(transform.TransformPoint(center), Vector3.zero);
         for (int i = 0; i < 8; i++) {
            Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
            b.Encapsulate(transform.TransformPoint(corner));
         }
         return b;
      }
   }
   public class BoxCollider : Collider {
      public Vector3 center { get; set; } = Vector3.zero;
      public Vector3 size { get; set; } = Vector3.one;
      public override Bounds bounds { get { return WorldBox(center, size); } }
   }
   public class CapsuleCollider : Collider {
      public Vector3 center { get; set; }
      public float radius { get; set; } = 0.5f;
      public float height { get; set; } = 2f;
      /// <summary>
      /// The box always runs along local Y and uses height even below twice the radius, where
      /// Unity's capsule would become a sphere of that radius.
      /// </summary>
      public override Bounds bounds { get { return WorldBox(center, new Vector3(radius * 2f, height, radius * 2f)); } }
   }

   public class Rigidbody : Component {
      public bool isKinematic { get; set; }
      public bool useGravity { get; set; } = true;
      /// <summary>
      /// AddForce, AddTorque and WakeUp do nothing and no body ever moves here, whereas in Unity
      /// they change the body's motion.
      /// </summary>
      public void AddForce(Vector3 force, ForceMode mode) { }
      public void AddTorque(Vector3 torque, ForceMode mode) { }
      public void WakeUp() { }
   }

   public struct RaycastHit {
      public Collider collider { get; internal set; }
      public Vector3 point { get; internal set; }
      public Vector3 normal { get; internal set; }
      public float distance { get; internal set; }
      public Transform transform { get { return rigidbody != null ? rigidbody.transform : collider != null ? collider.transform : null; } }
      public Rigidbody rigidbody { get { return collider != null ? collider.attachedRigidbody : null; } }
   }

   public struct LayerMask {
      int mask;
      public static implicit operator int(LayerMask m) { return m.mask; }
      /// <summary>What the inspector sets on a prefab's or a scene's layer mask field.</summary>
      public static implicit operator LayerMask(int v) { return new LayerMask { mask = v }; }
   }

   public static class Physics {
      public const int DefaultRaycastLayers = ~4;
      public const int AllLayers = -1;
      public static bool queriesHitTriggers { get; set; } = true;

      static IEnumerable<Collider> Colliders() {
         foreach (GameObject g in Loop.AllObjects()) {
            if (!g.activeInHierarchy) continue;
            foreach (Component c in g.components) if (c is Collider col && col.enabled && !col.destroyed) yield return col;
         }
      }

      internal static bool RaycastOne(Collider c, Ray ray, float max, out RaycastHit hit) {
         hit = default(RaycastHit);
         if (c.bounds.Contains(ray.origin) || !c.bounds.IntersectRay(ray, out float d) || d > max) return false;
         // The normal is the reversed ray direction, not the surface normal of the face hit as in
         // Unity.
         hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
         return true;
      }

      public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) {
         List<RaycastHit> hits = new List<RaycastHit>();
         bool triggers = q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
         foreach (Collider c in Colliders()) {
            if ((layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && !triggers)) continue;
            if (RaycastOne(c, ray, maxDistance, out RaycastHit h)) hits.Add(h);
         }
         return hits.OrderBy(h => h.distance).ToArray();
      }
      public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) {
         RaycastHit[] all = RaycastAll(ray, maxDistance, layerMask, q);
         hit = all.Length > 0 ? all[0] : default(RaycastHit);
         return all.Length > 0;
      }
      public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) {
         return Raycast(new Ray(origin, direction), out hit, maxDistance, layerMask);
      }
      public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers) {
         return Raycast(new Ray(origin, direction), out RaycastHit h, maxDistance, layerMask);
      }
      public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers, QueryTriggerInteraction q = QueryTriggerInteraction.UseGlobal) {
         // The QueryTriggerInteraction argument and queriesHitTriggers are ignored, so triggers
         // are always returned, unlike Unity.
         return Colliders().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0 && (c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius).ToArray();
      }

      // ---- triggers and mouse messages, run each frame by the loop ----
      static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
      static Collider underMouse, pressed;

      internal static void Step() {
         Mouse();
         List<Collider> all = Colliders().ToList();
         HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
         for (int i = 0; i < all.Count; i++) {
            for (int j = i + 1; j < all.Count; j++) {
               Collider a = all[i], b = all[j];
               // Pairs without a trigger are skipped, so no OnCollision messages are ever sent,
               // although Unity sends them for two solid colliders touching.
               if (!a.isTrigger && !b.isTrigger) continue;
               if (a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
               if (a.attachedRigidbody == b.attachedRigidbody) continue;
               if (a.bounds.Intersects(b.bounds)) now.Add(a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a));
            }
         }
         foreach (var p in now) if (!touching.Contains(p)) Pair(p, "OnTriggerEnter");
         foreach (var p in touching) if (!now.Contains(p) && p.Item1 && p.Item2) Pair(p, "OnTriggerExit");
         foreach (var p in now) if (touching.Contains(p)) Pair(p, "OnTriggerStay");
         touching = now;
      }
      static void Pair((Collider, Collider) p, string message) {
         SendAll(p.Item1.gameObject, message, p.Item2);
         if (p.Item1 && p.Item2) SendAll(p.Item2.gameObject, message, p.Item1);
      }
      static void SendAll(GameObject g, string message, object arg) {
         if (g == null || g.destroyed) return;
         // Only enabled behaviours get the messages, whereas Unity sends trigger messages to
         // disabled MonoBehaviours too.
         foreach (Component c in g.components.ToList()) if (c is MonoBehaviour m && m.enabled && !m.destroyed) Loop.Send(m, message, arg);
      }

      static void Mouse() {
         Camera cam = Camera.main;
         Collider hit = null;
         if (cam != null && Raycast(cam.ScreenPointToRay(Input.mousePosition), out RaycastHit h, float.PositiveInfinity, DefaultRaycastLayers & cam.cullingMask)) hit = h.collider;
         if (hit != underMouse) {
            if (underMouse) SendAll(underMouse.gameObject, "OnMouseExit", null);
            underMouse = hit;
            if (hit) SendAll(hit.gameObject, "OnMouseEnter", null);
         }
         if (underMouse) SendAll(underMouse.gameObject, "OnMouseOver", null);
         if (Input.GetMouseButtonDown(0) && underMouse) { pressed = underMouse; SendAll(underMouse.gameObject, "OnMouseDown", null); }
         if (Input.GetMouseButtonUp(0) && pressed) {
            SendAll(pressed.gameObject, "OnMouseUp", null);
            if (pressed == underMouse) SendAll(pressed.gameObject, "OnMouseUpAsButton", null);
            pressed = null;
         }
      }
      internal static void Reset() { touching.Clear(); underMouse = null; pressed = null; }
   }
}
