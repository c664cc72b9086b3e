/*
 * Stand-in for the engine's static services: Time, Debug, PlayerPrefs (in memory, and in a file
 * when the host names one), Application (scene loading at the end of the frame, URLs, quit), Input
 * (keys and the finger that the host puts down for the next frame), Screen, QualitySettings, and
 * the immediate-mode GUI whose buttons the host presses by their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
		public static int frameCount { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Write(Convert.ToString(message)); }
		public static void LogError(object message) { Player.Write("error: " + message); }

		public static void LogException(Exception e)
		{
			string where = e.StackTrace == null ? "" : " " + e.StackTrace.Split('\n')[0].Trim();
			Player.Write("exception: " + e.GetType().Name + ": " + e.Message + where);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>Host side: keeps the preferences in this file from now on, reading what it holds (an empty file holds none).</summary>
		internal static void UseFile(string path)
		{
			file = path;
			values = (path != null && File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path)) : null)
				?? new Dictionary<string, object>();
		}

		internal static IDictionary<string, object> All { get { return values; } }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out object v) && v is long or int ? Convert.ToInt32(v) : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out object v) && v is double or float ? Convert.ToSingle(v) : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }

		static void Set(string key, object value)
		{
			values[key] = value;
			Save();
		}

		public static void Save()
		{
			if (file != null) File.WriteAllText(file, JsonConvert.SerializeObject(values, Formatting.Indented));
		}
	}

	public enum RuntimePlatform { Android = 11 }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static string loadedLevelName { get; internal set; } = "";
		public static int targetFrameRate = -1;
		internal static bool quitting;

		/// <summary>The scene changes at the end of the frame.</summary>
		public static void LoadLevel(string name) { Scene.pendingLevel = name; }

		public static void OpenURL(string url) { Player.Write("open url: " + url); }

		public static void Quit()
		{
			quitting = true;
			Player.Write("quit");
		}
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		internal static KeyCode keyDown;
		internal static bool mouseDown;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key && key != KeyCode.None; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
	}

	public static class Screen
	{
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}

	public static class QualitySettings
	{
		public static int vSyncCount = 1;
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public static bool operator ==(Rect a, Rect b) { return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height; }
		public static bool operator !=(Rect a, Rect b) { return !(a == b); }
		public override bool Equals(object o) { return o is Rect r && r == this; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ width.GetHashCode() ^ height.GetHashCode(); }
	}

	/// <summary>Immediate-mode GUI: what is drawn this frame is kept for the host; a button pressed by the host answers true once.</summary>
	public static class GUI
	{
		internal static string pressed;
		internal static List<string> drawn = new List<string>();
		internal static List<string> lastDrawn = new List<string>();

		public static void Label(Rect position, string text) { drawn.Add(text); }

		public static bool Button(Rect position, string text) { return Press(text); }

		internal static bool Press(string text)
		{
			drawn.Add("[" + text + "]");
			if (pressed == null || pressed != text) return false;
			pressed = null;
			return true;
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text) { return GUI.Press(text); }
		public static void BeginVertical() { }
		public static void EndVertical() { }
	}
}
