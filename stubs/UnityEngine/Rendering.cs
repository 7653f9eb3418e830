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
      public float aspect { get { return (float)pixelWidth / pixelHeight; } }
      public int pixelWidth { get { return Screen.width; } }
      public int pixelHeight { get { return Screen.height; } }

      /// <summary>The enabled camera tagged MainCamera, else the first enabled camera.</summary>
      public static Camera main {
         // Falling back to the first enabled untagged camera differs from Unity, where main is
         // null when no enabled camera is tagged MainCamera.
         get {
            List<Camera> cams = Object.FindObjectsOfType<Camera>().Where(c => c.enabled).ToList();
            return cams.FirstOrDefault(c => c.CompareTag("MainCamera")) ?? cams.FirstOrDefault();
         }
      }

      /// <summary>
      /// Both rays start at the camera's own position or plane, not on the near clip plane as
      /// Unity's rays do.
      /// </summary>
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
      public void CopyFrom(Camera other) {
         fieldOfView = other.fieldOfView; nearClipPlane = other.nearClipPlane; farClipPlane = other.farClipPlane;
         orthographic = other.orthographic; orthographicSize = other.orthographicSize; depth = other.depth;
         cullingMask = other.cullingMask; backgroundColor = other.backgroundColor; clearFlags = other.clearFlags;
         transform.position = other.transform.position; transform.rotation = other.transform.rotation;
      }
      /// <summary>
      /// Only stores the background colour for ReadPixels, whatever clearFlags or the scene hold;
      /// Unity draws every object the camera sees.
      /// </summary>
      public void Render() { Framebuffer.Clear(backgroundColor); }
   }

   public class Renderer : Component {
      Material[] mats = { new Material() };
      bool isEnabled = true;
      public bool enabled { get { return isEnabled; } set { isEnabled = value; } }
      /// <summary>
      /// Returns the held Material itself; Unity's getter first clones it for this renderer, so
      /// here edits also reach any other renderer given the same Material.
      /// </summary>
      public Material material { get { return mats[0]; } set { mats[0] = value; } }
      /// <summary>
      /// The array itself is returned, so writing into it changes this renderer; Unity returns a
      /// fresh array.
      /// </summary>
      public Material[] materials { get { return mats; } set { mats = value; } }
   }
   public class MeshRenderer : Renderer { }

   public class LineRenderer : Renderer {
      Vector3[] points = new Vector3[0];
      public int positionCount { get { return points.Length; } set { System.Array.Resize(ref points, value); } }
      /// <summary>An index past positionCount is logged and ignored, as Unity does.</summary>
      public void SetPosition(int i, Vector3 p) {
         if (i < 0 || i >= points.Length) { Debug.LogError("LineRenderer.SetPosition index out of bounds!"); return; }
         points[i] = p;
      }
   }

   public class Mesh : Object {
      public Vector3[] vertices { get; set; } = new Vector3[0];
      public int[] triangles { get; set; } = new int[0];
      public Vector3[] normals { get; set; } = new Vector3[0];
      public Vector2[] uv { get; set; } = new Vector2[0];
      public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; normals = new Vector3[0]; uv = new Vector2[0]; }
      /// <summary>
      /// Every normal comes out as a zero vector; Unity computes them from vertices and triangles.
      /// </summary>
      public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
   }
   public class MeshFilter : Component {
      public Mesh mesh { get; set; } = new Mesh();
   }

   public class Light : Behaviour {
      public float intensity { get; set; } = 1f;
      public float range { get; set; } = 10f;
   }

   public class ParticleSystem : Component {
      bool playing;
      public bool isPlaying { get { return playing; } }
      /// <summary>
      /// isPlaying stays true until Stop, since nothing simulates; a non-looping Unity system stops
      /// playing by itself once its duration and particles are over.
      /// </summary>
      public void Play() { playing = true; }
      public void Stop() { playing = false; }
   }

   public static class Gizmos {
      public static Color color { get; set; } = Color.white;
      /// <summary>
      /// Both draw calls do nothing; Unity draws them in the Scene view from gizmo callbacks.
      /// </summary>
      public static void DrawLine(Vector3 a, Vector3 b) { }
      public static void DrawSphere(Vector3 c, float r) { }
   }
}
