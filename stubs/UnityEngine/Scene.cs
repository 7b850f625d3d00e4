// A plain stand-in for the Unity engine: transforms, cameras, physics, rendering, GUI and sound.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Nothing has a parent here, so the local position is the position.
		/// </summary>
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 up { get { return rotation * Vector3.up; } }

		public void LookAt(Transform target) {
			LookAt(target.position);
		}

		public void LookAt(Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}

		public void Rotate(Vector3 axis, float angle) {
			RotateAroundLocal(axis, angle * MathF.PI / 180);
		}

		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers);
		}

		/// <summary>
		/// Turns by angle radians about the local axis.
		/// </summary>
		public void RotateAroundLocal(Vector3 axis, float angle) {
			rotation = rotation * Quaternion.AxisAngle(axis, angle);
		}
	}

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	/// <summary>
	/// A perspective camera at its transform, with a 60 degree vertical field of view over the Screen.
	/// </summary>
	public class Camera : Component {
		static readonly float tan = MathF.Tan(MathF.PI / 6);
		static readonly float aspect = (float)Screen.width / Screen.height;

		public static Camera main {
			get { return Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent(typeof(Camera)) as Camera).FirstOrDefault(c => c != null); }
		}

		// The camera-space point for a screen point, at depth 1.
		static Vector3 View(Vector3 p) {
			return new Vector3((p.x / Screen.width * 2 - 1) * tan * aspect, (p.y / Screen.height * 2 - 1) * tan, 1);
		}

		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position, transform.rotation * View(position));
		}

		/// <summary>
		/// The z of the screen point is the depth along the camera's forward.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return transform.position + transform.rotation * (View(position) * position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			Vector3 v = transform.rotation.inverse * (position - transform.position);
			return new Vector3((v.x / v.z / (tan * aspect) + 1) / 2 * Screen.width, (v.y / v.z / tan + 1) / 2 * Screen.height, v.z);
		}
	}

	public struct Ray {
		internal Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = Vector3.From(System.Numerics.Vector3.Normalize(direction.n));
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public static class Physics {
		/// <summary>
		/// The nearest collider that the ray meets within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit();
			foreach (GameObject o in Engine.objects)
				if (o.GetComponent(typeof(Collider)) is Collider c) {
					float distance = c.Distance(ray);
					if (distance >= 0 && distance <= maxDistance) {
						maxDistance = distance;
						hitInfo.collider = c;
					}
				}
			return hitInfo.collider != null;
		}
	}

	/// <summary>
	/// An axis-aligned box the size of its object's localScale, centred on its position.
	/// </summary>
	public class Collider : Component {
		// Where the ray enters the box, or -1 where it misses.
		internal float Distance(Ray ray) {
			Vector3 o = ray.origin - transform.position, s = transform.localScale;
			float[] from = { o.x, o.y, o.z }, along = { ray.direction.x, ray.direction.y, ray.direction.z }, half = { s.x / 2, s.y / 2, s.z / 2 };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++) {
				if (along[i] == 0) {
					if (MathF.Abs(from[i]) > MathF.Abs(half[i]))
						return -1;
					continue;
				}
				float a = (-half[i] - from[i]) / along[i], b = (half[i] - from[i]) / along[i];
				near = MathF.Max(near, MathF.Min(a, b));
				far = MathF.Min(far, MathF.Max(a, b));
			}
			return near <= far ? near : -1;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	/// <summary>
	/// The engine moves its object by velocity each frame.
	/// </summary>
	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;

		public void AddForce(Vector3 force) {
			velocity += force * (Time.deltaTime / mass);
		}
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class Material : Object {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		Material made;

		public Material material { get { return made ?? (made = new Material()); } }
	}

	public static class Resources {
		/// <summary>
		/// A texture named after the file where Resources/path.png is shipped beside the assembly, else null.
		/// </summary>
		public static Object Load(string path) {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
				return null;
			return new Texture2D { name = Path.GetFileName(path) };
		}
	}

	public static class GUI {
		public static Matrix4x4 matrix;
		/// <summary>Host: this frame's DrawTexture calls.</summary>
		public static readonly List<(Rect position, Texture image)> draws = new List<(Rect, Texture)>();

		public static void DrawTexture(Rect position, Texture image) {
			draws.Add((position, image));
		}

		/// <summary>
		/// True in the frame that Fire1 goes down inside the rect; GUI y runs down from the top.
		/// </summary>
		public static bool Button(Rect position, Texture image) {
			return Input.GetButtonDown("Fire1") && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public class GUIText : Component {
	}

	public class AudioSource : Component {
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
		}
	}
}
