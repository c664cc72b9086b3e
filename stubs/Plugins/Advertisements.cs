/*
 * Stand-in for Unity Ads (an ad service, not rebuilt): ready once initialized; Show ends at once
 * with Finished unless the host has set another result for the next ad, and keeps each result.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		internal static bool initialized;
		internal static ShowResult next = ShowResult.Finished;
		/// <summary>How each video shown ended.</summary>
		public static readonly List<ShowResult> Shown = new List<ShowResult>();

		public static void Initialize(string gameId, bool testMode) { initialized = true; }
		public static bool IsReady() { return initialized; }

		public static void Show(string placementId, ShowOptions options)
		{
			ShowResult result = next;
			next = ShowResult.Finished;
			Shown.Add(result);
			if (options != null && options.resultCallback != null) options.resultCallback(result);
		}
	}
}
