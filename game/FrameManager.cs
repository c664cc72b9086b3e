/*
 * Sets the frame rate from the option chosen in PlayerPrefs "fps", the index of the options' fps
 * buttons.
 */
using UnityEngine;

public class FrameManager : MonoBehaviour
{
	public static FrameManager instance;

	public int[] FrameRate = { 30, 60 };

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	public void SetFrame()
	{
		Application.targetFrameRate = FrameRate[PlayerPrefs.GetInt("fps")];
	}
}
