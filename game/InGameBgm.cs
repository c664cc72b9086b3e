/*
 * The music of the fight: the boss track on a boss wave (every tenth), else the stage track. It
 * takes over from the kept game track, and stays silent while "bgmoff" is 1.
 */
using UnityEngine;

public class InGameBgm : MonoBehaviour
{
	public static InGameBgm instance;

	public AudioClip Bgm_Stage;
	public AudioClip Bgm_Boss;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		SetBgm();
	}

	public void SetBgm()
	{
		BGM_MANAGER.instance.GetComponent<AudioSource>().Stop();
		AudioSource source = GetComponent<AudioSource>();
		source.Stop();
		if (PlayerPrefs.GetInt("bgmoff") == 1)
			return;
		if (Game_Script.instance.NowWave % 10 == 0)
			source.clip = Bgm_Boss;
		else
			source.clip = Bgm_Stage;
		source.Play();
	}

	public void ONBGM()
	{
		SetBgm();
	}

	public void OFFBGM()
	{
		GetComponent<AudioSource>().Stop();
	}
}
