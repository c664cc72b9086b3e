/*
 * At start, sets the label font by indexing FontManager's fonts with the Language pref, and sets
 * the text to String_Front, GetLanguageData_Data(CSVNUM), then String_Back.
 */
using UnityEngine;

public class Language2_Set_Csv_Plus : MonoBehaviour {

	public int CSVNUM;
	public string String_Front;
	public string String_Back;
	
	// Use this for initialization
	void Start () {
		int Language_Int = PlayerPrefs.GetInt("Language");
		
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[Language_Int];
		
		GetComponent<UILabel>().text =String_Front +"" + DataTableManager.Instance.GetLanguageData_Data(CSVNUM) + String_Back ;
	}
	
}
