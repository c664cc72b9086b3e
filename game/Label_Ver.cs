/*
 * At start, shows the VERSION pref on the label after "ver ".
 */
using UnityEngine;

public class Label_Ver : MonoBehaviour {
	
	public UILabel Label_This;
	
	void Start () {
		
		Label_This.text = "ver " + PlayerPrefs.GetString("VERSION");
	}
}
