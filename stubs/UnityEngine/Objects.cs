// A stand-in for Unity's engine: objects, components and the engine components that the scripts use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	/// <summary>
	/// Game objects hold a plain list of components. SendMessage here calls the method on every
	/// component of any kind and skips objects without it silently, whereas Unity calls it on
	/// scripts and by default logs an error when nothing receives it.
	/// </summary>
	public class Object {
		public string name { get; set; }
		public override string ToString() { return name; }
	}

	public class GameObject : Object {
		public readonly Transform transform = new Transform();
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; }

		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>Calls the method of that name, public or not, on each component that has one.</summary>
		public void SendMessage(string methodName) {
			foreach (var c in components.ToArray()) {
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public override string ToString() { return gameObject.name; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = new Quaternion { w = 1 };
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
		public override string ToString() { return color.ToString(); }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Light : Behaviour { }

	public class Rigidbody : Component {
		public Vector3 velocity;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class Animation : Behaviour {
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public float delay;
		public void Play() { PlayDelayed(0); }
		public void PlayDelayed(float delay) { isPlaying = true; this.delay = delay; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleEmitter : Component {
		public bool emit = true;
	}

	public class ParticleSystem : Component {
		public bool enableEmission = true;
	}

	public class GUITexture : Behaviour {
		public Color color = Color.black;
		public Rect pixelInset;
	}
}
