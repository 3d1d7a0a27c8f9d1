// A stand-in of Unity's objects and components, for running the scripts of src/ here: not Unity itself,
// only the members that the scripts call, each doing the simplest real thing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) => m_Type0 = requiredComponent;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool alive => !destroyed;

		public static implicit operator bool(Object o) => (object)o != null && o.alive;

		public static void Destroy(Object obj) => Destroy(obj, 0);

		public static void Destroy(Object obj, float t) => Engine.destroys.Add((obj, Time.time + t));

		/// <summary>A new GameObject with the original's tag and a copy of each of its components.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			// The copy always starts active here, even when the source is inactive, unlike Unity,
			// where a clone keeps the source's active state.
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			Object result = original is Transform ? copy.transform : copy;
			foreach (Component component in source.components.Where(c => !(c is Transform))) {
				var clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				if (clone is Renderer renderer)
					renderer.material = new Material { mainTexture = renderer.material.mainTexture };
				copy.components.Add(clone);
				if (component == original)
					result = clone;
			}
			return result;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool active = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public Renderer renderer => GetComponent<Renderer>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes<RequireComponent>(true))
				if (!GetComponent(required.m_Type0))
					AddComponent(required.m_Type0);
			// Neither Awake nor OnEnable is called on the new component in this stub, unlike
			// Unity, which runs them from AddComponent; only Start runs, in the next Engine.Frame.
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(c => type.IsInstanceOfType(c) && !c.destroyed);

		/// <summary>Calls the method on each component that has it, as a coroutine where it returns IEnumerator.</summary>
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// The options argument is ignored, so a missing receiver does nothing here, whereas
			// Unity logs an error for it under RequireReceiver, the default.
			foreach (Component component in components.ToArray())
				Engine.Call(component, methodName, value);
		}

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
			SendMessage(methodName, value, options);

		/// <summary>
		/// A tag that is not defined gives null in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject FindWithTag(string tag) => Engine.objects.Find(g => g.active && g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive => !destroyed && gameObject;

		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public Camera camera => gameObject.GetComponent<Camera>();
		public Light light => gameObject.GetComponent<Light>();
		public ParticleEmitter particleEmitter => gameObject.GetComponent<ParticleEmitter>();
		public ConstantForce constantForce => gameObject.GetComponent<ConstantForce>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) =>
			gameObject.SendMessageUpwards(methodName, value, options);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Engine.Run(this, routine);

		public static void print(object message) => Debug.Log(message);
	}
}
