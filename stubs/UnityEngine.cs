// Stand-in for the Unity engine: the members the scripts call, and GameObject.Frame, which plays the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator *(Vector3 v, float f) { return new Vector3(v.x * f, v.y * f, v.z * f); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	}

	public class GameObject
	{
		internal static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();
		public string tag;
		public bool activeSelf = true;
		public Transform transform;

		/// <summary>
		/// The name argument is ignored here, whereas Unity gives the new object that name.
		/// </summary>
		public GameObject(string name)
		{
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		public void SendMessage(string methodName, object value)
		{
			if (!activeSelf) return;
			foreach (Component component in components.ToArray()) component.Call(methodName, value);
		}

		// One frame: each active object's scripts get Start once, Update, then the InvokeRepeating calls due.
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (GameObject gameObject in scene.ToArray())
				foreach (Component component in gameObject.components.ToArray())
					if (gameObject.activeSelf && component is MonoBehaviour script) script.Tick();
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		internal void Call(string methodName, params object[] args)
		{
			try { GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}
	}

	public class Transform : Component
	{
		public Vector3 eulerAngles;
		/// <summary>
		/// Angles are summed as given, with no wrap into 0 to 360 as Unity's eulerAngles have.
		/// </summary>
		public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }
	}

	public class Collider : Component { }

	public class MonoBehaviour : Component
	{
		class Repeating { public string methodName; public float due, rate; }
		List<Repeating> repeating = new List<Repeating>();
		bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			repeating.Add(new Repeating { methodName = methodName, due = time, rate = repeatRate });
		}

		internal void Tick()
		{
			if (!started) { started = true; Call("Start"); }
			Call("Update");
			foreach (Repeating call in repeating)
				if ((call.due -= Time.deltaTime) <= 0) { call.due += call.rate; Call(call.methodName); }
		}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key) { return values.GetValueOrDefault(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static string identifier, companyName;
		/// <summary>
		/// Only logs here, whereas Unity's Quit closes a built player.
		/// </summary>
		public static void Quit() { Debug.Log("Quit"); }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Sets the loaded build index and drops the objects of the scene before.
		public static void LoadScene(int sceneBuildIndex)
		{
			// The switch takes effect at once here, whereas Unity completes the load in the next
			// frame.
			GameObject.scene.Clear();
			Application.loadedLevel = sceneBuildIndex;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}
