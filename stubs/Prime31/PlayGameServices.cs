/*
 * Stand-in for the Play Games services plug-in (a sign-in service, not rebuilt): authenticate signs
 * in at once; the leaderboard and achievement screens are only recorded; submitScore keeps the best
 * score a board and unlockAchievement the ids; snapshots are kept in memory and answer through the
 * saved, loaded and load-failed events in the next frame, as the SDK's messages arrive.
 */
using System;
using System.Collections.Generic;

namespace Prime31
{
	public class GPGPlayerInfo
	{
		public string name;
	}

	public static class PlayGameServices
	{
		static bool signedIn;
		public static readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
		public static readonly List<string> Achievements = new List<string>();
		public static readonly List<string> ScreensShown = new List<string>();
		static readonly Dictionary<string, string> snapshots = new Dictionary<string, string>();

		public static event Action snapshotSavedEvent;
		public static event Action<string> snapshotLoadedEvent;
		public static event Action<string> snapshotLoadFailedEvent;

		public static void authenticate() { signedIn = true; }
		public static bool isSignedIn() { return signedIn; }
		public static void showLeaderboards() { ScreensShown.Add("leaderboards"); }
		public static void showAchievements() { ScreensShown.Add("achievements"); }

		public static GPGPlayerInfo getLocalPlayerInfo()
		{
			return new GPGPlayerInfo { name = signedIn ? "Player" : null };
		}

		public static void submitScore(string leaderboardId, long score, string tag)
		{
			if (!Scores.TryGetValue(leaderboardId, out long best) || score > best) Scores[leaderboardId] = score;
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			if (!Achievements.Contains(achievementId)) Achievements.Add(achievementId);
		}

		public static void saveSnapshot(string snapshotName, string data)
		{
			snapshots[snapshotName] = data;
			UnityEngine.Player.Later(() => { if (snapshotSavedEvent != null) snapshotSavedEvent(); });
		}

		public static void loadSnapshot(string snapshotName)
		{
			UnityEngine.Player.Later(() =>
			{
				if (snapshots.TryGetValue(snapshotName, out string data))
				{
					if (snapshotLoadedEvent != null) snapshotLoadedEvent(data);
				}
				else if (snapshotLoadFailedEvent != null) snapshotLoadFailedEvent("hasDataAvailable");
			});
		}
	}
}
