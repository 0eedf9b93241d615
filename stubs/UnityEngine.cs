// Stand-in for the Unity engine: only the members that src/ and the example call,
// plus the engine's part that runs the scripts (Awake, Start, Update, OnDestroy, scene loads).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Bounds
	{
		public Vector3 min, max;
	}

	public class Object
	{
		public string name;

		/// <summary>
		/// A shallow copy, ignoring position and rotation and left out of the live list; Unity
		/// clones the object with its components at position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => (Object)original.MemberwiseClone();

		public static void Destroy(Object target)
		{
			GameObject g = (GameObject)target;
			// Removes the object at once; Unity delays destruction to the end of the current
			// frame.
			GameObject.live.Remove(g);
			g.components.ForEach(c => Application.Send(c, "OnDestroy"));
		}

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static T[] FindObjectsOfType<T>() => GameObject.live.Concat<object>(GameObject.live.SelectMany(g => g.components)).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform => GetComponent<Transform>();

		public static GameObject Find(string name) => live.Find(g => g.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		// A UI object's RectTransform takes the place of its Transform.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			if (component is Transform) components.Remove(transform);
			components.Add(component);
			Application.Send(component, "Awake");
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class RectTransform : Transform { }

	public class Sprite : Object
	{
		internal float width, height;
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;

		public Bounds bounds
		{
			get
			{
				Vector3 p = transform.position, s = transform.localScale;
				float w = sprite.width * s.x / 2, h = sprite.height * s.y / 2;
				return new Bounds { min = new Vector3(p.x - w, p.y - h, p.z), max = new Vector3(p.x + w, p.y + h, p.z) };
			}
		}
	}

	public static class Screen
	{
		public static int width, height;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The first camera found; Unity's main is the first enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault();

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			float pixels = Screen.height / (2 * orthographicSize);
			Vector3 c = transform.position;
			return new Vector3((point.x - c.x) * pixels + Screen.width / 2f, (point.y - c.y) * pixels + Screen.height / 2f, point.z - c.z);
		}
	}

	public static class Resources
	{
		// A PNG in the Resources folder, 100 pixels a unit; its width and height stand at bytes 16 and 20.
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file)) return null;
			byte[] png = File.ReadAllBytes(file);
			return new Sprite { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)) / 100f, height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) / 100f } as T;
		}
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> flags = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) => flags[name] = value;

		public bool GetBool(string name) => flags.GetValueOrDefault(name);
	}

	public class AudioListener : Behaviour { }

	public static class Application
	{
		public static string loadedLevelName;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static void LoadLevel(string name)
		{
			foreach (GameObject g in GameObject.live.Where(g => !g.kept).ToList()) Object.Destroy(g);
			loadedLevelName = name;
			// The scene is built within this call; Unity completes a scene load in the next frame.
			scenes[name]();
		}

		// One frame: Start on every behaviour not yet started, then Update on every behaviour.
		public static void Frame()
		{
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				Send(b, "Start");
			}
			// Update is sent to disabled behaviours too, unlike Unity, which skips them.
			foreach (MonoBehaviour b in behaviours) Send(b, "Update");
		}

		internal static void Send(Component c, string message) => c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
	}
}
