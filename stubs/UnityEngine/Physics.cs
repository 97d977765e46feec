// Stand-in for the engine's ray casting and camera: an orthographic camera (Camera.main is the one on
// the object named "Main Camera"), and rays that hit the enabled BoxColliders of active objects, the
// nearest first. Layer 8 is "Mode".
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Mode" };

		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance) { return Raycast(ray, out hit, maxDistance, DefaultRaycastLayers); }

		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask)
		{
			hit = new RaycastHit();
			float best = maxDistance;
			foreach (GameObject go in EngineHost.Objects)
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				// Only BoxColliders are tested here, unlike the engine, whose ray casts meet every
				// kind of 3D collider.
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					float t;
					if (box.enabled && intersect(ray, box, out t) && t <= best)
					{
						best = t;
						hit.collider = box;
						hit.point = ray.GetPoint(t);
					}
				}
			}
			return hit.collider != null;
		}

		/// <summary>The box in its object's local space, met by the ray turned into that space.</summary>
		static bool intersect(Ray ray, BoxCollider box, out float t)
		{
			Transform tr = box.transform;
			Vector3 o = tr.InverseTransformPoint(ray.origin);
			Vector3 d = tr.InverseTransformPoint(ray.origin + ray.direction) - o;
			Vector3 min = box.center - box.size / 2f, max = box.center + box.size / 2f;
			float t0 = float.NegativeInfinity, t1 = float.PositiveInfinity;
			t = 0f;
			if (!slab(o.x, d.x, min.x, max.x, ref t0, ref t1) || !slab(o.y, d.y, min.y, max.y, ref t0, ref t1) ||
			    !slab(o.z, d.z, min.z, max.z, ref t0, ref t1) || t1 < 0f)
				return false;
			// A ray that starts inside a box hits it at distance 0 here, unlike the engine, whose
			// ray casts do not detect colliders that hold the ray's origin.
			t = Math.Max(t0, 0f);
			return true;
		}

		static bool slab(float o, float d, float min, float max, ref float t0, ref float t1)
		{
			if (Math.Abs(d) < 1e-7f) return o >= min && o <= max;
			float a = (min - o) / d, b = (max - o) / d;
			if (a > b) { float s = a; a = b; b = s; }
			t0 = Math.Max(t0, a);
			t1 = Math.Min(t1, b);
			return t0 <= t1;
		}

		/// <summary>The object under the mouse, for OnMouseDown and the hover messages.</summary>
		internal static GameObject PickUnderMouse()
		{
			Camera cam = Camera.main;
			RaycastHit hit;
			if (cam == null || !Raycast(cam.ScreenPointToRay(Input.mousePosition), out hit)) return null;
			return hit.collider.gameObject;
		}
	}

	public enum DepthTextureMode { None, Depth }

	public class Camera : Behaviour
	{
		public float orthographicSize = 5.4f;
		public DepthTextureMode depthTextureMode = DepthTextureMode.None;

		public static Camera main
		{
			get
			{
				// Looks up the object by the name "Main Camera" here, unlike the engine, which
				// takes an enabled camera tagged MainCamera.
				GameObject go = GameObject.Find("Main Camera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		float halfWidth { get { return orthographicSize * Screen.width / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x / Screen.width * 2f - 1f) * halfWidth,
			                   c.y + (p.y / Screen.height * 2f - 1f) * orthographicSize, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(((p.x - c.x) / halfWidth + 1f) / 2f * Screen.width,
			                   ((p.y - c.y) / orthographicSize + 1f) / 2f * Screen.height, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, 0f));
			return new Ray(o, transform.rotation * Vector3.forward);
		}
	}
}
