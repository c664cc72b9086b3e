/*
 * The shop tab of the fight screen: shows the gold that a free video gives, as UADS_Label does.
 */
using UnityEngine;

public class Shop_Script_InGame : MonoBehaviour
{
	public static Shop_Script_InGame instance;

	public UILabel Label_Gold_Video;

	void Awake()
	{
		instance = this;
	}

	public void SetGoldValue()
	{
		Label_Gold_Video.text = "+" + DataBaseScript.instance.GetGold_UnityAds() + " " + DataTableManager.Instance.GetLanguageData(78);
	}
}
