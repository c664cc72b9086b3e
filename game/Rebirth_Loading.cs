/*
 * Shows the stored KEY_INS and HONER_INS gains, where a missing key shows as +0. It also sends the
 * Adbrix retention event Rebirth_ followed by REBIRTHSTAGE, for example Rebirth_3.
 */
using UnityEngine;

public class Rebirth_Loading : MonoBehaviour 
{
	public UILabel Label_Number;
    public UILabel Label_Honer_Num;
	
	void Start () 
	{
		Label_Number.text = "+" + PlayerPrefs.GetInt("KEY_INS");
        Label_Honer_Num.text = "+" + PlayerPrefs.GetInt("HONER_INS");

		//신청 코드
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("Rebirth_" + PlayerPrefs.GetInt("REBIRTHSTAGE"));
	}

}
