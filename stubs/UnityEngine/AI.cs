// Stand-in for Unity's navigation (UnityEngine.AI and the NavMeshSurface component; Unity cannot run
// here and no navigation mesh is baked): a NavMeshAgent walks straight to its destination at its
// speed each frame, paths are complete two-corner paths, and there are no off-mesh links.
using System.Collections.Generic;

namespace UnityEngine.AI {
   public enum NavMeshPathStatus { PathComplete, PathPartial, PathInvalid }

   public class NavMeshPath {
      internal Vector3[] points = new Vector3[0];
      public NavMeshPathStatus status { get; internal set; } = NavMeshPathStatus.PathInvalid;
      public Vector3[] corners { get { return (Vector3[])points.Clone(); } }
      public void ClearCorners() { points = new Vector3[0]; status = NavMeshPathStatus.PathInvalid; }
   }

   public struct OffMeshLinkData {
      public Vector3 startPos { get; internal set; }
      public Vector3 endPos { get; internal set; }
   }

   public static class NavMesh {
      public const int AllAreas = -1;
      public static bool CalculatePath(Vector3 source, Vector3 target, int areaMask, NavMeshPath path) {
         path.points = new[] { source, target };
         path.status = NavMeshPathStatus.PathComplete;
         return true;
      }
   }

   public class NavMeshAgent : Behaviour {
      Vector3 target;
      bool walking;
      public float speed { get; set; } = 3.5f;
      public float stoppingDistance { get; set; }
      public bool isStopped { get; set; }
      public bool updatePosition { get; set; } = true;
      public bool updateRotation { get; set; } = true;
      public bool autoTraverseOffMeshLink { get; set; } = true;
      public int areaMask { get; set; } = NavMesh.AllAreas;
      public Vector3 velocity { get; set; }
      public Vector3 nextPosition { get; set; }
      /// <summary>
      /// Unity reports false when the agent is not placed on a baked mesh; here any enabled agent
      /// on an active object counts as on it.
      /// </summary>
      public bool isOnNavMesh { get { return enabled && gameObject.activeInHierarchy; } }
      public bool isOnOffMeshLink { get { return false; } }
      public OffMeshLinkData currentOffMeshLinkData { get { return new OffMeshLinkData(); } }
      public bool hasPath { get { return walking; } }
      public Vector3 destination { get { return hasPath ? target : transform.position; } set { SetDestination(value); } }
      public NavMeshPath path {
         get { NavMeshPath p = new NavMeshPath(); if (hasPath) NavMesh.CalculatePath(transform.position, target, areaMask, p); return p; }
         // Unity adopts the given path's corners; here only its last corner is kept, as a new
         // destination.
         set { if (value.points.Length > 0) SetDestination(value.points[value.points.Length - 1]); }
      }

      public bool SetDestination(Vector3 d) { target = d; walking = true; return true; }
      public bool CalculatePath(Vector3 t, NavMeshPath p) { return NavMesh.CalculatePath(transform.position, t, areaMask, p); }
      public void ResetPath() { walking = false; velocity = Vector3.zero; }
      /// <summary>
      /// Unity's Warp returns false for a point off the mesh; here it always moves the agent and
      /// returns true.
      /// </summary>
      public bool Warp(Vector3 p) { transform.position = p; nextPosition = p; walking = false; velocity = Vector3.zero; return true; }
      public void CompleteOffMeshLink() { }

      void Update() {
         if (!hasPath || isStopped) { velocity = Vector3.zero; nextPosition = transform.position; return; }
         Vector3 pos = transform.position;
         Vector3 to = target - pos;
         if (to.magnitude <= Mathf.Max(stoppingDistance, 1e-3f)) { velocity = Vector3.zero; nextPosition = pos; return; }
         Vector3 next = Vector3.MoveTowards(pos, target, speed * Time.deltaTime);
         velocity = Time.deltaTime > 0f ? (next - pos) / Time.deltaTime : Vector3.zero;
         nextPosition = next;
         if (updatePosition) transform.position = next;
         Vector3 flat = new Vector3(to.x, 0f, to.z);
         if (updateRotation && flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.LookRotation(flat);
      }
   }

   /// <summary>Stand-in for the NavMeshSurface component (NavMeshComponents): there is nothing to bake.</summary>
   public class NavMeshSurface : Behaviour {
      public int builds { get; private set; }
      public void BuildNavMesh() { builds++; }
   }
}
