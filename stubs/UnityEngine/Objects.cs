// Stand-in for the Unity engine: objects, components, the transform hierarchy and the messages the
// engine calls on scripts. Only what the game's scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public enum SendMessageOptions {
		RequireReceiver, DontRequireReceiver
	}

	public class Object {
		public string name { get; set; }

		public static GameObject Instantiate(GameObject original) {
			return Instantiate(original, original.transform.localPosition, original.transform.localRotation);
		}

		/// <summary>
		/// Clones the object with its children and the public field values of its components;
		/// references into the cloned tree point at the clone's own parts. The clone gets Awake and
		/// OnEnable once it stands at its position.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			var clones = new Dictionary<Object, Object>();
			GameObject copy = Clone(original, clones);
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (KeyValuePair<Object, Object> pair in clones) {
				if (pair.Key is Component) {
					foreach (FieldInfo field in pair.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
						object value = field.GetValue(pair.Key);
						if (value is Object && clones.ContainsKey((Object)value)) {
							field.SetValue(pair.Value, clones[(Object)value]);
						}
					}
				}
			}
			copy.Activate();
			return copy;
		}

		static GameObject Clone(GameObject original, Dictionary<Object, Object> clones) {
			// The clone keeps the original's name here, while Unity appends "(Clone)" to it.
			var copy = new GameObject(original.name);
			copy.tag = original.tag;
			copy.activeSelf = original.activeSelf;
			clones[original] = copy;
			foreach (Component component in original.components) {
				Component part = component.GetType() == typeof(Transform) ? copy.transform : (Component)Activator.CreateInstance(component.GetType());
				if (part != copy.transform) {
					copy.Attach(part);
				}
				// Only public fields are copied here, while Unity also copies private fields
				// marked SerializeField.
				foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					field.SetValue(part, field.GetValue(component));
				}
				clones[component] = part;
			}
			foreach (Transform child in original.transform.children) {
				Clone(child.gameObject, clones).transform.SetParent(copy.transform, false);
			}
			return copy;
		}

		public static void Destroy(Object obj) {
			// Only a GameObject can be destroyed here, and a component throws
			// InvalidCastException, while Unity removes just that component from its object.
			GameObject gameObject = (GameObject)obj;
			if (gameObject.live && gameObject.activeInHierarchy) {
				Messages.SendAll(gameObject.ActiveTree(), "OnDisable");
			}
			gameObject.transform.SetParent(null);
			// Destruction takes effect at once here, while Unity delays it until after the current
			// Update loop, so in Unity the object can still be found until then.
			foreach (GameObject part in gameObject.Tree()) {
				part.destroyed = true;
				GameObject.all.Remove(part);
			}
		}

		/// <summary>
		/// A component passed here throws InvalidCastException, while Unity keeps that component's
		/// object across loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).transform.root.gameObject.keptOnLoad = true;
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;
		internal bool isPrefab;
		internal bool keptOnLoad;

		public string tag = "Untagged";

		public GameObject(string name) {
			this.name = name;
			activeSelf = true;
			Attach(new Transform());
			all.Add(this);
		}

		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// In the running scene: not destroyed and not part of a prefab.
		/// </summary>
		internal bool live {
			get { return !destroyed && !transform.root.gameObject.isPrefab; }
		}

		/// <summary>
		/// A transform added takes the place of the one the object has, as a RectTransform does.
		/// </summary>
		internal void Attach(Component component) {
			component.gameObject = this;
			Transform newTransform = component as Transform;
			if (newTransform != null && transform != null) {
				newTransform.localPosition = transform.localPosition;
				newTransform.localRotation = transform.localRotation;
				newTransform.localScale = transform.localScale;
				Transform parent = transform.parent;
				foreach (Transform child in transform.children.ToList()) {
					child.SetParent(newTransform, false);
				}
				transform.SetParent(null, false);
				components.Remove(transform);
				transform = newTransform;
				newTransform.SetParent(parent, false);
				components.Insert(0, newTransform);
				return;
			}
			if (newTransform != null) {
				transform = newTransform;
			}
			components.Add(component);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			Attach(component);
			if (live && activeInHierarchy) {
				Messages.Wake(component);
			}
			return component;
		}

		public void SetActive(bool value) {
			if (activeSelf == value) {
				return;
			}
			if (!value && live && activeInHierarchy) {
				Messages.SendAll(ActiveTree(), "OnDisable");
			}
			activeSelf = value;
			if (value && live && activeInHierarchy) {
				Activate();
			}
		}

		internal void Activate() {
			foreach (GameObject part in ActiveTree().ToList()) {
				foreach (Component component in part.components.ToList()) {
					Messages.Wake(component);
				}
			}
		}

		/// <summary>
		/// This object and its descendants, in order.
		/// </summary>
		internal IEnumerable<GameObject> Tree() {
			yield return this;
			foreach (Transform child in transform.children.ToList()) {
				foreach (GameObject part in child.gameObject.Tree()) {
					yield return part;
				}
			}
		}

		internal IEnumerable<GameObject> ActiveTree() {
			return Tree().Where(part => part.activeInHierarchy);
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}

		public T GetComponentInChildren<T>() {
			return GetComponentsInChildren<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
			IEnumerable<GameObject> parts = includeInactive ? Tree() : ActiveTree();
			return parts.SelectMany(part => part.components.OfType<T>()).ToArray();
		}

		public T GetComponentInParent<T>() {
			for (Transform t = transform; t != null; t = t.parent) {
				T component = t.gameObject.GetComponent<T>();
				if (component != null) {
					return component;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Calls the method of that name on every component of this object; a method without a
		/// parameter also receives a message sent with a value.
		/// </summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			bool received = false;
			foreach (Component component in components.ToList()) {
				received |= Messages.Send(component, methodName, value, true);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) {
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		public static GameObject Find(string name) {
			return Scene().FirstOrDefault(go => go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			// A tag that is not defined gives an empty array in this stub, unlike Unity, which
			// throws a UnityException.
			return Scene().Where(go => go.tag == tag).ToArray();
		}

		/// <summary>
		/// The active objects of the running scene.
		/// </summary>
		internal static IEnumerable<GameObject> Scene() {
			return all.ToList().Where(go => go.live && go.activeInHierarchy);
		}
	}

	public class Component : Object {
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
		public T GetComponentInParent<T>() { return gameObject.GetComponentInParent<T>(); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			gameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		/// <summary>
		/// Runs the routine to its first yield now, then a step a frame; a yielded WWW is waited for.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) {
			if (routine.MoveNext()) {
				Engine.coroutines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
			}
		}
	}

	public class Transform : Component, IEnumerable {
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// The world position is the parent's plus the local one: nothing here scales or turns a
		/// child with its parent.
		/// </summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : new Quaternion { angles = parent.rotation.angles + localRotation.angles }; }
			set { localRotation = parent == null ? value : new Quaternion { angles = value.angles - parent.rotation.angles }; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		public Transform parent {
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public Transform root {
			get { return parent == null ? this : parent.root; }
		}

		public void SetParent(Transform newParent, bool worldPositionStays = true) {
			Vector3 worldPosition = position;
			Quaternion worldRotation = rotation;
			if (parentTransform != null) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent != null) {
				newParent.children.Add(this);
			}
			if (worldPositionStays) {
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		public void SetAsFirstSibling() {
			// A root transform has no parent here, so this throws NullReferenceException, while
			// Unity moves a root object to the front of the scene's roots.
			parent.children.Remove(this);
			parent.children.Insert(0, this);
		}

		/// <summary>
		/// The direct child of that name.
		/// </summary>
		public Transform Find(string name) {
			return children.FirstOrDefault(child => child.gameObject.name == name);
		}

		/// <summary>
		/// Children in order, read by index as the engine does, so a child moved away while the
		/// loop runs is not met twice.
		/// </summary>
		public IEnumerator GetEnumerator() {
			for (int i = 0; i < children.Count; i++) {
				yield return children[i];
			}
		}
	}

	public class RectTransform : Transform {
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
	}

	/// <summary>
	/// Calls the engine's messages on components by reflection, private methods included.
	/// </summary>
	internal static class Messages {
		static readonly Dictionary<Tuple<Type, string>, MethodInfo[]> methods = new Dictionary<Tuple<Type, string>, MethodInfo[]>();

		internal static bool Send(Component component, string name, object value, bool hasValue) {
			MethodInfo[] found = Find(component.GetType(), name);
			MethodInfo method = hasValue
				? found.FirstOrDefault(m => m.GetParameters().Length == 1 && (value == null || m.GetParameters()[0].ParameterType.IsInstanceOfType(value)))
					?? found.FirstOrDefault(m => m.GetParameters().Length == 0)
				: found.FirstOrDefault(m => m.GetParameters().Length == 0);
			if (method == null) {
				return false;
			}
			try {
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		internal static void SendAll(IEnumerable<GameObject> gameObjects, string name) {
			foreach (GameObject gameObject in gameObjects.ToList()) {
				foreach (Component component in gameObject.components.ToList()) {
					if (Enabled(component)) {
						Send(component, name, null, false);
					}
				}
			}
		}

		/// <summary>
		/// Awake once, then OnEnable each time the component comes into the active scene.
		/// </summary>
		internal static void Wake(Component component) {
			if (!component.awoken) {
				component.awoken = true;
				Send(component, "Awake", null, false);
			}
			if (Enabled(component) && component.gameObject.live && component.gameObject.activeInHierarchy) {
				Send(component, "OnEnable", null, false);
			}
		}

		internal static bool Enabled(Component component) {
			Behaviour behaviour = component as Behaviour;
			return behaviour == null || behaviour.enabled;
		}

		static MethodInfo[] Find(Type type, string name) {
			var key = Tuple.Create(type, name);
			MethodInfo[] found;
			if (!methods.TryGetValue(key, out found)) {
				var list = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(Component); t = t.BaseType) {
					list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name));
				}
				found = list.ToArray();
				methods[key] = found;
			}
			return found;
		}
	}
}
