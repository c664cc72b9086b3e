/*
 * Shows a random tip, language entry 110 to 114, since Range's int maximum is exclusive.
 */
using UnityEngine;

public class TipText : MonoBehaviour {
	
	public UILabel Label_TipText;
	public int TipTextNumber;
	// Use this for initialization
	void Start () {
		int RandomInt = Random.Range(110 , 115);
		Label_TipText.text = DataTableManager.Instance.GetLanguageData(RandomInt);
	}
}
