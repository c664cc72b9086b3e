using UnityEngine;

public class Main_DontDes : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
	}
	
}
