// Stand-in for UnityEngine.dll and the Android activity behind it (the channel SDK).
// Not the engine: only the members the game code calls, and the host's side that the example
// and the tests need to play Unity (set the paths and the scene, hold a key, send messages and frames).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public static void DontDestroyOnLoad(Object target) {
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
	}

	public class GameObject : Object {
		public string name;
		List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name) {
			this.name = name;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls methodName on every component, private ones included, as Unity does.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			foreach (MonoBehaviour component in components) {
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method != null)
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		/// <summary>
		/// path + ".txt" under the Resources folder shipped beside the code; null when there is none.
		/// </summary>
		public static T Load<T>(string path) where T : TextAsset, new() {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file))
				return null;
			T asset = new T();
			asset.text = File.ReadAllText(file);
			return asset;
		}
	}

	public static class Application {
		public static string persistentDataPath;
		public static string loadedLevelName;
	}

	public enum KeyCode {
		None,
		Escape,
		Home
	}

	public static class Input {
		/// <summary>
		/// The key the host holds down for the current frame.
		/// </summary>
		public static KeyCode heldKey;

		public static bool GetKeyDown(KeyCode key) {
			return heldKey == key;
		}
	}

	public struct Vector2 {
		public float x;
		public float y;
	}

	/// <summary>
	/// The channel SDK's activity: records and prints each call; it answers nothing by itself.
	/// </summary>
	public class AndroidJavaObject : IDisposable {
		public static List<string> calls = new List<string>();
		string name;

		public AndroidJavaObject(string name) {
			this.name = name;
		}

		public T GetStatic<T>(string fieldName) where T : AndroidJavaObject {
			return (T)new AndroidJavaObject(fieldName);
		}

		public void Call(string methodName, params object[] args) {
			string line = name + "." + methodName + "(" + string.Join(" ", args) + ")";
			calls.Add(line);
			Console.WriteLine(line);
		}

		public void Dispose() {
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) {
		}
	}
}
