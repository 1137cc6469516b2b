// A plain stand-in for the Unity engine (namespace UnityEngine), not the engine: the objects and
// components that src/ calls, with no rendering, audio, collision response or editor.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			foreach (MonoBehaviour script in copy.GetComponents<MonoBehaviour>())
				script.awake();
			return copy;
		}

		public static void Destroy(Object target)
		{
			target.destroyed = true;
			if (target is Component component)
				component.gameObject.components.Remove(component);
			else
				Scene.objects.Remove((GameObject)target);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as GameObject) ?? ((Component)target).gameObject).keep = true;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool keep;
		public string tag = "Untagged";
		public Transform transform;

		// Host side: a prefab (in_scene false) stays out of the scene until it is instantiated.
		public GameObject(string name, bool in_scene = true)
		{
			this.name = name;
			this.transform = new Transform { gameObject = this };
			if (in_scene)
				Scene.objects.Add(this);
		}

		public Renderer renderer => this.GetComponent<Renderer>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			this.components.Add(component);
			return component;
		}

		public T GetComponent<T>() => this.components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => this.components.OfType<T>().ToArray();

		public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.name == name);

		public void SendMessage(string methodName, object value, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			foreach (MonoBehaviour script in this.GetComponents<MonoBehaviour>())
				Scene.send(script, methodName, value);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => this.gameObject.transform;
		public Renderer renderer => this.gameObject.GetComponent<Renderer>();
		public Rigidbody rigidbody => this.gameObject.GetComponent<Rigidbody>();
		public Collider collider => this.gameObject.GetComponent<Collider>();
		public AudioSource audio => this.gameObject.GetComponent<AudioSource>();
		internal bool alive => !this.destroyed && !this.gameObject.destroyed;

		public bool CompareTag(string tag) => this.gameObject.tag == tag;

		public void SendMessage(string methodName, object value, SendMessageOptions options) => this.gameObject.SendMessage(methodName, value, options);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 localPosition { get => this.position; set => this.position = value; }

		public Vector3 localEulerAngles { get => this.rotation.eulerAngles; set => this.rotation = Quaternion.Euler(value); }

		public void Rotate(float x, float y, float z) => this.localEulerAngles += new Vector3(x, y, z);

		public void Translate(float x, float y, float z) => this.position += new Vector3(x, y, z);

		public void LookAt(Vector3 target)
		{
			Vector3 d = target - this.position;
			double flat = System.Math.Sqrt(d.x * d.x + d.z * d.z);
			this.localEulerAngles = new Vector3((float)(-System.Math.Atan2(d.y, flat) * 180 / System.Math.PI), (float)(System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI), 0);
		}
	}

	public class Material : Object { }

	public class AudioClip : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class Light : Component
	{
		public bool enabled = true;
	}

	public class TextMesh : Component
	{
		public string text = string.Empty;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
	}

	public class Rigidbody : Component
	{
		public float mass = 1, drag;
		public bool freezeRotation;
		internal Vector3 velocity, force;

		public void AddForce(float x, float y, float z) => this.force += new Vector3(x, y, z);
	}

	// A box centred on its object.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		internal void awake()
		{
			if (this.awoken)
				return;
			this.awoken = true;
			Scene.send(this, "Awake");
		}

		public void StartCoroutine(IEnumerator routine) => Scene.resume(new Coroutine { owner = this, routine = routine });
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wake;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
