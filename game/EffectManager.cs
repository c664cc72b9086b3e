/*
 * Persistent effect hub: Start keeps it across scene loads and publishes it as instance;
 * SystemMessage spawns a message prefab and hands it text, and AudioPlay plays a clip.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour {
	 public static EffectManager instance;

	public AudioClip[] AudioSound_;
	public GameObject[] SystemMessageOb;
	public GameObject[] System_Text_Passive;

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
		instance = this;
	}
	
	
	public void SystemMessage(string S_M_String , int colornum)
	{
				GameObject MessageOb = Instantiate(SystemMessageOb[colornum]) as GameObject;		
				MessageOb.SendMessage("SetLabelMessage" , S_M_String , SendMessageOptions.RequireReceiver);		
	}


	public void AudioPlay(int AN)
	{	
		// An unset effectoff reads as 0, so sounds play unless it was set nonzero.
		if(PlayerPrefs.GetInt("effectoff") == 0)
		{
		GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
		}
	}
}
