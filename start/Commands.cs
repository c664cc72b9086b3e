/*
 * The typed commands of the start, run against the engine stand-in. Every command that acts on the
 * game runs one frame after it; wait runs frames of a thirtieth of a second (while paused, the
 * time passes with no frames, as for an app in the background).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using IgaworksUnityAOS;
using Newtonsoft.Json;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;

namespace Start
{
	public static class Commands
	{
		public const float FrameTime = 1f / 30f;
		/// <summary>Where the answers and the game's log go.</summary>
		public static TextWriter Out = Console.Out;
		static bool paused;
		/// <summary>How much of each stand-in's list, and which scores, banner and interstitials, the last show printed.</summary>
		static readonly Dictionary<object, int> shown = new Dictionary<object, int>();
		static Dictionary<string, long> scoresShown = new Dictionary<string, long>();
		static string bannerShown;
		static int interstitialsShown;

		/// <summary>A new game in this process: the PlayerPrefs file, the scenes, then the first scene.</summary>
		public static void Boot(string prefsFile, bool vip = false, bool testMode = false)
		{
			Player.Reset();
			Player.Output = line => Out.WriteLine(line);
			paused = false;
			shown.Clear();
			scoresShown.Clear();
			bannerShown = null;
			interstitialsShown = 0;
			Player.UsePrefsFile(prefsFile);
			Scenes.Register(vip, testMode);
			Player.LoadScene(Scenes.First);
		}

		/// <summary>Runs one command line; false once the game should stop.</summary>
		public static bool Run(string line)
		{
			string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			string rest = line.Trim().Substring(words[0].Length).Trim();
			switch (words[0])
			{
				case "wait":
					if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Wait(seconds);
					else Out.WriteLine("wait needs seconds");
					break;
				case "click":
					Act(() => Click(Find(rest)));
					break;
				case "send":
					Act(() => Send(words));
					break;
				case "tap":
					Act(() => { GameObject go = Find(rest); if (go != null) Player.Touch(go.transform.position); });
					break;
				case "key":
					Act(() => Player.PressKey(rest == "escape" ? KeyCode.Escape : KeyCode.None));
					break;
				case "gui":
					Act(() => Player.PressGui(rest));
					break;
				case "pause":
					Player.Pause(true);
					paused = true;
					break;
				case "resume":
					paused = false;
					Act(() => Player.Pause(false));
					break;
				case "ad":
					if (Enum.TryParse(rest, true, out ShowResult result)) Player.NextAd(result);
					else Out.WriteLine("ad needs finished, skipped or failed");
					break;
				case "show":
					Show(rest);
					break;
				case "data":
					Data();
					break;
				case "quit":
					return false;
				default:
					Out.WriteLine("unknown command: " + words[0]);
					break;
			}
			return !Player.QuitRequested;
		}

		static void Wait(float seconds)
		{
			if (paused)
			{
				System.Threading.Thread.Sleep(TimeSpan.FromSeconds(seconds));
				return;
			}
			for (float t = 0; t < seconds - FrameTime / 2 && !Player.QuitRequested; t += FrameTime)
				Player.Frame(FrameTime);
		}

		static void Act(Action action)
		{
			action();
			if (!paused) Player.Frame(FrameTime);
		}

		static GameObject Find(string name)
		{
			GameObject go = Player.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy)
				?? Player.Objects.FirstOrDefault(g => g.name == name);
			if (go == null) Out.WriteLine("no object named " + name);
			return go;
		}

		/// <summary>Whether a script on the object has a method of that name taking an int; if not, the argument goes as text.</summary>
		static bool Takes(GameObject go, string method)
		{
			foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
				for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
					if (t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Any(m => m.Name == method && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(int)))
						return true;
			return false;
		}

		/// <summary>NGUI takes a tap only on a widget whose collider is on.</summary>
		static void Click(GameObject go)
		{
			if (go == null) return;
			Collider collider = go.GetComponent<Collider>();
			if (collider != null && !collider.enabled)
				Out.WriteLine(go.name + " is locked");
			else
				go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}

		static void Send(string[] words)
		{
			if (words.Length < 3)
			{
				Out.WriteLine("send needs NAME METHOD [ARG]");
				return;
			}
			string[] methodAndArg = words[2].Split(' ', 2);
			GameObject go = Find(words[1]);
			if (go == null) return;
			try
			{
				if (methodAndArg.Length == 1)
					go.SendMessage(methodAndArg[0]);
				else if (int.TryParse(methodAndArg[1], out int number) && Takes(go, methodAndArg[0]))
					go.SendMessage(methodAndArg[0], number);
				else
					go.SendMessage(methodAndArg[0], methodAndArg[1]);
			}
			catch (MissingMethodException e)
			{
				Out.WriteLine(e.Message);
			}
		}

		/// <summary>The texts of the active labels under the named object, or all of them, the GUI drawn last frame and what reached the outside.</summary>
		static void Show(string under)
		{
			Out.WriteLine("scene " + Application.loadedLevelName);
			foreach (GameObject go in Player.Objects.Where(g => g.activeInHierarchy))
			{
				if (under != "" && !Under(go.transform, under)) continue;
				UILabel label = go.GetComponent<UILabel>();
				if (label != null && label.text != "") Out.WriteLine(go.name + ": " + label.text);
			}
			if (under == "")
			{
				foreach (string gui in Player.GuiDrawn)
					if (gui != "") Out.WriteLine("gui: " + gui);
				ShowOutside();
			}
		}

		/// <summary>What the stand-ins received since the last show, and the music playing now.</summary>
		static void ShowOutside()
		{
			ShowNew("sound: ", Player.Sounds);
			ShowNew("java: ", AndroidJavaObject.Calls);
			ShowNew("igaworks: ", IgaworksUnityPluginAOS.Calls);
			ShowNew("playgames: screen ", PlayGameServices.ScreensShown);
			ShowNew("playgames: achievement ", PlayGameServices.Achievements);
			foreach (var score in PlayGameServices.Scores.Where(s => !scoresShown.TryGetValue(s.Key, out long before) || before != s.Value))
				Out.WriteLine("playgames: score " + score.Key + " " + score.Value);
			scoresShown = new Dictionary<string, long>(PlayGameServices.Scores);
			if (AdMobAndroid.Banner != bannerShown) Out.WriteLine("admob: banner " + (AdMobAndroid.Banner ?? "none"));
			bannerShown = AdMobAndroid.Banner;
			for (; interstitialsShown < AdMobAndroid.InterstitialsShown; interstitialsShown++) Out.WriteLine("admob: interstitial");
			ShowNew("unityads: ", Advertisement.Shown);
			foreach (AudioSource music in Player.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<AudioSource>()))
				if (music != null && music.isPlaying) Out.WriteLine("music: " + music.clip.name);
		}

		static void ShowNew<T>(string prefix, List<T> list)
		{
			shown.TryGetValue(list, out int from);
			foreach (T item in list.Skip(from <= list.Count ? from : 0)) Out.WriteLine(prefix + item);
			shown[list] = list.Count;
		}

		static bool Under(Transform t, string name)
		{
			for (; t != null; t = t.parent)
				if (t.gameObject.name == name) return true;
			return false;
		}

		static void Data()
		{
			_ = Singleton<DataManager>.Instance; // made as the game makes it, setting the save's key
			if (PlayerPrefsPro2.HasKey(DataManager.DATA_KEY))
				Out.WriteLine("saved " + JsonConvert.SerializeObject(PlayerPrefsPro2.GetClass<GameData>(DataManager.DATA_KEY)));
			else
				Out.WriteLine("saved nothing");
			foreach (var pref in Player.Prefs.Where(p => p.Key.All(c => c >= ' ' && c < 127)).OrderBy(p => p.Key))
				Out.WriteLine("prefs " + pref.Key + " = " + pref.Value);
		}
	}
}
