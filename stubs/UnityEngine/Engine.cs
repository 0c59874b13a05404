// Stand-in for the Unity engine's player loop, and the calls its host makes: scene builders, frames,
// mouse, keys and tilt. Plain: it runs the scripts as Unity does, draws nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal sealed class Routine
		{
			public GameObject owner;
			public IEnumerator body;
			public float waitLeft;
			public int startFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Object> destroying = new List<Object>();
		static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static string levelToLoad;
		static GameObject mouseDown, mouseHeld;
		static bool mouseUp;
		static int frame;

		// The phone's screen width in pixels, as GetWidth answers it; the height is fixed.
		public static int DeviceWidth = 480;
		public const int ScreenHeight = 800;
		public static bool HasQuit { get; internal set; }

		// Every live object of the scene, in the order it was made.
		public static IEnumerable<GameObject> Objects
		{
			get { foreach (GameObject go in objects.ToArray()) if (!go.destroyed) yield return go; }
		}

		public static void Register(string scene, Action build) { builders[scene] = build; }

		// Builds the named scene at once, removing every object not kept by DontDestroyOnLoad.
		public static void Load(string scene)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.kept && (go.transform.parent == null || !go.transform.parent.gameObject.kept)) Remove(go);
			Debug.Log("scene: " + scene);
			builders[scene]();
		}

		// A prefab: an object the host made and keeps out of the scene.
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		// Forgets every object, routine, input and saved value: a fresh start.
		public static void Reset()
		{
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); routines.Clear(); destroying.Clear(); builders.Clear(); touching.Clear();
			levelToLoad = null; mouseDown = mouseHeld = null; mouseUp = false; HasQuit = false;
			DeviceWidth = 480; Time.timeScale = 1; Input.held.Clear(); Input.down.Clear();
			Input.mousePosition = Vector3.zero; Input.acceleration = Vector3.zero; PlayerPrefs.values.Clear();
		}

		// The mouse goes down on this object; it reaches it only if it is active with an enabled collider.
		public static bool Press(GameObject go)
		{
			Collider2D c2 = go.GetComponent<Collider2D>();
			BoxCollider c3 = go.GetComponent<BoxCollider>();
			if (!go.activeInHierarchy || !((c2 != null && c2.enabled) || (c3 != null && c3.enabled))) return false;
			Input.mousePosition = Camera.main.WorldToScreenPoint(go.transform.position);
			mouseDown = go;
			return true;
		}

		public static void Release() { mouseUp = true; }
		public static void MoveMouse(float x) { Input.mousePosition = new Vector3(x, Input.mousePosition.y, 0); }
		public static void KeyDown(KeyCode key) { Input.held.Add(key); Input.down.Add(key); }
		public static void KeyUp(KeyCode key) { Input.held.Remove(key); }
		public static void Tilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0 && !HasQuit; i--) Step();
		}

		// One frame of 1/60 s: Start, contacts, mouse, Update, coroutines, then destroys and loads.
		public static void Step()
		{
			Time.deltaTime = Time.timeScale / 60f;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started) { b.started = true; Call(b, "Start", null); }
			Contacts();
			if (mouseDown != null) { mouseHeld = mouseDown; mouseDown = null; Send(mouseHeld, "OnMouseDown", null); }
			else if (mouseHeld != null && !mouseUp) Send(mouseHeld, "OnMouseDrag", null);
			if (mouseUp) { if (mouseHeld != null) Send(mouseHeld, "OnMouseUp", null); mouseHeld = null; mouseUp = false; }
			foreach (MonoBehaviour b in Behaviours())
				if (b.started) Call(b, "Update", null);
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed) { routines.Remove(r); continue; }
				if (r.startFrame == frame) continue;
				r.waitLeft -= Time.deltaTime;
				if (r.waitLeft <= 0.0001f && !Advance(r)) routines.Remove(r);
			}
			Input.down.Clear();
			foreach (Object o in destroying.ToArray()) if (o is GameObject go) Remove(go);
			destroying.Clear();
			frame++;
			if (levelToLoad != null) { string scene = levelToLoad; levelToLoad = null; Load(scene); }
		}

		internal static void LoadAtEndOfFrame(string scene) { levelToLoad = scene; }

		// Steps a routine to its next yield; false when it has ended.
		internal static bool Advance(Routine r)
		{
			if (!r.body.MoveNext()) return false;
			r.startFrame = frame;
			r.waitLeft = 0;
			if (r.body.Current is WaitForSeconds w) r.waitLeft = w.seconds;
			else if (r.body.Current is WWW www) www.Wait();
			return true;
		}

		static void Remove(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
		}

		// Active, enabled behaviours in the order their objects were made.
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour b && b.enabled) list.Add(b);
			return list;
		}

		// Calls a method by name, private ones too, on every behaviour of the object.
		internal static void Send(GameObject go, string method, object argument)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b) Call(b, method, argument);
		}

		static void Call(MonoBehaviour b, string method, object argument)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object result = m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
			if (result is IEnumerator routine) b.StartCoroutine(routine);
		}

		// Boxes of active objects with enabled 2D colliders; a pair that starts to overlap is told once.
		static void Contacts()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject go in objects)
			{
				Collider2D c = go.GetComponent<Collider2D>();
				if (c != null && c.enabled && go.activeInHierarchy) colliders.Add(c);
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					Vector3 pa = a.transform.position, pb = b.transform.position;
					if (Math.Abs(pa.x - pb.x) * 2 >= a.size.x + b.size.x || Math.Abs(pa.y - pb.y) * 2 >= a.size.y + b.size.y) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					if (a.isTrigger || b.isTrigger) { Send(a.gameObject, "OnTriggerEnter2D", b); Send(b.gameObject, "OnTriggerEnter2D", a); }
					else { Send(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject)); Send(b.gameObject, "OnCollisionEnter2D", new Collision2D(a.gameObject)); }
				}
			touching = now;
		}

		// Copies an object with its children and components (fields copied), active, into the scene.
		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name);
			copy.components.Clear();
			foreach (Component c in original.components)
			{
				Component cc = (Component)MemberwiseCopy(c);
				cc.owner = copy;
				cc.destroyed = false;
				if (cc is MonoBehaviour b) b.started = false;
				if (cc is Transform t) { t.children = new List<Transform>(); t.parentTransform = null; copy.ownTransform = t; }
				copy.components.Add(cc);
			}
			copy.active = parent != null ? original.active : true;
			if (parent != null) { copy.transform.parent = parent; copy.transform.localPosition = original.transform.localPosition; }
			foreach (Transform child in original.transform.children) Clone(child.gameObject, copy.transform);
			return copy;
		}

		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static object MemberwiseCopy(object o) { return memberwiseClone.Invoke(o, null); }
	}
}
