/*
 * Stand-in for the engine's built-in components and assets: Camera (orthographic, 100 pixels a
 * world unit on a 720x1280 screen), colliders and the 2D point raycast, renderers and materials,
 * sprites, text meshes, text assets, fonts, audio (the sounds played are kept for the host),
 * animators and legacy animations, and the Android Java bridge (no Java here: the calls are kept,
 * and the Tapjoy plug-in's offerwall answers from them).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 6.4f;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get { return Scene.LiveObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		float PixelsPerUnit { get { return Screen.height / (2f * orthographicSize); } }

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelsPerUnit, c.y + (p.y - Screen.height / 2f) / PixelsPerUnit, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelsPerUnit + Screen.width / 2f, (p.y - c.y) * PixelsPerUnit + Screen.height / 2f, p.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>A box of the given size around the object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(Vector2 p)
		{
			Vector3 c = transform.position;
			return Math.Abs(p.x - c.x) <= size.x / 2 && Math.Abs(p.y - c.y) <= size.y / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>With a zero direction: the enabled collider under the point, the one whose centre is nearest.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			Collider2D hit = Scene.LiveObjects().Where(g => g.activeInHierarchy)
				.Select(g => g.GetComponent<Collider2D>())
				.Where(c => c != null && c.enabled && c.Contains(origin))
				.OrderBy(c => Math.Abs(c.transform.position.x - origin.x) + Math.Abs(c.transform.position.y - origin.y))
				.FirstOrDefault();
			return new RaycastHit2D { collider = hit };
		}
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
		public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
		public Vector2 GetTextureOffset(string name) { return offsets.TryGetValue(name, out Vector2 v) ? v : Vector2.zero; }
	}

	public class Renderer : Component
	{
		Material own;
		public Material material { get { return own ?? (own = new Material { name = name }); } set { own = value; } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class TextAsset : Object
	{
		public TextAsset(string text) { this.text = text; }
		public string text { get; }
	}

	public class Font : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip clip) { Player.Sounds.Add(clip == null ? "" : clip.name); }

		public void Play()
		{
			isPlaying = clip != null;
			if (clip != null) Player.Sounds.Add(clip.name);
		}

		public void Stop() { isPlaying = false; }
	}

	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public void SetTrigger(string name) { }
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public float speed = 1f;
	}

	public enum PlayMode { StopAll = 4 }

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		public AnimationState this[string name]
		{
			get { return states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState(); }
		}

		public bool Play(string animation, PlayMode mode)
		{
			playing = animation;
			return true;
		}
	}

	/// <summary>No Java here: every call made through the bridge is kept, class, method and arguments.</summary>
	public class AndroidJavaObject : IDisposable
	{
		public static readonly List<string> Calls = new List<string>();
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Record("new", args);
		}

		string Line(string method, object[] args)
		{
			return className + "." + method + "(" + string.Join(", ", args.Select(a => Convert.ToString(a))) + ")";
		}

		protected void Record(string method, object[] args) { Calls.Add(Line(method, args)); }

		public void Call(string methodName, params object[] args) { Record(methodName, args); }

		/// <summary>Answers default, but for the Tapjoy plug-in's offerwall: a placement is available once requested, until its content is shown.</summary>
		public T Call<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			if (methodName != "isPlacementContentAvailable") return default(T);
			string requested = Line("requestPlacement", args);
			return (T)(object)(Calls.LastOrDefault(c => c == requested || c == Line("showPlacementContent", args)) == requested);
		}

		public T GetStatic<T>(string fieldName)
		{
			Record(fieldName, new object[0]);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + fieldName) : default(T);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Record(methodName, args);
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(className + "." + methodName) : default(T);
		}

		public void CallStatic(string methodName, params object[] args) { Record(methodName, args); }
	}

	/// <summary>A C# object that Java calls back through an interface of that name.</summary>
	public class AndroidJavaProxy
	{
		public AndroidJavaProxy(string javaInterface) { }
	}
}
