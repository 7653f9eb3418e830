// Stand-in for Unity's camera, renderers, lights, particles, meshes and gizmos (Unity cannot run
// here; its renderer is not rebuilt). A Camera projects screen points through its transform and the
// Screen size; Render draws nothing but the background colour; the rest are plain holders.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
   public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

   public class Camera : Behaviour {
      public float fieldOfView { get; set; } = 60f;
      public float nearClipPlane { get; set; } = 0.3f;
      public float farClipPlane { get; set; } = 1000f;
      public bool orthographic { get; set; }
      public float orthographicSize { get; set; } = 5f;
      public float depth { get; set; }
      public int cullingMask { get; set; } = -1;
      public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
      public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
      public RenderTexture targetTexture { get; set; }
      public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
      public float aspect { get { return (float)pixelWidth / pixelHeight; } }
      public int pixelWidth { get { return Screen.width; } }
      public int pixelHeight { get { return Screen.height; } }

      /// <summary>The enabled camera tagged MainCamera, else the first enabled camera.</summary>
      public static Camera main {
         get {
            List<Camera> cams = Object.FindObjectsOfType<Camera>().Where(c => c.enabled).ToList();
            return cams.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? cams.FirstOrDefault();
         }
      }
      public static Camera current { get { return main; } }

      public Ray ScreenPointToRay(Vector3 p) {
         float nx = p.x / pixelWidth * 2f - 1f, ny = p.y / pixelHeight * 2f - 1f;
         if (orthographic) {
            Vector3 o = transform.TransformPoint(Vector3.zero) + transform.rotation * new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, 0f);
            return new Ray(o, transform.forward);
         }
         float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
         Vector3 dir = transform.rotation * new Vector3(nx * t * aspect, ny * t, 1f);
         return new Ray(transform.position, dir);
      }
      public Vector3 WorldToScreenPoint(Vector3 w) {
         Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
         if (orthographic) return new Vector3((l.x / (orthographicSize * aspect) + 1f) * 0.5f * pixelWidth, (l.y / orthographicSize + 1f) * 0.5f * pixelHeight, l.z);
         float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
         float z = Mathf.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
         return new Vector3((l.x / (z * t * aspect) + 1f) * 0.5f * pixelWidth, (l.y / (z * t) + 1f) * 0.5f * pixelHeight, l.z);
      }
      public Vector3 WorldToViewportPoint(Vector3 w) { Vector3 s = WorldToScreenPoint(w); return new Vector3(s.x / pixelWidth, s.y / pixelHeight, s.z); }
      public Vector3 ScreenToWorldPoint(Vector3 p) { return ScreenPointToRay(p).GetPoint(p.z); }
      public Vector3 ViewportToWorldPoint(Vector3 p) { return ScreenToWorldPoint(new Vector3(p.x * pixelWidth, p.y * pixelHeight, p.z)); }
      public Ray ViewportPointToRay(Vector3 p) { return ScreenPointToRay(new Vector3(p.x * pixelWidth, p.y * pixelHeight, 0f)); }
      public void CopyFrom(Camera other) {
         fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
         orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
         cullingMask = other.cullingMask; backgroundColor = other.backgroundColor; clearFlags = other.clearFlags;
         transform.position = other.transform.position; transform.rotation = other.transform.rotation;
      }
      public void Render() { Framebuffer.Clear(backgroundColor); }
   }

   public class RenderTexture : Texture {
      public RenderTexture(int w, int h, int depth) { width = w; height = h; }
      public static RenderTexture active { get; set; }
      public bool Create() { return true; }
      public void Release() { }
   }

   public class Renderer : Component {
      Material[] mats = { new Material() };
      bool isEnabled = true;
      public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
      public Material material { get { return mats[0]; } set { mats[0] = value; } }
      public Material sharedMaterial { get { return mats[0]; } set { mats[0] = value; } }
      public Material[] materials { get { return mats; } set { mats = value; } }
      public Material[] sharedMaterials { get { return mats; } set { mats = value; } }
      public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
      public bool isVisible { get { return isEnabled && gameObject.activeInHierarchy; } }
      public Rendering.ShadowCastingMode shadowCastingMode { get; set; }
      public bool receiveShadows { get; set; } = true;
      public int sortingOrder { get; set; }
   }
   public class MeshRenderer : Renderer { }
   public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } }
   public class SpriteRenderer : Renderer { public Sprite sprite { get; set; } public Color color { get; set; } = Color.white; public bool flipX { get; set; } }

   public class LineRenderer : Renderer {
      Vector3[] points = new Vector3[0];
      public int positionCount { get { return points.Length; } set { System.Array.Resize(ref points, value); } }
      public float startWidth { get; set; } = 1f;
      public float endWidth { get; set; } = 1f;
      public Color startColor { get; set; } = Color.white;
      public Color endColor { get; set; } = Color.white;
      public bool useWorldSpace { get; set; } = true;
      /// <summary>An index past positionCount is logged and ignored, as Unity does.</summary>
      public void SetPosition(int i, Vector3 p) {
         if (i < 0 || i >= points.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
         points[i] = p;
      }
      public Vector3 GetPosition(int i) { return points[i]; }
      public void SetPositions(Vector3[] p) { points = (Vector3[])p.Clone(); }
      public void SetVertexCount(int n) { positionCount = n; }
      public void SetWidth(float s, float e) { startWidth = s; endWidth = e; }
   }

   public class Mesh : Object {
      public Vector3[] vertices { get; set; } = new Vector3[0];
      public int[] triangles { get; set; } = new int[0];
      public Vector3[] normals { get; set; } = new Vector3[0];
      public Vector2[] uv { get; set; } = new Vector2[0];
      public Color[] colors { get; set; } = new Color[0];
      public Bounds bounds { get; set; }
      public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; normals = new Vector3[0]; uv = new Vector2[0]; }
      public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
      public void RecalculateBounds() {
         if (vertices.Length == 0) { bounds = new Bounds(); return; }
         Bounds b = new Bounds(vertices[0], Vector3.zero);
         foreach (Vector3 v in vertices) b.Encapsulate(v);
         bounds = b;
      }
      public void SetVertices(List<Vector3> v) { vertices = v.ToArray(); }
      public void SetTriangles(int[] t, int submesh) { triangles = t; }
   }
   public class MeshFilter : Component {
      public Mesh mesh { get; set; } = new Mesh();
      public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
   }

   public enum LightType { Spot, Directional, Point, Area }
   public enum LightShadows { None, Hard, Soft }
   public class Light : Behaviour {
      public float intensity { get; set; } = 1f;
      public float range { get; set; } = 10f;
      public float spotAngle { get; set; } = 30f;
      public Color color { get; set; } = Color.white;
      public LightType type { get; set; } = LightType.Point;
      public LightShadows shadows { get; set; }
   }

   public class ParticleSystem : Component {
      bool playing;
      public bool isPlaying { get { return playing; } }
      public bool isStopped { get { return !playing; } }
      public void Play() { playing = true; }
      public void Play(bool withChildren) { playing = true; }
      public void Stop() { playing = false; }
      public void Stop(bool withChildren) { playing = false; }
      public void Pause() { playing = false; }
      public void Clear() { }
      public void Emit(int count) { }
      public MainModule main { get { return new MainModule(this); } }
      public EmissionModule emission { get { return new EmissionModule(this); } }
      internal float rate = 10f;
      internal Color startColorValue = Color.white;
      public struct MainModule {
         ParticleSystem owner;
         internal MainModule(ParticleSystem p) { owner = p; }
         public MinMaxGradient startColor { get { return new MinMaxGradient(owner.startColorValue); } set { owner.startColorValue = value.color; } }
         public bool loop { get; set; }
      }
      public struct EmissionModule {
         ParticleSystem owner;
         internal EmissionModule(ParticleSystem p) { owner = p; }
         public bool enabled { get { return owner.rate > 0f; } set { } }
         public MinMaxCurve rateOverTime { get { return new MinMaxCurve(owner.rate); } set { owner.rate = value.constant; } }
      }
      public struct MinMaxCurve {
         public float constant;
         public MinMaxCurve(float c) { constant = c; }
         public static implicit operator MinMaxCurve(float c) { return new MinMaxCurve(c); }
      }
      public struct MinMaxGradient {
         public Color color;
         public MinMaxGradient(Color c) { color = c; }
         public static implicit operator MinMaxGradient(Color c) { return new MinMaxGradient(c); }
      }
   }

   public static class Gizmos {
      public static Color color { get; set; } = Color.white;
      public static void DrawLine(Vector3 a, Vector3 b) { }
      public static void DrawSphere(Vector3 c, float r) { }
      public static void DrawWireSphere(Vector3 c, float r) { }
      public static void DrawCube(Vector3 c, Vector3 s) { }
      public static void DrawWireCube(Vector3 c, Vector3 s) { }
   }

   public static class QualitySettings {
      public static int vSyncCount { get; set; }
      public static int antiAliasing { get; set; }
      public static void SetQualityLevel(int i) { }
      public static int GetQualityLevel() { return 0; }
   }
}

namespace UnityEngine.Rendering {
   public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
