// Stand-in for the Unity engine (not Unity's code): game objects, components and the engine's static services
// as the game's scripts call them, plus the few members the console host needs to build a scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// An original that is not a GameObject throws InvalidCastException in this stub,
			// unlike Unity, which also clones components.
			return Engine.Instantiate((GameObject)original, position, rotation);
		}

		// Like Unity, the object goes at the end of the frame.
		public static void Destroy(Object obj) { Engine.destroyQueue.Add(obj); }
	}

	public sealed class GameObject : Object
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			if (inScene)
				Engine.roots.Add(this);
			Engine.changed = true;
		}

		// A prefab for the host: a GameObject that stays out of the scene until it is instantiated.
		public static GameObject Prefab(string name) { return new GameObject(name, false); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class { return components.Find(c => c is T) as T; }

		// The object itself first, then its children depth-first.
		public T[] GetComponentsInChildren<T>() where T : class
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.Tree(this))
				foreach (Component c in go.components)
					if (c is T t)
						found.Add(t);
			return found.ToArray();
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public void SendMessage(string methodName)
		{
			if (!Engine.Send(this, methodName, null))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) { return Engine.Objects.Find(go => go.tag == tag); }
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
	}

	public sealed class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		[NonSerialized] Transform parentTransform;
		[NonSerialized] internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// Only positions are added up the hierarchy here. Unity also applies the parents'
			// rotation and scale to the world position.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation { get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; } }

		// Unlike Unity, the child keeps its local position, so the host lays a hierarchy out in local terms.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
					parentTransform.children.Remove(this);
				else
					Engine.roots.Remove(gameObject);
				parentTransform = value;
				if (value != null)
					value.children.Add(this);
				else
					Engine.roots.Add(gameObject);
				Engine.changed = true;
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform Find(string path)
		{
			Transform found = this;
			foreach (string name in path.Split('/'))
				if ((found = found.children.Find(c => c.gameObject.name == name)) == null)
					return null;
			return found;
		}

		public Transform FindChild(string path) { return Find(path); }

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			localRotation = turn * localRotation;
		}
	}

	public class MonoBehaviour : Component
	{
		[NonSerialized] internal bool started;

		public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName, null)); }
	}

	public sealed class WaitForEndOfFrame { }

	public sealed class Material
	{
		public Color color = Color.white;
	}

	public sealed class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();

		// A text's bounds grow with its text; any other renderer's are its object's scale.
		public Bounds bounds
		{
			get
			{
				TextMesh text = GetComponent<TextMesh>();
				return new Bounds(transform.position, text != null ? new Vector3(0.2f * text.text.Length, 0.4f, 0) : transform.localScale);
			}
		}
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
	}

	public sealed class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public sealed class Animator : Component
	{
		// The parameters set on it, by name; the host shows them.
		public Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public void SetTrigger(string name) { parameters[name] = true; }
	}

	public sealed class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	// A box of the given size centred on its object.
	public sealed class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
	}

	public sealed class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end) { return Engine.LinecastAll(start, end); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		public static int loadedLevel;
		// The host's builder, which lays the level out again when it is loaded.
		public static Action levelBuilder;

		/// <summary>
		/// The index is ignored and loadedLevel is left unchanged, unlike Unity, which loads the
		/// scene at that index. Here only the engine's flag is set.
		/// </summary>
		public static void LoadLevel(int index) { Engine.loadPending = true; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		static float horizontal, vertical;
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>();

		// For the host: the axes and buttons held in the coming frame.
		public static void Hold(float horizontalAxis, float verticalAxis, params string[] buttons)
		{
			horizontal = horizontalAxis;
			vertical = verticalAxis;
			down.Clear();
			foreach (string b in buttons)
				if (!held.Contains(b))
					down.Add(b);
			held.Clear();
			held.UnionWith(buttons);
		}

		public static float GetAxisRaw(string axisName) { return axisName == "Horizontal" ? horizontal : axisName == "Vertical" ? vertical : 0; }
		/// <summary>
		/// This returns the raw value with no smoothing, unlike Unity's GetAxis, which eases toward
		/// the held value.
		/// </summary>
		public static float GetAxis(string axisName) { return GetAxisRaw(axisName); }
		public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
	}
}
