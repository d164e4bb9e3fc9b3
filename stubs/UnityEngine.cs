/*
 * Sustituto sencillo de Unity: solo lo que usan src/, el arranque y los tests
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static UnityEngine.SceneManagement.SceneManager;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x}, {y}, {z})";
	}
	public struct Quaternion { }
	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new() { value = value };
	}
	public static class Mathf {
		public static float Cos(float f) => MathF.Cos(f);
		public static float Sin(float f) => MathF.Sin(f);
	}
	public static class Time {
		/// <summary>
		/// This stub fixes the value at 0.02, while Unity sets it every frame to the real time
		/// since the last frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}
	public static class Input {
		public static string key; //Tecla de este frame
		public static bool GetKeyDown(string name) => name == key;
	}
	public static class Application {
		public static bool quitRequested;
		public static void Quit() => quitRequested = true;
	}
	public class Object {
		internal bool destroyed;
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b); //Lo destruido es null
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
			// This stub ignores the rotation argument, while Unity applies it to the copy.
			var copy = new GameObject(original.components.Select(c => (Component)c.MemberwiseClone()).ToArray()) { transform = { position = position } };
			scene.Add(copy);
			return copy;
		}
		public static void Destroy(Object o) {
			o.destroyed = true;
			// This stub removes the object at once, while Unity destroys it only after the current
			// Update loop.
			scene.Remove(o as GameObject);
		}
	}
	public class GameObject : Object {
		public string tag;
		public Transform transform = new();
		public Component[] components;
		public GameObject(params Component[] components) {
			this.components = components;
			foreach (var c in components) c.gameObject = this;
		}
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject FindWithTag(string tag) => scene.Find(o => o.tag == tag);
		public void Touch(GameObject other) { //Los dos se tocan
			foreach (var (a, b) in new[] { (this, other), (other, this) })
				foreach (var c in a.components) {
					c.Send("OnTriggerEnter2D", b.GetComponent<Collider2D>());
					c.Send("OnCollisionEnter2D", new Collision2D { gameObject = b });
				}
		}
	}
	public class Component : Object {
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal void Send(string message, params object[] args) => //Por el nombre, como Unity
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
	}
	public class MonoBehaviour : Component { }
	public class Transform {
		public Vector3 position;
		public Quaternion rotation;
	}
	public class Light : Component { public float cookieSize; }
	public class Camera : Component { public int cullingMask = -1; }
	public class Collider2D : Component { }
	public class Collision2D { public GameObject gameObject; }
	public class Animator : Component {
		Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.GetValueOrDefault(name);
	}
	public class AudioClip : Object { }
	public static class AudioSource {
		public static AudioClip played; //Sin altavoz: el último sonido
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => played = clip;
	}
}
namespace UnityEngine.UI {
	public class Image : Component { public float fillAmount; }
}
namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static Func<GameObject[]>[] scenes; //Ajustes de compilación
		public static List<GameObject> scene = new(); //Escena viva
		public static void LoadScene(int index) => scene = new(scenes[index]());
		public static void Frame() {
			var live = scene.SelectMany(o => o.components).ToArray();
			foreach (var c in live.Where(c => !c.started)) {
				c.started = true;
				c.Send("Start");
			}
			foreach (var c in live)
				if (c.gameObject != null) c.Send("Update");
		}
	}
}
