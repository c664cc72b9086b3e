/*
 * Stand-in for the Unity engine's object model: Object, GameObject, Component, Transform,
 * Behaviour and MonoBehaviour. It keeps the scene's objects and runs the scripts by Unity's rules:
 * Awake when a component becomes active (after the whole scene or copy is built), then OnEnable;
 * OnDisable on deactivation; SendMessage by name on every component; Instantiate copies the
 * hierarchy and the serialized fields, pointing references inside the copy at the copy; Destroy
 * takes effect at the end of the frame. The frame loop itself is in Player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		/// <summary>
		/// Only the same instance counts as equal here. Unity's Equals uses the same
		/// null-or-destroyed check as ==, so there a destroyed object equals null.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		public static Object Instantiate(Object original) { return Scene.Clone(original); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Scene.Clone(original, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object { return (T)Scene.Clone(original); }

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Scene.Clone(original, position, rotation);
		}

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (obj != null) Scene.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Scene.LiveObjects())
			{
				if (!go.activeInHierarchy) continue;
				if (go is T t) return t;
				foreach (Component c in go.components)
					if (c is T found && !c.destroyed) return found;
			}
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool kept;
		public string tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			Scene.roots.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentValue)
					if (!t.gameObject.activeSelfValue) return false;
				return true;
			}
		}

		internal bool Live { get { return !destroyed && Scene.roots.Contains(transform.root.gameObject); } }

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			List<GameObject> tree = transform.Tree().Select(t => t.gameObject).ToList();
			bool[] before = tree.Select(g => g.activeInHierarchy).ToArray();
			activeSelfValue = value;
			if (!Live || Scene.loading) return;
			for (int i = 0; i < tree.Count; i++)
			{
				if (tree[i].activeInHierarchy == before[i]) continue;
				foreach (Component c in tree[i].components.ToList())
				{
					if (!(c is MonoBehaviour b)) continue;
					if (before[i]) b.Deactivate(); else b.Activate();
				}
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			if (c is MonoBehaviour b && Live && activeInHierarchy && !Scene.loading) b.Activate();
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.Where(c => !c.destroyed).OfType<T>().ToArray();
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

		/// <summary>
		/// Calls the method of that name, whatever its access, on every script of this object,
		/// passing value when the method takes one argument. An exception in the receiver is logged.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
			{
				foreach (Component c in components.ToList())
				{
					if (!(c is MonoBehaviour) || c.destroyed) continue;
					MethodInfo m = Scene.FindMethod(c.GetType(), methodName, value);
					if (m == null) continue;
					received = true;
					object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { value };
					Scene.Call(c, m, args);
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver on " + name + "!");
		}

		/// <summary>
		/// This matches the whole name only. Unity's Find also takes a path with slashes and walks
		/// the hierarchy by it.
		/// </summary>
		public static GameObject Find(string name)
		{
			return Scene.LiveObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject.SendMessage(methodName, value, options); }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// The world position is the sum of the local positions up the chain, ignoring parent
		/// rotation and scale. Unity applies both.
		/// </summary>
		public Vector3 position
		{
			get { return parentValue == null ? localPosition : parentValue.position + localPosition; }
			set { localPosition = parentValue == null ? value : value - parentValue.position; }
		}

		public Transform parent { get { return parentValue; } set { SetParent(value); } }
		public Transform root { get { return parentValue == null ? this : parentValue.root; } }

		/// <summary>
		/// The local position is kept, so the world position moves with the new parent. Unity's
		/// one-argument SetParent keeps the world position instead.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			if (parentValue != null) parentValue.children.Remove(this);
			else Scene.roots.Remove(gameObject);
			parentValue = newParent;
			if (newParent != null) newParent.children.Add(this);
			else Scene.roots.Add(gameObject);
		}

		internal IEnumerable<Transform> Tree()
		{
			yield return this;
			foreach (Transform c in children.ToList())
				foreach (Transform t in c.Tree()) yield return t;
		}

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public class Behaviour : Component
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value) return;
				enabledValue = value;
				MonoBehaviour b = this as MonoBehaviour;
				if (b == null || !b.awoken || !gameObject.activeInHierarchy || !gameObject.Live) return;
				b.Message(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;
		internal readonly List<Coroutine> coroutines = new List<Coroutine>();

		internal void Message(string message, params object[] args)
		{
			MethodInfo m = Scene.FindMethod(GetType(), message, args.Length == 0 ? null : args[0]);
			if (m != null) Scene.Call(this, m, m.GetParameters().Length == 0 ? new object[0] : args);
		}

		internal void Activate()
		{
			if (destroyed) return;
			if (!awoken)
			{
				awoken = true;
				Message("Awake");
			}
			if (enabled && !destroyed) Message("OnEnable");
		}

		internal void Deactivate()
		{
			if (awoken && enabled) Message("OnDisable");
			coroutines.Clear();
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		/// <summary>Calls the named method, whatever its access; a method with no yield returns null and is done.</summary>
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Scene.FindMethod(GetType(), methodName, value);
			if (m == null) throw new MissingMethodException("Coroutine '" + methodName + "' couldn't be started!");
			IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? new object[0] : new object[] { value });
			return StartCoroutine(routine);
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine };
			if (routine == null) { c.done = true; return c; }
			coroutines.Add(c);
			c.Step(this);
			return c;
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal bool done;
		bool begun;
		int yieldFrame;
		object waiting;
		float wakeTime;

		/// <summary>Resumes the routine when what it waits for is over.</summary>
		internal void Step(MonoBehaviour owner)
		{
			if (begun)
			{
				if (Time.frameCount == yieldFrame) return;
				if (waiting is WaitForSeconds && Time.time < wakeTime) return;
				if (waiting is Coroutine inner && !inner.done) return;
			}
			begun = true;
			bool more;
			try
			{
				more = routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				more = false;
			}
			if (!more)
			{
				done = true;
				owner.coroutines.Remove(this);
				return;
			}
			waiting = routine.Current;
			yieldFrame = Time.frameCount;
			if (waiting is WaitForSeconds w) wakeTime = Time.time + w.seconds;
			if (waiting is IEnumerator nested) waiting = owner.StartCoroutine(nested);
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	/// <summary>
	/// This takes only one required type. Unity's attribute also has constructors taking two or
	/// three types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public sealed class HideInInspector : Attribute { }
	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
