// Stand-in for the Unity engine's services and components: time, input, random numbers, saved
// values, resources, the application, the phone, the camera, web requests, sound, text, sprites,
// colliders and the Android bridge. Plain: the phone's and the speaker's work is printed as one
// readable line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	/// <summary>
	/// Fakes the engine's services for tests: time, keys, random numbers, saved ints, text
	/// resources, camera, web requests and phone calls, mostly printing what a device would do.
	/// </summary>
	public enum KeyCode { Escape, LeftArrow, RightArrow }
	public enum TextAnchor { LowerCenter }

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static Vector3 mousePosition { get; internal set; }
		public static Vector3 acceleration { get; internal set; }
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		// The int range leaves out its top.
		public static int Range(int min, int max) { return min < max ? source.Next(min, max) : min; }
		public static float value { get { return (float)source.NextDouble(); } }
	}

	// Ints kept in memory and, when the setting PLAYERPREFS_FILE names a file, in that file too.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static readonly string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
		static bool loaded;

		static Dictionary<string, int> Values()
		{
			if (!loaded && !string.IsNullOrEmpty(file) && File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] parts = line.Split('=');
					if (parts.Length == 2 && int.TryParse(parts[1], out int v)) values[parts[0]] = v;
				}
			loaded = true;
			return values;
		}

		public static bool HasKey(string key) { return Values().ContainsKey(key); }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values().TryGetValue(key, out int v) ? v : defaultValue; }

		/// <summary>
		/// Each SetInt rewrites the whole file at once, unlike Unity, which keeps values until Save
		/// or quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Values()[key] = value;
			if (string.IsNullOrEmpty(file)) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values) lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		// Text resources are files Resources/NAME.txt beside the program.
		public static Object Load(string path)
		{
			// Only text files on disk are found here, unlike Unity, which loads any asset built
			// into a Resources folder.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.LoadAtEndOfFrame(name); }
		/// <summary>
		/// Quit only prints and sets a flag here, while Unity closes the player.
		/// </summary>
		public static void Quit() { Debug.Log("application: quit"); Engine.HasQuit = true; }
		public static void OpenURL(string url) { Debug.Log("phone: open " + url); }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Built from the machine name here, not from the device.
		/// </summary>
		public static string deviceUniqueIdentifier { get { return "device-" + Environment.MachineName; } }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("phone: vibrate"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// An orthographic camera at the origin showing ten world units of height.
	public class Camera
	{
		public static Camera main { get; } = new Camera();
		static float PixelsPerUnit { get { return Engine.ScreenHeight / 10f; } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			return new Vector3((p.x - Engine.DeviceWidth / 2f) / PixelsPerUnit, (p.y - Engine.ScreenHeight / 2f) / PixelsPerUnit, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			return new Vector3(p.x * PixelsPerUnit + Engine.DeviceWidth / 2f, p.y * PixelsPerUnit + Engine.ScreenHeight / 2f, 0);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// A real HTTP GET; the standard http_proxy setting, read for each request, points it at a proxy.
	public class WWW
	{
		readonly System.Threading.Tasks.Task request;
		public string error { get; private set; }
		public string data { get; private set; }

		public WWW(string url)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			HttpClientHandler handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
			if (handler.UseProxy) handler.Proxy = new WebProxy(proxy);
			request = Get(new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) }, url);
		}

		async System.Threading.Tasks.Task Get(HttpClient client, string url)
		{
			try
			{
				HttpResponseMessage response = await client.GetAsync(url);
				data = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
			finally { client.Dispose(); }
		}

		internal void Wait() { request.Wait(); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public void Play() { Debug.Log("audio: " + name + " plays"); }
		public void Stop() { Debug.Log("audio: " + name + " stops"); }
		public void PlayOneShot(AudioClip clip) { Debug.Log("audio: " + name + " plays " + clip.name + " once"); }
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class Sprite : Object { }

	public class SpriteRenderer : Behaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public Sprite sprite;
	}

	public class BoxCollider : Behaviour { }

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class Collision2D
	{
		internal Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
		public Transform transform { get { return gameObject.transform; } }
	}

	// The Android bridge: the activity answers GetWidth with the device's width and prints every other call.
	public class AndroidJavaObject
	{
		public T GetStatic<T>(string fieldName) where T : class { return new AndroidJavaObject() as T; }
		public void Call(string methodName, params object[] args) { Debug.Log("phone: " + methodName + "(" + string.Join(", ", args) + ")"); }
		/// <summary>
		/// Any method name gives the device width here, unlike Unity, which calls the named Java
		/// method.
		/// </summary>
		public T Call<T>(string methodName, params object[] args) { return (T)(object)Engine.DeviceWidth; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
