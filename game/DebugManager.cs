/*
 * Keeps the five most recent debug messages, newest first, and draws them as stacked 20-pixel
 * labels at the top of the screen while TestMode is set.
 */
using UnityEngine;
using System;

public class DebugManager : MonoBehaviour
{	
	public string[] DebugText = new string[5];
	
	public static DebugManager instance;
	
	public bool TestMode;
	// Use this for initialization
	void Start()
	{
		DontDestroyOnLoad(this);
		// instance stays null until Start runs, so earlier callers cannot reach it yet.
		instance = this;
	}
	
	void OnGUI()
	{
		if (TestMode)
		{
			GUI.Label(new Rect(0, 0, Screen.width, 20), DebugText[0]);
			GUI.Label(new Rect(0, 20, Screen.width, 20), DebugText[1]);
			GUI.Label(new Rect(0, 40, Screen.width, 20), DebugText[2]);
			GUI.Label(new Rect(0, 60, Screen.width, 20), DebugText[3]);
			GUI.Label(new Rect(0, 80, Screen.width, 20), DebugText[4]);
		}
	}
	
	public void GetData(string Datastring)
	{
		// Moves each entry down one slot and drops the oldest, then stores the new timestamped
		// message in slot 0.
		DebugText[4] = DebugText[3];
		DebugText[3] = DebugText[2];
		DebugText[2] = DebugText[1];
		DebugText[1] = DebugText[0];
		DebugText[0] = "(" + DateTime.Now + ") " + Datastring;
	}
}
