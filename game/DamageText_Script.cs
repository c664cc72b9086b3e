using UnityEngine;

public class DamageText_Script : MonoBehaviour {


	public TextMesh Label_DamageTextLabel;
	/// <summary>
	/// Sets the damage text.
	/// </summary>
	/// <param name="Damage_int">Damage_int.</param>
	void SetDamageText(int Damage_int)
	{
		Label_DamageTextLabel.text = "" + Damage_int;
	}
	 
}
