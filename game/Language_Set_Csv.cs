/*
 * At start, picks the UILabel font by indexing FontManager's fonts with the Language pref and
 * shows language table entry CSVNUM.
 */
using UnityEngine;

public class Language_Set_Csv : MonoBehaviour {

	public int CSVNUM;
	// Use this for initialization
	void Start () {
		int Language_Int = PlayerPrefs.GetInt("Language");
		
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[Language_Int];
		
		GetComponent<UILabel>().text = "" + DataTableManager.Instance.GetLanguageData(CSVNUM);
	}
	
}
