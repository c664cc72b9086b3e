/*
 * Fades a UISprite's alpha each frame, then loads NextScne: FadeIn ramps alpha 0 to 1 and loads at
 * once, while FadeOut ramps 1 to 0, then waits WaitTime in GOnext before loading.
 */
using UnityEngine;
using System.Collections;

public class NextScene_Alpha : MonoBehaviour {

	private UISprite ThisSprite;
	public float TransTime;
	public float WaitTime;
	public string NextScne;

	public TYPE ThisType;
	private Color ThisColor;
	private float AlphaFloat;
	private bool UseIt;

	public enum TYPE
	{
		FadeIn =0 , 
		FadeOut = 1 ,
		R3 = 2 ,
		R4 = 3
	}

	// Use this for initialization
	void Start () {
		ThisSprite = GetComponent<UISprite>();
		ThisColor = ThisSprite.color;
		UseIt = false;
		switch(ThisType)
		{
		case TYPE.FadeIn :
			AlphaFloat = 0f;		
			break;
			
		case TYPE.FadeOut :
			AlphaFloat = 1f;
			break;
		}
	}

	IEnumerator GOnext()
	{
		// Switching to R3 stops further fading during the wait, while Update still writes the last
		// alpha.
		ThisType = TYPE.R3;
		yield return new WaitForSeconds(WaitTime);
		Application.LoadLevel(NextScne);
	}

	// Update is called once per frame
	void Update () {
		switch(ThisType)
		{
		case TYPE.FadeIn :
			FadeIn_Funtion();
			break;
			
		case TYPE.FadeOut :
			FadeOut_Funtion();
			break;

		case TYPE.R3 :
			break;
			
		}
		
		ThisColor.a = AlphaFloat;
		ThisSprite.color = ThisColor;
	}
	
	
	void FadeIn_Funtion ()
	{
		if(!UseIt)
		{
		// Alpha moves by 1/TransTime per second; with TransTime 2 at 60 fps each frame adds about
		// 0.0083, reaching 1 after about 120 frames.
		AlphaFloat += Time.deltaTime/TransTime;
			
		if(AlphaFloat >= 1)
		{
				Debug.Log("페이드인 끝.");
				Application.LoadLevel(NextScne);
			// UseIt keeps later frames from loading the scene again.
			UseIt = true;
		}
		}
	}
	
	
	void FadeOut_Funtion()
	{
		if(!UseIt)
		{
		AlphaFloat -= Time.deltaTime/TransTime;
		if(AlphaFloat <= 0)
		{
				Debug.Log("페이드아웃 끝.");
				StartCoroutine("GOnext");
			UseIt = true;
				
		}
		}

	}
}
