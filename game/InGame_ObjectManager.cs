/*
 * Holds Inspector-assigned animator controllers and pickup and skill-effect prefabs, which other
 * scripts reach through a static instance set in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGame_ObjectManager : MonoBehaviour {

	public static InGame_ObjectManager  instance;
	public RuntimeAnimatorController[]   Enemy_Ani;

	public RuntimeAnimatorController[]   Hero_Ani_1;
	public RuntimeAnimatorController[]   Hero_Ani_2;
	public RuntimeAnimatorController[]   Hero_Ani_3;
	public RuntimeAnimatorController[]   Hero_Ani_4;
	public RuntimeAnimatorController[]   Hero_Ani_5;

	public GameObject[]   Ob_GOLD;
	public GameObject     Ob_GEM;
	public GameObject     Ob_BONE;
	public GameObject     Ob_HEAL;
	public GameObject     Ob_POTION;
	public GameObject     Ob_SOULSTONE;

	//SkillEffeect//
	public GameObject[]  Ob_Skill;


	/// <summary>
	/// For objects present at scene load, Awake runs before any Start, so the instance is set
	/// before other scripts read it there.
	/// </summary>
	void Awake()
	{
		instance    =       this;
	}
}
