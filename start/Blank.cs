/*
 * Blank placeholders for what the editor would have set on a component: each empty GameObject,
 * engine or NGUI component, asset and array field gets a blank child object or asset of its own,
 * named after the field. Arrays get five entries unless a length is given by field name. Fields
 * holding the game's own components are left for the scene to wire.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Start
{
	static class Blank
	{
		const int Length = 5;

		static readonly Type[] Assets = { typeof(AudioClip), typeof(Sprite), typeof(Font), typeof(RuntimeAnimatorController), typeof(AnimationClip), typeof(Material) };

		public static GameObject Child(Component parent, string name)
		{
			return Child(parent.gameObject, name);
		}

		public static GameObject Child(GameObject parent, string name)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent.transform);
			return go;
		}

		/// <summary>A new object named after the component, carrying it, with its blanks filled.</summary>
		public static T Object<T>(params (string field, int length)[] lengths) where T : Component
		{
			return Add<T>(new GameObject(typeof(T).Name), lengths);
		}

		public static T Add<T>(GameObject go, params (string field, int length)[] lengths) where T : Component
		{
			T c = go.AddComponent<T>();
			Fill(c, lengths);
			return c;
		}

		/// <summary>A prefab: detached, nothing runs on it until it is instantiated.</summary>
		public static T Prefab<T>(string name, params (string field, int length)[] lengths) where T : Component
		{
			return Add<T>(Player.Prefab(name), lengths);
		}

		/// <summary>An effect prefab that removes its copies after a second.</summary>
		public static GameObject Effect(string name)
		{
			Des_Time effect = Prefab<Des_Time>(name);
			effect.DESTIME = 1f;
			return effect.gameObject;
		}

		public static GameObject[] Effects(string name, int count)
		{
			return Enumerable.Range(0, count).Select(i => Effect(name + i)).ToArray();
		}

		public static void Fill(Component c, params (string field, int length)[] lengths)
		{
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					int length = lengths.Where(l => l.field == f.Name).Select(l => l.length).DefaultIfEmpty(Length).First();
					if (f.FieldType.IsArray)
					{
						Array a = (Array)f.GetValue(c);
						Type e = f.FieldType.GetElementType();
						if (!Fillable(e)) continue;
						if (a == null || a.Length == 0 || lengths.Any(l => l.field == f.Name)) a = Array.CreateInstance(e, length);
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) == null) a.SetValue(Make(c, e, f.Name + i), i);
						f.SetValue(c, a);
					}
					else if (Fillable(f.FieldType) && f.GetValue(c) == null)
						f.SetValue(c, Make(c, f.FieldType, f.Name));
				}
			}
		}

		static bool Fillable(Type type)
		{
			return type == typeof(GameObject) || type == typeof(string) || Assets.Contains(type)
				|| typeof(Component).IsAssignableFrom(type) && type.Assembly == typeof(GameObject).Assembly;
		}

		static object Make(Component owner, Type type, string name)
		{
			if (type == typeof(string)) return "";
			if (Assets.Contains(type))
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
				asset.name = name;
				return asset;
			}
			GameObject go = Child(owner, name);
			if (type == typeof(GameObject)) return go;
			if (type == typeof(Transform)) return go.transform;
			return go.AddComponent(type);
		}
	}
}
