/*
 * At start, sets the label font from the Language pref and builds the text by joining
 * String_Front, entry CSVNUM_1, String_Middle, entry CSVNUM_2 and String_Back in that order.
 */
using UnityEngine;

public class Language_Set_Csv_Mix : MonoBehaviour {

	public string String_Front ;
	public int CSVNUM_1;
	public string String_Middle;
	public int CSVNUM_2;
	public string String_Back;
	
	// Use this for initialization
	void Start () {
		int Language_Int = PlayerPrefs.GetInt("Language");
		
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[Language_Int];
		
		GetComponent<UILabel>().text = String_Front +"" +DataTableManager.Instance.GetLanguageData(CSVNUM_1) + String_Middle + DataTableManager.Instance.GetLanguageData(CSVNUM_2) + "" + String_Back;
	}
	
}
