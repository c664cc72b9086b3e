/*
 * Creates the Java IGAWorks LiveOps popup event manager for the current Unity Android activity,
 * wrapping the C# listener in an AJPLiveOpsPopupUnityEventListener proxy so that calls from Java
 * can reach it.
 */
using UnityEngine;

namespace IgaworksUnityAOS.IgawLiveOpsPopupEventManager
{
	internal class LiveOpsPopupEventManagerPlugin
	{
        private AndroidJavaObject popupEventMgrAndroidObject;
        public LiveOpsPopupEventManagerPlugin(IgawLiveOpsPopupUnityEventListener listener)
        {
            AndroidJavaObject activity;
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            this.popupEventMgrAndroidObject = new AndroidJavaObject("com.igaworks.unity.plugin.IgawLiveOpsPopupEventManager", activity, new AJPLiveOpsPopupUnityEventListener(listener));
        }
	}

}
