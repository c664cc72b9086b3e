/*
 * Host side of the engine stand-in (not Unity API): what the start and the tests drive it with.
 * It registers scene builders, loads a scene, runs frames (the plug-ins' answers, Start, Update,
 * coroutines, LateUpdate, OnGUI, then destructions and the scene change), presses a key or a GUI
 * button or puts a finger down for the next frame, sends OnApplicationPause, sets how the next
 * video ad ends, and names the PlayerPrefs file.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>Where Debug.Log and the engine's messages go.</summary>
		public static Action<string> Output = Console.WriteLine;
		/// <summary>Names of the clips played since the last reset.</summary>
		public static readonly List<string> Sounds = new List<string>();

		static readonly List<Action> callbacks = new List<Action>();

		internal static void Write(string line) { Output?.Invoke(line); }

		/// <summary>A plug-in's answer from the native side, delivered at the start of the next frame.</summary>
		internal static void Later(Action callback) { callbacks.Add(callback); }

		public static void RegisterScene(string name, Action build) { Scene.builders[name] = build; }

		public static void UsePrefsFile(string path) { PlayerPrefs.UseFile(path); }

		/// <summary>A detached object, as a prefab or asset: nothing runs on it until it is instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			Scene.roots.Remove(go);
			return go;
		}

		public static void LoadScene(string name) { Scene.Load(name); }

		public static bool QuitRequested { get { return Application.quitting; } }

		/// <summary>Every object now in the scene, kept ones included.</summary>
		public static IEnumerable<GameObject> Objects { get { return Scene.LiveObjects(); } }

		/// <summary>The GUI buttons and labels drawn in the last frame.</summary>
		public static IList<string> GuiDrawn { get { return GUI.lastDrawn; } }

		public static IDictionary<string, object> Prefs { get { return PlayerPrefs.All; } }

		/// <summary>How the next video ad ends.</summary>
		public static void NextAd(UnityEngine.Advertisements.ShowResult result) { UnityEngine.Advertisements.Advertisement.next = result; }

		public static void PressKey(KeyCode key) { Input.keyDown = key; }
		public static void PressGui(string text) { GUI.pressed = text; }

		/// <summary>Puts the finger down for the next frame at a world point, seen through the main camera.</summary>
		public static void Touch(Vector3 world)
		{
			Camera cam = Camera.main;
			Input.mousePosition = cam == null ? world : cam.WorldToScreenPoint(world);
			Input.mouseDown = true;
		}

		public static void Pause(bool paused)
		{
			foreach (MonoBehaviour b in Scene.Behaviours())
				b.Message("OnApplicationPause", paused);
		}

		/// <summary>One frame of the given length in seconds (scaled by Time.timeScale): the plug-ins' answers, Start, Update, coroutines, LateUpdate, OnGUI, then the end of the frame.</summary>
		public static void Frame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Action> answers = callbacks.ToList();
			callbacks.Clear();
			foreach (Action answer in answers)
			{
				try { answer(); }
				catch (Exception e) { Debug.LogException(e); }
			}
			List<MonoBehaviour> starting;
			while ((starting = Scene.Behaviours().Where(b => !b.started && b.enabled && b.awoken).ToList()).Count > 0)
			{
				foreach (MonoBehaviour b in starting)
				{
					if (b.started || !b.gameObject.activeInHierarchy || b.destroyed) continue;
					b.started = true;
					b.Message("Start");
				}
			}
			Run("Update");
			foreach (MonoBehaviour b in Scene.Behaviours())
				foreach (Coroutine c in b.coroutines.ToList())
					if (b.gameObject.activeInHierarchy && !b.destroyed && b.coroutines.Contains(c)) c.Step(b);
			Run("LateUpdate");
			GUI.drawn = new List<string>();
			Run("OnGUI");
			GUI.lastDrawn = GUI.drawn;
			GUI.pressed = null;
			Input.keyDown = KeyCode.None;
			Input.mouseDown = false;
			Scene.EndFrame();
		}

		static void Run(string message)
		{
			foreach (MonoBehaviour b in Scene.Behaviours())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy && !b.destroyed)
					b.Message(message);
		}

		/// <summary>Destroys every object and clears time, sounds and what the plug-ins kept, for a new game in the same process.</summary>
		public static void Reset()
		{
			foreach (GameObject root in Scene.roots.ToList())
				if (root.GetComponent<Prime31.AbstractManager>() == null) Scene.DestroyNow(root);
			Scene.destroyQueue.Clear();
			Scene.pendingLevel = null;
			callbacks.Clear();
			Time.time = 0;
			Time.timeScale = 1f;
			Application.quitting = false;
			Application.targetFrameRate = -1;
			Sounds.Clear();
			AndroidJavaObject.Calls.Clear();
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Calls.Clear();
			Prime31.PlayGameServices.Reset();
			Prime31.AdMobAndroid.Reset();
			UnityEngine.Advertisements.Advertisement.initialized = false;
			UnityEngine.Advertisements.Advertisement.next = UnityEngine.Advertisements.ShowResult.Finished;
			UnityEngine.Advertisements.Advertisement.Shown.Clear();
		}
	}
}
