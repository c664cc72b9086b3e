/*
 * Stand-in for the engine's scene runtime: the live objects, message lookup by name, copies made by
 * Instantiate, delayed destruction and the scene change that Application.LoadLevel asks for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
		internal static bool loading;
		internal static string pendingLevel;
		static readonly Dictionary<(Type, string, Type), MethodInfo> methods = new Dictionary<(Type, string, Type), MethodInfo>();

		internal static List<GameObject> LiveObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in roots.ToList())
				Collect(root.transform, list, false);
			return list;
		}

		static void Collect(Transform t, List<GameObject> list, bool activeOnly)
		{
			if (t.gameObject.destroyed || activeOnly && !t.gameObject.activeSelfValue) return;
			list.Add(t.gameObject);
			foreach (Transform c in t.children) Collect(c, list, activeOnly);
		}

		internal static List<MonoBehaviour> Behaviours()
		{
			List<GameObject> active = new List<GameObject>();
			foreach (GameObject root in roots.ToList())
				Collect(root.transform, active, true);
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in active)
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && !b.destroyed) list.Add(b);
			return list;
		}

		/// <summary>The method of that name in the type or its bases, whatever its access; one that takes the argument first.</summary>
		internal static MethodInfo FindMethod(Type type, string name, object arg)
		{
			var key = (type, name, arg?.GetType());
			if (methods.TryGetValue(key, out MethodInfo found)) return found;
			List<MethodInfo> all = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				all.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.Where(m => m.Name == name && m.GetParameters().Length <= 1));
			found = all.FirstOrDefault(m => arg != null && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg))
				?? all.FirstOrDefault(m => m.GetParameters().Length == 0)
				?? all.FirstOrDefault(m => arg == null && !m.GetParameters()[0].ParameterType.IsValueType);
			methods[key] = found;
			return found;
		}

		/// <summary>Runs a script callback; an exception is logged and the frame goes on. A returned IEnumerator runs as a coroutine.</summary>
		internal static void Call(Component target, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine && target is MonoBehaviour b) b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				return (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
			}
			Dictionary<object, object> map = new Dictionary<object, object>();
			bool wasLoading = loading;
			loading = true;
			GameObject root = CopyTree(source.transform, null, map);
			foreach (KeyValuePair<object, object> pair in map.ToList())
				if (pair.Key is Component c && !(c is Transform))
					CopyFields(c, pair.Value, c.GetType(), map);
			loading = wasLoading;
			root.name = source.name + "(Clone)";
			if (position.HasValue) root.transform.position = position.Value;
			if (rotation.HasValue) root.transform.rotation = rotation.Value;
			// Unity calls Awake on an active instantiated copy at once, even during a scene load.
			// This stub does it only outside Scene.Load; copies made while a level is built wait
			// until Load awakens the new roots.
			if (!loading) Awaken(root);
			return (Object)map[original];
		}

		static GameObject CopyTree(Transform source, Transform parent, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(source.gameObject.name);
			if (parent != null) go.transform.SetParent(parent);
			go.activeSelfValue = source.gameObject.activeSelfValue;
			go.tag = source.gameObject.tag;
			go.transform.localPosition = source.localPosition;
			go.transform.localScale = source.localScale;
			go.transform.rotation = source.rotation;
			map[source.gameObject] = go;
			map[source] = go.transform;
			foreach (Component c in source.gameObject.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				if (c is Behaviour b) ((Behaviour)copy).enabledValue = b.enabledValue;
				go.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.children)
				CopyTree(child, go.transform, map);
			return go;
		}

		/// <summary>Copies the fields Unity serializes: the public ones.</summary>
		static void CopyFields(object source, object target, Type type, Dictionary<object, object> map)
		{
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				// Unity also serializes private fields marked with SerializeField. This stub
				// copies public fields only, so such fields keep the defaults of the new instance
				// in a clone.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsNotSerialized) continue;
					object value = f.GetValue(source);
					if (Serializable(f.FieldType)) f.SetValue(target, Map(value, map));
				}
			}
		}

		static bool Serializable(Type type)
		{
			if (type.IsArray) return Serializable(type.GetElementType());
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(type.GetGenericArguments()[0]);
			return type.IsPrimitive || type.IsEnum || type.IsValueType || type == typeof(string)
				|| typeof(Object).IsAssignableFrom(type) || type.IsSerializable;
		}

		static object Map(object value, Dictionary<object, object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType) return value;
			if (value is Object o) return map.TryGetValue(o, out object mapped) ? mapped : o;
			if (value is Array a)
			{
				Array copy = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) copy.SetValue(Map(a.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Map(item, map));
				return copy;
			}
			object instance = Activator.CreateInstance(value.GetType(), true);
			CopyFields(value, instance, value.GetType(), map);
			return instance;
		}

		/// <summary>Awake, then OnEnable, for every script on the active objects of a new scene or copy.</summary>
		internal static void Awaken(GameObject root)
		{
			foreach (Transform t in root.transform.Tree())
				if (t.gameObject.activeInHierarchy && !t.gameObject.destroyed)
					foreach (Component c in t.gameObject.components.ToList())
						if (c is MonoBehaviour b && !b.awoken) b.Activate();
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform t in go.transform.Tree().Reverse())
				{
					bool active = t.gameObject.activeInHierarchy;
					foreach (Component c in t.gameObject.components.ToList()) Remove(c, active);
					t.gameObject.destroyed = true;
				}
				if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform);
				roots.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				Remove(c, c.gameObject.activeInHierarchy);
				c.gameObject.components.Remove(c);
			}
			else obj.destroyed = true;
		}

		static void Remove(Component c, bool active)
		{
			if (c is MonoBehaviour b && b.awoken)
			{
				if (active) b.Deactivate();
				b.Message("OnDestroy");
			}
			c.destroyed = true;
		}

		/// <summary>End of frame: due destructions, then the scene change asked for by LoadLevel.</summary>
		internal static void EndFrame()
		{
			foreach (KeyValuePair<Object, float> due in destroyQueue.Where(d => d.Value <= Time.time).ToList())
			{
				destroyQueue.Remove(due);
				DestroyNow(due.Key);
			}
			if (pendingLevel == null) return;
			string level = pendingLevel;
			pendingLevel = null;
			foreach (GameObject root in roots.ToList())
				if (!root.kept) DestroyNow(root);
			Load(level);
		}

		internal static void Load(string level)
		{
			Application.loadedLevelName = level;
			Player.Write("scene " + level);
			if (!builders.TryGetValue(level, out Action build))
			{
				Debug.LogError("Scene '" + level + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			List<GameObject> before = roots.ToList();
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (GameObject root in roots.ToList())
				if (!before.Contains(root)) Awaken(root);
		}
	}
}
