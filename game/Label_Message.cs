/*
 * Shows a string on UILabel; EffectManager.SystemMessage calls this by name.
 */
using UnityEngine;

public class Label_Message : MonoBehaviour {

	
	public UILabel Label_This;

	public void SetLabelMessage (string GetStringData)
	{
		Label_This.text = "" + GetStringData;
	}
}
