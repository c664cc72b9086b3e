/*
 * Loads NextScene once Time_Next seconds pass and fills persent_bar with elapsed/Time_Next, e.g.
 * 0.5 after 1.5 of 3 seconds.
 */
using UnityEngine;

public class loading : MonoBehaviour {
	
	
	private float streamtime;
	public int Time_Next;
	
	public string NextScene;

	private bool boolscene;

	public UISlider persent_bar;
	// Use this for initialization
	void Start () {

		// deltaTime scales with timeScale, so at 0 the timer would stall.
		Time.timeScale =1f;
		
		
		PlayerPrefs.SetInt("bgm" , 0);
		
		streamtime =0f;
		
		boolscene = true;
	}
	
	void Update()
	{
		streamtime+=Time.deltaTime ;
		
		if(streamtime >= Time_Next && boolscene)
		{	
			Application.LoadLevel(NextScene);
			boolscene = false;
		}
		
		persent_bar.value = streamtime/Time_Next;
	}
	
	
	
	
	
	
	
}
