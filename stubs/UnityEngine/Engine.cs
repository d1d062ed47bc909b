// Stand-in for the Unity engine: the host's side, which plays the engine's loop and makes the
// objects a scene file or the physics would make. Not part of the engine's API.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public static class Engine {
		internal static readonly List<KeyValuePair<MonoBehaviour, IEnumerator>> coroutines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();

		/// <summary>
		/// An object outside the running scene that Instantiate clones: its scripts do not run.
		/// </summary>
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name);
			prefab.isPrefab = true;
			return prefab;
		}

		/// <summary>
		/// One frame: Start for new scripts, a fixed step (FixedUpdate, then bodies move) unless time
		/// is stopped, Update, then one step of each coroutine.
		/// </summary>
		public static void Step(int frames = 1) {
			for (int frame = 0; frame < frames; frame++) {
				List<Component> pending;
				while ((pending = Running().Where(c => !c.started).ToList()).Count > 0) {
					foreach (Component component in pending) {
						component.started = true;
						Send(component, "Start");
					}
				}
				if (Time.timeScale > 0) {
					Time.deltaTime = Time.fixedDeltaTime;
					foreach (Component component in Running().Where(c => c.started)) {
						Send(component, "FixedUpdate");
					}
					foreach (Rigidbody2D body in Running().OfType<Rigidbody2D>()) {
						if (!body.isKinematic) {
							body.velocity = body.velocity + Physics2D.gravity * (body.gravityScale * Time.fixedDeltaTime);
						}
						body.position = body.position + body.velocity * Time.fixedDeltaTime;
					}
				}
				Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
				Time.time += Time.deltaTime;
				foreach (Component component in Running().Where(c => c.started)) {
					Send(component, "Update");
				}
				foreach (KeyValuePair<MonoBehaviour, IEnumerator> coroutine in coroutines.ToList()) {
					GameObject owner = coroutine.Key.gameObject;
					WWW request = coroutine.Value.Current as WWW;
					if (!owner.live || !owner.activeInHierarchy || (request != null && !request.isDone)) {
						continue;
					}
					if (!coroutine.Value.MoveNext()) {
						coroutines.Remove(coroutine);
					}
				}
			}
		}

		/// <summary>
		/// Delivers a contact between two objects, as the physics would: OnCollisionEnter2D,
		/// OnCollisionStay2D or OnTriggerEnter2D to the scripts of each, with the other one.
		/// </summary>
		public static void Contact(string message, GameObject first, GameObject second) {
			Deliver(message, first, second);
			Deliver(message, second, first);
		}

		static void Deliver(string message, GameObject receiver, GameObject other) {
			object argument = message.StartsWith("OnTrigger") ? (object)other.GetComponent<Collider2D>() : new Collision2D(other);
			foreach (Component component in receiver.components.ToList()) {
				if (receiver.live && Messages.Enabled(component)) {
					Messages.Send(component, message, argument, true);
				}
			}
		}

		/// <summary>
		/// A clean start: no scene, no objects (prefabs and kept ones included), no preferences, time
		/// at 0 and running, no input.
		/// </summary>
		public static void Reset() {
			foreach (GameObject go in GameObject.all.ToList()) {
				if (go.live && go.transform.parent == null) {
					Object.Destroy(go);
				}
				go.destroyed = true;
			}
			GameObject.all.Clear();
			coroutines.Clear();
			Application.loadedLevelName = null;
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.mousePosition = Vector3.zero;
			Input.axes.Clear();
		}

		static IEnumerable<Component> Running() {
			return GameObject.Scene().SelectMany(go => go.components.ToList()).Where(Messages.Enabled).ToList();
		}

		static void Send(Component component, string message) {
			GameObject go = component.gameObject;
			if (go.live && go.activeInHierarchy && Messages.Enabled(component)) {
				Messages.Send(component, message, null, false);
			}
		}
	}
}
