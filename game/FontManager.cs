using UnityEngine;

public class FontManager : MonoBehaviour {
	
	public static FontManager Instance;
	public Font[] Font_UI;
	// Use this for initialization
	void Awake () {
		Instance = this;
	}
	
}
