/*
 * With TestMode on, Awake writes the chosen enum's number to the Language pref, English 0 through
 * Chianese 3, so the scene's label scripts read it in their later Start calls.
 */
using UnityEngine;

public class Language_Test : MonoBehaviour {


	public bool TestMode;
	public TestMode_Language Language_;
	public enum TestMode_Language
	{
		English =0,
		Korean =1,
		Janpan =2,
		Chianese =3,
	}
	// Use this for initialization
	void Awake () {
		if(TestMode)
		{
			switch(Language_)
			{
			case TestMode_Language.English:
				PlayerPrefs.SetInt("Language" , 0);
				break;
			case TestMode_Language.Korean:
				PlayerPrefs.SetInt("Language" , 1);
				break;
			case TestMode_Language.Janpan:
				PlayerPrefs.SetInt("Language" , 2);
				break;
			case TestMode_Language.Chianese:
				PlayerPrefs.SetInt("Language" , 3);
				break;
			}
		}
	}
	
}
