/*
 * The music of the boss dungeon. It takes over from the kept game track, stays silent while
 * "bgmoff" is 1, and stops when the fight ends.
 */
using UnityEngine;

public class InGameBgm_Boss : MonoBehaviour
{
	public static InGameBgm_Boss instance;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		BGM_MANAGER.instance.GetComponent<AudioSource>().Stop();
		if (PlayerPrefs.GetInt("bgmoff") == 0)
			GetComponent<AudioSource>().Play();
	}

	public void OFFBGM()
	{
		GetComponent<AudioSource>().Stop();
	}
}
