// Stand-in for the Unity engine: time, input, screen, randomness, logging, scenes, preferences and
// the web requests the game's scripts use. Input and screen values are set by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {

	public class Time {
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1f;

		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public enum TouchPhase {
		Began, Moved, Stationary, Ended, Canceled
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// What the player does, as the host sets it.
	/// </summary>
	public class Input {
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index) {
			return touches[index];
		}

		public static float GetAxis(string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0f;
		}
	}

	public class Screen {
		public static int width = 800;
		public static int height = 480;
	}

	public sealed class Random {
		static System.Random generator = new System.Random();

		public static int seed {
			set { generator = new System.Random(value); }
		}

		/// <summary>
		/// A float from min to max, both included.
		/// </summary>
		public static float Range(float min, float max) {
			return min + (float)generator.NextDouble() * (max - min);
		}

		/// <summary>
		/// An int from min included to max excluded.
		/// </summary>
		public static int Range(int min, int max) {
			return min < max ? generator.Next(min, max) : min;
		}
	}

	public class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}

		public static void LogError(object message) {
			Console.WriteLine("Error: " + message);
		}
	}

	public class Application {
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Scenes are not written here: loading one records its name and clears the running scene
		/// of every root object not kept by DontDestroyOnLoad. The host then lays out the new scene.
		/// </summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Debug.Log("Loading scene " + name);
			foreach (GameObject go in GameObject.all.ToList()) {
				if (go.live && go.transform.parent == null && !go.keptOnLoad) {
					Object.Destroy(go);
				}
			}
		}

		/// <summary>
		/// No browser on this device: the address is logged.
		/// </summary>
		public static void OpenURL(string url) {
			Debug.Log("Opening URL " + url);
		}
	}

	/// <summary>
	/// Preferences kept in memory for the run.
	/// </summary>
	public class PlayerPrefs {
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) {
			object value;
			return values.TryGetValue(key, out value) ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
		}

		public static string GetString(string key, string defaultValue = "") {
			object value;
			return values.TryGetValue(key, out value) ? (string)value : defaultValue;
		}

		public static void SetString(string key, string value) {
			values[key] = value;
		}

		public static void DeleteAll() {
			values.Clear();
		}
	}

	public class SystemInfo {
		public static string deviceUniqueIdentifier {
			get { return Environment.MachineName; }
		}
	}

	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) {
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	/// <summary>
	/// A real HTTP POST of the form; HttpClient takes its proxy from the http_proxy setting.
	/// </summary>
	public class WWW {
		static readonly HttpClient client = new HttpClient();
		readonly Task request;

		public WWW(string url, WWWForm form) {
			request = Post(url, form);
		}

		public string text { get; private set; }
		public string error { get; private set; }

		public bool isDone {
			get { return request.IsCompleted; }
		}

		async Task Post(string url, WWWForm form) {
			try {
				HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				text = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) {
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				text = "";
				error = e.Message;
			}
		}
	}
}
