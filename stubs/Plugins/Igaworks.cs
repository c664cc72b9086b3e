/*
 * Stand-in for the IGAWorks analytics and LiveOps plug-in (an analytics service, not rebuilt): it
 * keeps the calls made; the popup listener is handed in by the caller and wrapped in an
 * AndroidJavaProxy for the Java side.
 */
using System.Collections.Generic;
using UnityEngine;

namespace IgaworksUnityAOS
{
	public class IgaworksUnityPluginAOS
	{
		public static readonly List<string> Calls = new List<string>();

		public static void InitPlugin() { Calls.Add("InitPlugin"); }

		public static class Common
		{
			public static void startApplication() { Calls.Add("startApplication"); }
			public static void startSession() { Calls.Add("startSession"); }
			public static void setUserId(string userId) { Calls.Add("setUserId " + userId); }
			public static void endSession() { Calls.Add("endSession"); }
		}

		public static class Adbrix
		{
			public static void retention(string activityName) { Calls.Add("retention " + activityName); }
			public static void firstTimeExperience(string activityName) { Calls.Add("firstTimeExperience " + activityName); }
		}
	}

	/// <summary>What the caller wants told about LiveOps popups.</summary>
	public interface IgawLiveOpsPopupUnityEventListener { }

	public class AJPLiveOpsPopupUnityEventListener : AndroidJavaProxy
	{
		public readonly IgawLiveOpsPopupUnityEventListener listener;

		public AJPLiveOpsPopupUnityEventListener(IgawLiveOpsPopupUnityEventListener listener)
			: base("com.igaworks.unity.plugin.IgawLiveOpsPopupUnityEventListener")
		{
			this.listener = listener;
		}
	}
}
