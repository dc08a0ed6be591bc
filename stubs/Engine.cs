// Part of the Unity engine stand-in: the little runtime that makes the scripts run (frames, Start and
// Update, coroutines, messages, triggers, pointer, keys, scene loading), as shared/engine.md lays out.
// The host (player/) registers the scenes it can build and drives the frames. Not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float ScreenWidth = 1440, ScreenHeight = 960, PixelsPerUnit = 100;

		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int dueFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroys = new List<Object>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();
		static GameObject pressed;
		static bool wasHeld;
		static int frame;

		internal static string pendingScene;
		internal static int loadedLevel = -1;
		internal static KeyCode key;

		/// <summary>Where the engine prints: logs, urls, banners, scene loads and script errors.</summary>
		public static TextWriter Out = Console.Out;
		/// <summary>The host's build list, for build indices.</summary>
		public static string[] BuildList = new string[0];
		/// <summary>The scenes the host can build, by name.</summary>
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		/// <summary>The pointer, in world units, and whether it is pressed.</summary>
		public static Vector3 Pointer;
		public static bool PointerHeld;
		public static bool Quit;

		/// <summary>Clears every object and all state, as a new run of the player.</summary>
		public static void Reset(TextWriter output)
		{
			Out = output;
			objects.Clear();
			destroys.Clear();
			routines.Clear();
			touching.Clear();
			Scenes.Clear();
			pressed = null;
			wasHeld = PointerHeld = Quit = false;
			pendingScene = null;
			loadedLevel = -1;
			frame = 0;
		}

		/// <summary>Any object of that name, active or not.</summary>
		public static GameObject Find(string name) => objects.FirstOrDefault(o => o.name == name);

		static Vector3 WorldToScreen(Vector3 point)
		{
			var at = Camera.main.transform.position;
			return new Vector3(ScreenWidth / 2 + (point.x - at.x) * PixelsPerUnit, ScreenHeight / 2 + (point.y - at.y) * PixelsPerUnit);
		}

		public static bool OnScreen(Vector3 point)
		{
			var screen = WorldToScreen(point);
			return screen.x >= 0 && screen.x <= ScreenWidth && screen.y >= 0 && screen.y <= ScreenHeight;
		}

		/// <summary>Destroys every object that was not kept and builds the named scene at once.</summary>
		public static void Load(string name)
		{
			if (!Scenes.TryGetValue(name, out var build))
			{
				Out.WriteLine("scene " + name + " can't be built by this player yet");
				return;
			}
			foreach (var go in objects.Where(o => !Root(o).kept).ToList()) Remove(go);
			touching.Clear();
			pressed = null;
			loadedLevel = Array.IndexOf(BuildList, name);
			Out.WriteLine("scene " + name);
			build();
		}

		/// <summary>One frame of 1/30 s, with the key given held down through it.</summary>
		public static void Frame(KeyCode heldKey = KeyCode.None)
		{
			frame++;
			key = heldKey;
			if (Camera.main != null) Input.mousePosition = WorldToScreen(Pointer);
			if (PointerHeld && !wasHeld)
			{
				pressed = Under(Pointer);
				pressed?.SendMessage("OnMouseDown");
			}
			else if (PointerHeld) pressed?.SendMessage("OnMouseDrag");
			else if (wasHeld)
			{
				pressed?.SendMessage("OnMouseUp");
				pressed = null;
			}
			wasHeld = PointerHeld;

			var behaviours = objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()).ToList();
			foreach (var b in behaviours.Where(b => !b.started && Running(b)).ToList())
			{
				b.started = true;
				Invoke(b, "Start", null);
			}
			foreach (var b in behaviours.Where(b => b.started && Running(b))) Invoke(b, "Update", null);

			foreach (var routine in routines.ToList())
			{
				if (routine.owner.destroyed) routines.Remove(routine);
				else if (routine.dueFrame <= frame) Step(routine);
			}

			CheckTriggers();

			foreach (var obj in destroys.ToList())
			{
				if (obj is GameObject go) Remove(go);
				else if (obj is Component c && !(c is Transform))
				{
					c.gameObject.components.Remove(c);
					c.destroyed = true;
				}
			}
			destroys.Clear();
			key = KeyCode.None;
			if (pendingScene != null)
			{
				var name = pendingScene;
				pendingScene = null;
				Load(name);
			}
		}

		/// <summary>Calls the named method on every MonoBehaviour of the object; one that returns IEnumerator runs as a coroutine.</summary>
		internal static void Send(GameObject go, string message, object argument)
		{
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList()) Invoke(b, message, argument);
		}

		static bool Running(MonoBehaviour b) => b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;

		static GameObject Root(GameObject go) => go.transform.parent == null ? go : Root(go.transform.parent.gameObject);

		static void Remove(GameObject go)
		{
			foreach (var child in go.transform.children.ToList()) Remove(child.gameObject);
			go.transform.SetParent(null);
			go.destroyed = true;
			foreach (var c in go.components) c.destroyed = true;
			objects.Remove(go);
		}

		/// <summary>The object whose enabled collider holds the point; the nearest in z, then the last built, where several do.</summary>
		static GameObject Under(Vector3 point) =>
			Colliders().Where(c => Contains(c, point)).Select(c => c.gameObject)
				.OrderBy(o => o.transform.position.z).ThenByDescending(o => objects.IndexOf(o)).FirstOrDefault();

		static IEnumerable<BoxCollider> Colliders() => objects.SelectMany(o => o.components.OfType<BoxCollider>()).Where(Live);

		static bool Live(BoxCollider c) => c.enabled && !c.destroyed && c.gameObject.activeInHierarchy;

		static Vector3 Half(BoxCollider c) =>
			new Vector3(Math.Abs(c.size.x * c.transform.localScale.x) / 2, Math.Abs(c.size.y * c.transform.localScale.y) / 2);

		static bool Contains(BoxCollider c, Vector3 point)
		{
			Vector3 at = c.transform.position, half = Half(c);
			return Math.Abs(point.x - at.x) <= half.x && Math.Abs(point.y - at.y) <= half.y;
		}

		static bool Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 d = a.transform.position - b.transform.position, ha = Half(a), hb = Half(b);
			return Math.Abs(d.x) < ha.x + hb.x && Math.Abs(d.y) < ha.y + hb.y;
		}

		/// <summary>Each pair that overlaps now and did not at the check before gets OnTriggerEnter, while both stay enabled.</summary>
		static void CheckTriggers()
		{
			var colliders = Colliders().ToList();
			var now = new HashSet<(BoxCollider, BoxCollider)>();
			var entered = new List<(BoxCollider, BoxCollider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					var pair = (colliders[i], colliders[j]);
					if (!Overlap(colliders[i], colliders[j])) continue;
					now.Add(pair);
					if (!touching.Contains(pair)) entered.Add(pair);
				}
			touching = now;
			foreach (var (a, b) in entered)
			{
				if (!Live(a) || !Live(b)) continue;
				Send(a.gameObject, "OnTriggerEnter", b);
				Send(b.gameObject, "OnTriggerEnter", a);
			}
		}

		static void Invoke(MonoBehaviour b, string message, object argument)
		{
			var slot = (b.GetType(), message);
			if (!methods.TryGetValue(slot, out var method))
			{
				for (var type = b.GetType(); type != null && method == null; type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				methods[slot] = method;
			}
			if (method == null) return;
			try
			{
				var result = method.Invoke(b, method.GetParameters().Length == 1 ? new[] { argument } : null);
				if (result is IEnumerator body) Step(new Routine { owner = b, body = body });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, b, message);
			}
		}

		/// <summary>Runs a coroutine to its next yield: WaitForSeconds resumes it that much later, anything else the next frame.</summary>
		static void Step(Routine routine)
		{
			try
			{
				if (!routine.body.MoveNext())
				{
					routines.Remove(routine);
					return;
				}
			}
			catch (Exception e)
			{
				routines.Remove(routine);
				Report(e, routine.owner, "coroutine");
				return;
			}
			var wait = routine.body.Current is WaitForSeconds w ? w.seconds : 0f;
			routine.dueFrame = frame + Math.Max(1, (int)Math.Round(wait / Time.deltaTime));
			if (!routines.Contains(routine)) routines.Add(routine);
		}

		static void Report(Exception e, MonoBehaviour b, string where) =>
			Out.WriteLine("error " + e.GetType().Name + " in " + b.GetType().Name + "." + where + " on " + b.name + ": " + e.Message);
	}
}
