// Stand-in for the Unity engine: the built-in components the game's scripts use. No renderer and
// no collision detection: bounds follow the transforms, and contacts are delivered by the host
// (Engine.Contact).
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Position and rotation are the transform's. A fixed step moves the body by its velocity, and
	/// gravity speeds up a body that is not kinematic.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1f;
		public bool isKinematic;

		public Vector2 position {
			get { return transform.position; }
			set { transform.position = new Vector3(value.x, value.y, transform.position.z); }
		}

		public float rotation {
			get { return transform.rotation.angles.z; }
			set { transform.rotation = new Quaternion { angles = new Vector3(0, 0, value) }; }
		}

		public void MovePosition(Vector2 newPosition) {
			position = newPosition;
		}

		public void MoveRotation(float angle) {
			rotation = angle;
		}
	}

	public class PhysicsMaterial2D : Object {
		public PhysicsMaterial2D(string name) {
			this.name = name;
		}
	}

	public class Collider2D : Behaviour {
		public Vector2 size = Vector2.one;
		public PhysicsMaterial2D sharedMaterial;

		public Bounds bounds {
			get { return new Bounds(transform.position, size); }
		}
	}

	public class Collision2D {
		public Collision2D(GameObject gameObject) {
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; private set; }
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public class Physics2D {
		public static Vector2 gravity = new Vector2(0, -9.81f);

		/// <summary>
		/// Hits the collider whose bounds hold the ray's origin.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) {
			return new RaycastHit2D {
				collider = GameObject.Scene().SelectMany(go => go.GetComponents<Collider2D>()).FirstOrDefault(c => {
					Bounds b = c.bounds;
					return origin.x >= b.min.x && origin.x <= b.max.x && origin.y >= b.min.y && origin.y <= b.max.y;
				})
			};
		}
	}

	/// <summary>
	/// An orthographic camera; the main one is the first active camera tagged MainCamera.
	/// </summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go == null ? null : go.GetComponent<Camera>();
			}
		}

		public float aspect {
			get { return (float)Screen.width / Screen.height; }
		}

		public Vector3 ScreenToWorldPoint(Vector3 screenPoint) {
			float unitsPerPixel = orthographicSize * 2 / Screen.height;
			Vector3 center = transform.position;
			return new Vector3(center.x + (screenPoint.x - Screen.width / 2f) * unitsPerPixel,
				center.y + (screenPoint.y - Screen.height / 2f) * unitsPerPixel, center.z + screenPoint.z);
		}

		public Ray ScreenPointToRay(Vector3 screenPoint) {
			return new Ray(ScreenToWorldPoint(screenPoint), Vector3.forward);
		}
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	/// <summary>
	/// Draws nothing: its bounds are its size about the transform's position.
	/// </summary>
	public class Renderer : Component {
		public Vector3 size;
		public string sortingLayerName = "Default";
		public int sortingOrder;
		Material ownMaterial;

		public Bounds bounds {
			get { return new Bounds(transform.position, size); }
		}

		public Material material {
			get { return ownMaterial ?? (ownMaterial = new Material()); }
		}
	}

	public class SpriteRenderer : Renderer {
	}

	public class MeshRenderer : Renderer {
	}

	public class Mesh {
		Vector3[] points = new Vector3[0];

		public Vector3[] vertices {
			get { return (Vector3[])points.Clone(); }
			set { points = (Vector3[])value.Clone(); }
		}

		/// <summary>
		/// Nothing is lit without a renderer, so there are no normals to rebuild.
		/// </summary>
		public void RecalculateNormals() {
		}
	}

	public class MeshFilter : Component {
		public Mesh mesh = new Mesh();
	}

	/// <summary>
	/// No sound device: it keeps whether it plays.
	/// </summary>
	public class AudioSource : Behaviour {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void PlayDelayed(float delay) {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	/// <summary>
	/// No animation clips play here, so their parameters drive nothing.
	/// </summary>
	public class Animator : Behaviour {
		public void SetBool(string name, bool value) {
		}
	}

	public class CanvasGroup : Component {
		public bool blocksRaycasts = true;
	}
}
