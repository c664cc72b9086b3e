/*
 * Plays the music kept across scenes: the lobby track or the game track, as PlayerPrefs "bgm"
 * says (0 lobby, 1 game), and nothing while "bgmoff" is 1.
 */
using UnityEngine;

public class BGM_MANAGER : MonoBehaviour
{
	public static BGM_MANAGER instance;

	public AudioClip[] Bgm;

	void Awake()
	{
		instance = this;
		DontDestroyOnLoad(this);
	}

	public void SetBgm()
	{
		AudioSource source = GetComponent<AudioSource>();
		source.Stop();
		if (PlayerPrefs.GetInt("bgmoff") == 1)
			return;
		source.clip = Bgm[PlayerPrefs.GetInt("bgm")];
		source.Play();
	}
}
