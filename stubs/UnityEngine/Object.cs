// Stand-in for the Unity 4 engine (UnityEngine): objects, components and behaviours, as the scripts use them.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Copies a GameObject with copies of its components; the copy is inactive if the original is.
		/// </summary>
		public static Object Instantiate (Object original) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)", source.activeSelf);
			foreach (Component c in source.components) {
				if (!(c is Transform)) {
					copy.Attach(c.Copy());
				}
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Camera camera { get { return gameObject.camera; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage (string methodName) {
			gameObject.SendMessage(methodName);
		}

		public void SendMessage (string methodName, object value) {
			gameObject.SendMessage(methodName, value);
		}

		internal virtual Component Copy () {
			return (Component)MemberwiseClone();
		}
	}

	public sealed class Coroutine {
	}

	public class MonoBehaviour : Component {
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine) {
			Engine.StartRoutine(this, null, routine);
			return new Coroutine();
		}

		public Coroutine StartCoroutine (string methodName) {
			Engine.StartRoutine(this, methodName, (IEnumerator)Engine.Call(this, methodName));
			return new Coroutine();
		}

		public void StopCoroutine (string methodName) {
			Engine.StopRoutines(this, methodName);
		}

		public void StopAllCoroutines () {
			Engine.StopRoutines(this, null);
		}

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = false;
			copy.started = false;
			return copy;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		bool active;

		public GameObject (string name) : this(name, true) {
		}

		internal GameObject (string name, bool active) {
			this.name = name;
			this.active = active;
			Engine.objects.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public bool activeSelf { get { return active; } }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			Attach(component);
			return component;
		}

		internal void Attach (Component component) {
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour) {
				Engine.behaviours.Add((MonoBehaviour)component);
			}
			if (active && Engine.loaded) {
				Engine.Enable(component);
			}
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		/// <summary>
		/// Switching on wakes the behaviours and plays an AudioSource set to play on awake; switching off stops it.
		/// </summary>
		public void SetActive (bool value) {
			if (active == value) {
				return;
			}
			active = value;
			if (!Engine.loaded) {
				return;
			}
			foreach (Component c in components.ToArray()) {
				if (value) {
					Engine.Enable(c);
				} else if (c is AudioSource) {
					((AudioSource)c).Stop();
				} else if (c is MonoBehaviour) {
					Engine.Call(c, "OnDisable");
				}
			}
		}

		public void SetActiveRecursively (bool state) {
			SetActive(state);
		}

		public void SendMessage (string methodName) {
			Send(methodName);
		}

		public void SendMessage (string methodName, object value) {
			Send(methodName, value);
		}

		/// <summary>
		/// Calls the method of that name on each behaviour of the object, with these arguments.
		/// </summary>
		internal void Send (string methodName, params object[] args) {
			foreach (Component c in components.ToArray()) {
				if (c is MonoBehaviour) {
					Engine.Call(c, methodName, args);
				}
			}
		}

		/// <summary>
		/// The first active object of that name, or null.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject o in Engine.objects) {
				if (o.active && o.name == name) {
					return o;
				}
			}
			return null;
		}
	}

	public sealed class Transform : Component {
		public Vector3 localPosition;
		Vector3 angles;

		public Quaternion localRotation {
			get { return Quaternion.Euler(angles.x, angles.y, angles.z); }
			set { angles = value.eulerAngles; }
		}

		/// <summary>
		/// Kept within 0 to 360, as the engine reads them back.
		/// </summary>
		public Vector3 eulerAngles {
			get { return new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z)); }
			set { angles = value; }
		}

		public void Rotate (float x, float y, float z) {
			Vector3 now = eulerAngles;
			angles = new Vector3(now.x + x, now.y + y, now.z + z);
		}

		static float Wrap (float angle) {
			angle %= 360f;
			return angle < 0 ? angle + 360f : angle;
		}
	}

	public sealed class Camera : Component {
		public Color backgroundColor;
		public CameraClearFlags clearFlags;

		/// <summary>
		/// The first camera on an active object.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject o in Engine.objects) {
					if (o.activeSelf && o.camera != null) {
						return o.camera;
					}
				}
				return null;
			}
		}
	}

	public sealed class Light : Component {
	}
}
