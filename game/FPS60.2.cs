using UnityEngine;

public class FPS60 : MonoBehaviour {


	public int FrameRate ;
	// Use this for initialization
	void Start () {
		
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = FrameRate;		
	}
	
}
