/*
 * Stand-in for the Prime31 plug-in base: AbstractManager (the kept GameObject, named after the
 * manager's type, that the Java SDK sends its callbacks to), MonoBehaviourGUI (the column helpers
 * of the demo screens) and the extension methods fire and dictionaryFromJson (Newtonsoft.Json).
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace Prime31
{
	public class AbstractManager : MonoBehaviour
	{
		protected static void initialize(Type type)
		{
			GameObject go = new GameObject(type.Name);
			go.AddComponent(type);
			DontDestroyOnLoad(go);
		}
	}

	public class MonoBehaviourGUI : MonoBehaviour
	{
		protected void beginColumn() { GUILayout.BeginVertical(); }
		protected void endColumn() { GUILayout.EndVertical(); }

		protected void endColumn(bool hasSecondColumn)
		{
			GUILayout.EndVertical();
			if (hasSecondColumn) GUILayout.BeginVertical();
		}
	}

	public static class Utils
	{
		public static void fire<T>(this Action<T> handler, T param)
		{
			if (handler != null) handler(param);
		}

		public static Dictionary<string, object> dictionaryFromJson(this string json)
		{
			return JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
		}
	}
}
