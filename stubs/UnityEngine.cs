// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement, UnityEngine.UI): not Unity,
// only the members the game's scripts call, behaving as shared/engine.md says. Engine.cs runs them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 left => new Vector3(-1, 0, 0);
		public static Vector3 back => new Vector3(0, 0, -1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1);
	}

	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>Takes effect at the end of the frame; null does nothing.</summary>
		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroys.Add(obj);
		}

		/// <summary>Keeps a root object, and its children with it, through scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			var go = target as GameObject ?? ((Component)target).gameObject;
			if (go.transform.parent == null) go.kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, kept, destroyed;

		public string tag = "Untagged";
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => active = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.m_Type0.IsInstanceOfType)) AddComponent(required.m_Type0);
			// No Awake or OnEnable is called here, unlike Unity, which runs Awake on a new script
			// of an active object before AddComponent returns.
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method on every MonoBehaviour of this object; an inactive object gets nothing.</summary>
		public void SendMessage(string methodName)
		{
			if (activeInHierarchy) Engine.Send(this, methodName, null);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
	}

	public class Component : Object
	{
		internal bool destroyed;

		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }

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
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		/// <summary>One set of angles, also used as the local one.</summary>
		public Vector3 eulerAngles;

		public Vector3 position
		{
			// Only the parent's position is added; parent rotation and scale are ignored, unlike
			// Unity, where a child's world position goes through them.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		/// <summary>Keeps the local position, so the child moves with its new parent.</summary>
		public void SetParent(Transform newParent)
		{
			// Unlike Unity, whose one-argument SetParent keeps the world position and changes the
			// local one.
			parent?.children.Remove(this);
			parent = newParent;
			newParent?.children.Add(this);
		}

		public void Rotate(Vector3 eulers) => eulerAngles += eulers;

		public void Rotate(Vector3 axis, float angle) => eulerAngles += axis * angle;
	}

	public class Collider : Behaviour
	{
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class SpriteRenderer : Behaviour
	{
		public Sprite sprite;
		public int sortingOrder;
	}

	public class Animator : Behaviour
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => isPlaying = true;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;

		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Camera : Behaviour
	{
		public float aspect = 1.5f;

		/// <summary>The scene's camera: the first on an active object.</summary>
		public static Camera main => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>Pixels of the 1440 x 960 screen, 100 to a unit, centred on the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var at = transform.position;
			return new Vector3(at.x + (position.x - Engine.ScreenWidth / 2) / Engine.PixelsPerUnit,
				at.y + (position.y - Engine.ScreenHeight / 2) / Engine.PixelsPerUnit, at.z + position.z);
		}
	}

	public enum KeyCode
	{
		None, Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }

		public static bool GetKey(KeyCode key) => Engine.key == key;

		/// <summary>
		/// True on every frame the key is held, unlike Unity, where GetKeyDown is true only on the
		/// first frame of a press.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 1/30 s, unlike Unity, where it is the measured length of the last frame.
		/// </summary>
		public static float deltaTime => 1f / 30f;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Out.WriteLine("log " + message);
	}

	public static class Application
	{
		public static int loadedLevel => Engine.loadedLevel;

		public static void OpenURL(string url) => Engine.Out.WriteLine("url " + url);

		public static void Quit()
		{
			Engine.Out.WriteLine("quit");
			Engine.Quit = true;
		}

		public static void LoadLevel(string name) => Engine.pendingScene = name;

		public static void LoadLevel(int index) => Engine.pendingScene = Engine.BuildList[index];
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>Never returns max.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Loads at the end of the frame.</summary>
		public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;
	}
}

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = Color.white;
	}
}
