/*
 * Each time the object is enabled, replays Animation_Move on the Animation component and stops
 * other clips; a zero Animation_Speed is stored back as 1.
 */
using UnityEngine;

public class UI_MOVE : MonoBehaviour {


	public AnimationClip Animation_Move; 

	private string Animation_Name;
	public float Animation_Speed;

	void OnEnable () {
		StarAnimation();
	}
	


	 void StarAnimation()
	{
		if(Animation_Speed == 0f)
		{
			Animation_Speed = 1f;
		}
		Animation_Name = Animation_Move.name;		
		GetComponent<Animation>()[Animation_Name].speed = Animation_Speed;
		
		GetComponent<Animation>().Play(Animation_Name, PlayMode.StopAll);
	}
}
