// Stand-in for the Unity engine, which can't run here: a plain .NET replacement with only the members
// the game's scripts call, plus what the example host and the tests need to play a scene. Not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies a GameObject with its components. A component field that pointed at the original or at
		// one of its components points at the copy's own.
		public static Object Instantiate(Object original)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name);
			Dictionary<object, object> copies = new Dictionary<object, object> { { source, copy }, { source.transform, copy.transform } };
			foreach (Component component in source.components) {
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				copies[component] = clone;
			}
			foreach (Component clone in copy.components) {
				foreach (FieldInfo field in clone.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					object value = field.GetValue(clone);
					if (value != null && copies.TryGetValue(value, out object mapped)) {
						field.SetValue(clone, mapped);
					}
				}
			}
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		// As Unity's serializer does, a public List field left null starts empty.
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(component) == null) {
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
				}
			}
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}

		// Calls the method, private or public, on each component that has it.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray()) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null) {
					method.Invoke(component, null);
				}
			}
		}
	}

	public class Transform : Component
	{
		private Transform parent;
		private List<Transform> children = new List<Transform>();

		public int childCount { get { return children.Count; } }

		public void SetParent(Transform parent)
		{
			if (this.parent != null) {
				this.parent.children.Remove(this);
			}
			this.parent = parent;
			if (parent != null) {
				parent.children.Add(this);
			}
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3 { x = v.x, y = v.y };
		}
	}

	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { C, D, E, Escape }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Input
	{
		// This frame's input, set by the host.
		public static Touch[] touches = new Touch[0];
		public static KeyCode? keyDown;

		public static bool GetKeyDown(KeyCode key)
		{
			return keyDown == key;
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		// Never returns max.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		// May return max.
		public static float Range(float min, float max)
		{
			return min + (max - min) * random.Next(0x1000001) / 0x1000000;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// The stand-in's screen is standard output.
	public static class GUI
	{
		public static void Box(Rect position, string text)
		{
			Console.WriteLine(text);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		private static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is string text ? text : "";
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static int GetInt(string key)
		{
			return prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public static class Resources
	{
		// An object of the type for each file in Resources/<path> beside the build, named after the file
		// less its extension, in ordinal name order.
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path));
			Array.Sort(files, StringComparer.Ordinal);
			Object[] objects = new Object[files.Length];
			for (int i = 0; i < files.Length; i++) {
				objects[i] = (Object)Activator.CreateInstance(systemTypeInstance);
				objects[i].name = Path.GetFileNameWithoutExtension(files[i]);
			}
			return objects;
		}
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
	}

	// Prints what it plays: the stand-in's screen.
	public class Animation : Component
	{
		private string playing;

		public void Play(string animation)
		{
			playing = animation;
			Console.WriteLine(gameObject.name + " plays " + animation);
		}

		public void Stop()
		{
			playing = null;
		}

		public bool IsPlaying(string name)
		{
			return playing == name;
		}
	}

	public static class Application
	{
		// The scenes in the order the host first loaded them.
		private static List<string> levels = new List<string>();
		private static string levelToLoad;

		public static string loadedLevelName { get; private set; }

		public static int loadedLevel { get { return levels.IndexOf(loadedLevelName); } }

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void LoadLevel(int index)
		{
			levelToLoad = levels[index];
		}

		// For the host at the end of a frame: the level requested, if any, which is now the loaded one.
		public static string TakeLevelToLoad()
		{
			string name = levelToLoad;
			levelToLoad = null;
			if (name != null) {
				if (!levels.Contains(name)) {
					levels.Add(name);
				}
				loadedLevelName = name;
			}
			return name;
		}
	}
}
