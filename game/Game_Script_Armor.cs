/*
 * Drives a five-hero upgrade panel: it reads each hero's rank from the saved game data, prices the
 * next upgrade, and draws the hero sprites, price and effect labels, frame colours, star counts
 * and animator controllers from that rank. GetHeroArmor is the single refresh path; it runs from
 * Start and again after every purchase, filling the prices first because the labels and the
 * affordability check both read them. Update polls affordability every half second to dim
 * unaffordable buttons and toggle the two red-point markers. Buy_Hero spends the Game_Script
 * balance, raises the rank, saves, and refreshes both this panel and Game_Script's hero data.
 */
using UnityEngine;

public class Game_Script_Armor : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other scripts can reach the panel; if a second instance wakes later, it
	/// replaces the first.
	/// </summary>
	public static Game_Script_Armor instance;

	public UISprite[] Sprite_Hero_;
	public UISprite[] Sprite_Hero_Armor_;
	public UISprite[] Sprite_Hero_Skill_;
	public UISprite[] Sprite_Hero_Potion_;

	public UILabel[] Label_Hero_Armor_Price;
	public UILabel[] Label_Hero_Armor_Name;
	public UILabel[] Label_Hero_Armor_Text;

	[HideInInspector]
	public int[] Price_Hero_Armor = new int[5];
	public UISprite[] Sprite_Flame_H_H;
	public UISprite[] Sprite_Flame_H_P;
	public UISprite[] Sprite_Flame_H_C_1;
	public UISprite[] Sprite_Flame_H_C_2;

	public UISprite[] Sprite_Flame_H_H_bg;
	public UISprite[] Sprite_Flame_H_P_bg;
	public UISprite[] Sprite_Flame_H_C_1_bg;
	public UISprite[] Sprite_Flame_H_C_2_bg;

	public UISprite[] Sprite_Button_HeroArmor;

	public GameObject[] Button_HeroArmor;
	public GameObject[] Button_MAXLV_HeroArmor;

	public UISprite[] Sprite_Hero_Armor_next;

	public GameObject[] Ob_HeroArmor_Star = new GameObject[5];
	public GameObject[] Ob_HeroArmor_Star_next = new GameObject[5];

	public Animator[] PlayerAnimator;

	/// <summary>
	/// Holds each hero's built effect-value text between the rank checks and the label assembly in
	/// SetChangeSprite; it is rebuilt on every refresh.
	/// </summary>
	public string[] string_value = new string[5];

	public GameObject RedPoint_HeroSkin;
	public GameObject RedPoint_HeroSkin_inbtn;

	void Awake()
	{
		instance = this;
	}
	void Start()
	{
		GetHeroArmor();
	}

	/// <summary>
	/// Polling interval in seconds for CheckButton.
	/// </summary>
	float Time_Repeat = 0.5f;
	float Stream_Time;
	/// <summary>
	/// Accumulates frame time until it passes the interval, then runs CheckButton and restarts from
	/// 0. The overshoot is dropped, and the firing frame adds no time, so each gap is a little over
	/// 0.5 s plus one frame.
	/// </summary>
	void Update()
	{
		if (Time_Repeat < Stream_Time)
		{
			CheckButton();
			Stream_Time = 0;
		}
		else
			Stream_Time += Time.deltaTime;
	}

	/// <summary>
	/// Every sprite name is a per-hero letter prefix plus a rank-based number: the current sprites
	/// use rank+1 and the "next" preview uses rank+2. For example, HeroRank[0] = 2 gives "K_3" now
	/// and "K_4" next. A name with no matching atlas sprite is not checked here.
	/// </summary>
	void SetChangeSprite()
	{
		Sprite_Hero_[0].spriteName = "K_" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 1);
		Sprite_Hero_[1].spriteName = "A_" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 1);
		Sprite_Hero_[2].spriteName = "M_" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 1);
		Sprite_Hero_[3].spriteName = "P_" + (Singleton<DataManager>.Instance.gameData.HeroRank[3] + 1);
		Sprite_Hero_[4].spriteName = "T_" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 1);

		Sprite_Hero_Armor_[0].spriteName = "K_" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 1);
		Sprite_Hero_Armor_[1].spriteName = "A_" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 1);
		Sprite_Hero_Armor_[2].spriteName = "M_" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 1);
		Sprite_Hero_Armor_[3].spriteName = "P_" + (Singleton<DataManager>.Instance.gameData.HeroRank[3] + 1);
		Sprite_Hero_Armor_[4].spriteName = "T_" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 1);

		Sprite_Hero_Armor_next[0].spriteName = "K_" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 2);
		Sprite_Hero_Armor_next[1].spriteName = "A_" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 2);
		Sprite_Hero_Armor_next[2].spriteName = "M_" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 2);
		Sprite_Hero_Armor_next[3].spriteName = "P_" + (Singleton<DataManager>.Instance.gameData.HeroRank[3] + 2);
		Sprite_Hero_Armor_next[4].spriteName = "T_" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 2);

		Sprite_Hero_Skill_[0].spriteName = "K_" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 1);
		Sprite_Hero_Skill_[1].spriteName = "A_" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 1);
		Sprite_Hero_Skill_[2].spriteName = "M_" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 1);
		Sprite_Hero_Skill_[3].spriteName = "P_" + (Singleton<DataManager>.Instance.gameData.HeroRank[3] + 1);
		Sprite_Hero_Skill_[4].spriteName = "T_" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 1);

		Sprite_Hero_Potion_[0].spriteName = "K_" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 1);
		Sprite_Hero_Potion_[1].spriteName = "A_" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 1);
		Sprite_Hero_Potion_[2].spriteName = "M_" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 1);
		Sprite_Hero_Potion_[3].spriteName = "P_" + (Singleton<DataManager>.Instance.gameData.HeroRank[3] + 1);
		Sprite_Hero_Potion_[4].spriteName = "T_" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 1);

		// Reads Price_Hero_Armor, so GetHeroArmor must fill the prices before calling this method
		// or stale values are shown.
		Label_Hero_Armor_Price[0].text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Hero_Armor[0]);
		Label_Hero_Armor_Price[1].text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Hero_Armor[1]);
		Label_Hero_Armor_Price[2].text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Hero_Armor[2]);
		Label_Hero_Armor_Price[3].text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Hero_Armor[3]);
		Label_Hero_Armor_Price[4].text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_Hero_Armor[4]);

		Label_Hero_Armor_Name[0].text = "" + DataTableManager.Instance.GetLanguageData(180);
		Label_Hero_Armor_Name[1].text = "" + DataTableManager.Instance.GetLanguageData(181);
		Label_Hero_Armor_Name[2].text = "" + DataTableManager.Instance.GetLanguageData(182);
		Label_Hero_Armor_Name[3].text = "" + DataTableManager.Instance.GetLanguageData(183);
		Label_Hero_Armor_Name[4].text = "" + DataTableManager.Instance.GetLanguageData(184);

		// Each hero reads a different column of its GetArmorAbilty_ row. The value is scaled by
		// 100 and cast to int, which truncates: 0.055 gives 5, not 6.
		int[] Hero_Ability = new int[5];
		Hero_Ability[0] = (int)(DataBaseScript.instance.GetArmorAbilty_(0)[2] * 100F);
		Hero_Ability[1] = (int)(DataBaseScript.instance.GetArmorAbilty_(1)[1] * 100F);
		Hero_Ability[2] = (int)(DataBaseScript.instance.GetArmorAbilty_(2)[0] * 100F);
		Hero_Ability[3] = (int)(DataBaseScript.instance.GetArmorAbilty_(3)[3] * 100F);
		Hero_Ability[4] = (int)(DataBaseScript.instance.GetArmorAbilty_(4)[2] * 100F);

		// The fourth hero shows heal cooldown values instead of a rank-multiplied ability. Both
		// its current-rank and next-rank values are fetched and scaled the same way as the others.
		int Hero4_C_1 = (int)(DataBaseScript.instance.Get_Heal_Coldtime(Singleton<DataManager>.Instance.gameData.HeroRank[3]) * 100F);
		int Hero4_C_2 = (int)(DataBaseScript.instance.Get_Heal_Coldtime(Singleton<DataManager>.Instance.gameData.HeroRank[3] + 1) * 100F);

		// Below the top rank, the text shows current -> next. With rank 2 and ability 5 it reads
		// "+10% -> [99ff00]+15%[-]", where the bracket tags are the label's colour markup. At the
		// top rank, only the current value is shown, in colour.
		if (Singleton<DataManager>.Instance.gameData.HeroRank[0] < DataBaseScript.instance.MAX_HERO_RANK - 1)
			string_value[0] = "+" + Singleton<DataManager>.Instance.gameData.HeroRank[0] * Hero_Ability[0] + "% -> [99ff00]+" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 1) * Hero_Ability[0] + "%[-]";
		else
			string_value[0] = "[99ff00]+" + Singleton<DataManager>.Instance.gameData.HeroRank[0] * Hero_Ability[0] + "[-]%";

		if (Singleton<DataManager>.Instance.gameData.HeroRank[1] < DataBaseScript.instance.MAX_HERO_RANK - 1)
			string_value[1] = "+" + Singleton<DataManager>.Instance.gameData.HeroRank[1] * Hero_Ability[1] + "% -> [99ff00]+" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 1) * Hero_Ability[1] + "%[-]";
		else
			string_value[1] = "[99ff00]+" + Singleton<DataManager>.Instance.gameData.HeroRank[1] * Hero_Ability[1] + "[-]%";

		if (Singleton<DataManager>.Instance.gameData.HeroRank[2] < DataBaseScript.instance.MAX_HERO_RANK - 1)
			string_value[2] = "+" + Singleton<DataManager>.Instance.gameData.HeroRank[2] * Hero_Ability[2] + "% -> [99ff00]+" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 1) * Hero_Ability[2] + "%[-]";
		else
			string_value[2] = "[99ff00]+" + Singleton<DataManager>.Instance.gameData.HeroRank[2] * Hero_Ability[2] + "[-]%";

		if (Singleton<DataManager>.Instance.gameData.HeroRank[3] < DataBaseScript.instance.MAX_HERO_RANK - 1)
			string_value[3] = "+" + Hero4_C_1 + "% -> [99ff00]+" + Hero4_C_2 + "%[-]";
		else
			string_value[3] = "[99ff00]+" + Hero4_C_1 + "[-]%";

		if (Singleton<DataManager>.Instance.gameData.HeroRank[4] < DataBaseScript.instance.MAX_HERO_RANK - 1)
			string_value[4] = "+" + Singleton<DataManager>.Instance.gameData.HeroRank[4] * Hero_Ability[4] + "% -> [99ff00]+" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 1) * Hero_Ability[4] + "%[-]";
		else
			string_value[4] = "[99ff00]+" + Singleton<DataManager>.Instance.gameData.HeroRank[4] * Hero_Ability[4] + "[-]%";

		// Each line is a yellow heading plus the value text plus a trailing language entry. The
		// fourth hero uses a different trailing entry from the other four.
		Label_Hero_Armor_Text[0].text = "[FFFF66]" + DataTableManager.Instance.GetLanguageData(50) + "[-]\n " + string_value[0] + " " + DataTableManager.Instance.GetLanguageData(212);
		Label_Hero_Armor_Text[1].text = "[FFFF66]" + DataTableManager.Instance.GetLanguageData(129) + "[-]\n " + string_value[1] + " " + DataTableManager.Instance.GetLanguageData(212);
		Label_Hero_Armor_Text[2].text = "[FFFF66]" + DataTableManager.Instance.GetLanguageData(52) + "[-]\n " + string_value[2] + " " + DataTableManager.Instance.GetLanguageData(212);
		Label_Hero_Armor_Text[3].text = "[FFFF66]" + DataTableManager.Instance.GetLanguageData(198) + "[-]\n " + string_value[3] + " " + DataTableManager.Instance.GetLanguageData(213);
		Label_Hero_Armor_Text[4].text = "[FFFF66]" + DataTableManager.Instance.GetLanguageData(210) + "[-]\n " + string_value[4] + " " + DataTableManager.Instance.GetLanguageData(212);

		// Runs after the texts so that the animators, frame colours and stars follow the same rank
		// snapshot.
		ChangeHero_InGame();
		ChangeHero_UI_Glow();
	}
	/// <summary>
	/// Copies the five ranks once, then colours every frame and its background for each hero. Ranks
	/// 0 to 4 give the H, P and C_1 frames white, green, blue, yellow and red, and C_2 takes the
	/// next colour in that sequence. Rank 5 and any other value, including a negative one, fall to
	/// magenta everywhere.
	/// </summary>
	void ChangeHero_UI_Glow()
	{
		int[] HERO_RANK = new int[5] { Singleton<DataManager>.Instance.gameData.HeroRank[0], Singleton<DataManager>.Instance.gameData.HeroRank[1], Singleton<DataManager>.Instance.gameData.HeroRank[2], Singleton<DataManager>.Instance.gameData.HeroRank[3], Singleton<DataManager>.Instance.gameData.HeroRank[4] };
		for (int i = 0; i < 5; i++)
		{
			switch (HERO_RANK[i])
			{
				case 0:
					Sprite_Flame_H_H[i].color = Color.white;
					Sprite_Flame_H_P[i].color = Color.white;
					Sprite_Flame_H_C_1[i].color = Color.white;
					Sprite_Flame_H_C_2[i].color = Color.green;

					Sprite_Flame_H_H_bg[i].color = Color.white;
					Sprite_Flame_H_P_bg[i].color = Color.white;
					Sprite_Flame_H_C_1_bg[i].color = Color.white;
					Sprite_Flame_H_C_2_bg[i].color = Color.green;
					break;
				case 1:
					Sprite_Flame_H_H[i].color = Color.green;
					Sprite_Flame_H_P[i].color = Color.green;
					Sprite_Flame_H_C_1[i].color = Color.green;
					Sprite_Flame_H_C_2[i].color = Color.blue;

					Sprite_Flame_H_H_bg[i].color = Color.green;
					Sprite_Flame_H_P_bg[i].color = Color.green;
					Sprite_Flame_H_C_1_bg[i].color = Color.green;
					Sprite_Flame_H_C_2_bg[i].color = Color.blue;
					break;
				case 2:
					Sprite_Flame_H_H[i].color = Color.blue;
					Sprite_Flame_H_P[i].color = Color.blue;
					Sprite_Flame_H_C_1[i].color = Color.blue;
					Sprite_Flame_H_C_2[i].color = Color.yellow;

					Sprite_Flame_H_H_bg[i].color = Color.blue;
					Sprite_Flame_H_P_bg[i].color = Color.blue;
					Sprite_Flame_H_C_1_bg[i].color = Color.blue;
					Sprite_Flame_H_C_2_bg[i].color = Color.yellow;
					break;
				case 3:
					Sprite_Flame_H_H[i].color = Color.yellow;
					Sprite_Flame_H_P[i].color = Color.yellow;
					Sprite_Flame_H_C_1[i].color = Color.yellow;
					Sprite_Flame_H_C_2[i].color = Color.red;

					Sprite_Flame_H_H_bg[i].color = Color.yellow;
					Sprite_Flame_H_P_bg[i].color = Color.yellow;
					Sprite_Flame_H_C_1_bg[i].color = Color.yellow;
					Sprite_Flame_H_C_2_bg[i].color = Color.red;
					break;
				case 4:
					Sprite_Flame_H_H[i].color = Color.red;
					Sprite_Flame_H_P[i].color = Color.red;
					Sprite_Flame_H_C_1[i].color = Color.red;
					Sprite_Flame_H_C_2[i].color = Color.magenta;

					Sprite_Flame_H_H_bg[i].color = Color.red;
					Sprite_Flame_H_P_bg[i].color = Color.red;
					Sprite_Flame_H_C_1_bg[i].color = Color.red;
					Sprite_Flame_H_C_2_bg[i].color = Color.magenta;
					break;
				case 5:
					Sprite_Flame_H_H[i].color = Color.magenta;
					Sprite_Flame_H_P[i].color = Color.magenta;
					Sprite_Flame_H_C_1[i].color = Color.magenta;
					Sprite_Flame_H_C_2[i].color = Color.magenta;

					Sprite_Flame_H_H_bg[i].color = Color.magenta;
					Sprite_Flame_H_P_bg[i].color = Color.magenta;
					Sprite_Flame_H_C_1_bg[i].color = Color.magenta;
					Sprite_Flame_H_C_2_bg[i].color = Color.magenta;
					break;
				default:
					Sprite_Flame_H_H[i].color = Color.magenta;
					Sprite_Flame_H_P[i].color = Color.magenta;
					Sprite_Flame_H_C_1[i].color = Color.magenta;
					Sprite_Flame_H_C_2[i].color = Color.magenta;

					Sprite_Flame_H_H_bg[i].color = Color.magenta;
					Sprite_Flame_H_P_bg[i].color = Color.magenta;
					Sprite_Flame_H_C_1_bg[i].color = Color.magenta;
					Sprite_Flame_H_C_2_bg[i].color = Color.magenta;
					break;
			}
			// Star counts are sent as rank+1 and rank+2. DontRequireReceiver means a star object
			// without a SetStar handler is skipped silently instead of logging an error.
			Ob_HeroArmor_Star[i].SendMessage("SetStar", HERO_RANK[i] + 1, SendMessageOptions.DontRequireReceiver);
			Ob_HeroArmor_Star_next[i].SendMessage("SetStar", HERO_RANK[i] + 2, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Indexes each hero's controller array directly by rank, so every array must have at least
	/// MAX_HERO_RANK entries or this throws.
	/// </summary>
	void ChangeHero_InGame()
	{
		PlayerAnimator[0].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_1[Singleton<DataManager>.Instance.gameData.HeroRank[0]];
		PlayerAnimator[1].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_2[Singleton<DataManager>.Instance.gameData.HeroRank[1]];
		PlayerAnimator[2].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_3[Singleton<DataManager>.Instance.gameData.HeroRank[2]];
		PlayerAnimator[3].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_4[Singleton<DataManager>.Instance.gameData.HeroRank[3]];
		PlayerAnimator[4].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_5[Singleton<DataManager>.Instance.gameData.HeroRank[4]];
	}
	/// <summary>
	/// Public refresh entry point. Prices come first because SetChangeSprite and CheckButton read
	/// them. The order afterwards is labels and visuals, then the buy or max button swap.
	/// </summary>
	public void GetHeroArmor()
	{
		Price_Hero_Armor[0] = DataBaseScript.instance.GetPriceHeroArmor(0, Singleton<DataManager>.Instance.gameData.HeroRank[0]);
		Price_Hero_Armor[1] = DataBaseScript.instance.GetPriceHeroArmor(1, Singleton<DataManager>.Instance.gameData.HeroRank[1]);
		Price_Hero_Armor[2] = DataBaseScript.instance.GetPriceHeroArmor(2, Singleton<DataManager>.Instance.gameData.HeroRank[2]);
		Price_Hero_Armor[3] = DataBaseScript.instance.GetPriceHeroArmor(3, Singleton<DataManager>.Instance.gameData.HeroRank[3]);
		Price_Hero_Armor[4] = DataBaseScript.instance.GetPriceHeroArmor(4, Singleton<DataManager>.Instance.gameData.HeroRank[4]);

		SetChangeSprite();
		CheckButton_Lv();
	}

	/// <summary>
	/// Ranks run from 0 to MAX_HERO_RANK - 1. Any rank below the last shows the buy button, and the
	/// last rank swaps in the max-level button instead.
	/// </summary>
	void CheckButton_Lv()
	{
		for (int i = 0; i < 5; i++)
		{
			if (Singleton<DataManager>.Instance.gameData.HeroRank[i] < DataBaseScript.instance.MAX_HERO_RANK - 1)
			{
				Button_HeroArmor[i].SetActive(true);
				Button_MAXLV_HeroArmor[i].SetActive(false);
			}
			else
			{
				Button_HeroArmor[i].SetActive(false);
				Button_MAXLV_HeroArmor[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Both red points are cleared first, so they stay lit only if at least one hero is affordable
	/// and not yet at the top rank.
	/// </summary>
	void CheckButton()
	{
		RedPoint_HeroSkin.SetActive(false);
		RedPoint_HeroSkin_inbtn.SetActive(false);
		for (int i = 0; i < 5; i++)
		{
			// Uses <=, so an exact balance counts as affordable.
			if (Price_Hero_Armor[i] <= Game_Script.instance.BONE)
			{
				// Button dimming depends only on price, so an affordable max-rank hero's button is
				// still set to full alpha even though its button is hidden by CheckButton_Lv.
				Sprite_Button_HeroArmor[i].alpha = 1;
				if (Singleton<DataManager>.Instance.gameData.HeroRank[i] < DataBaseScript.instance.MAX_HERO_RANK - 1)
				{
					RedPoint_HeroSkin.SetActive(true);
					RedPoint_HeroSkin_inbtn.SetActive(true);
				}
			}
			else
				Sprite_Button_HeroArmor[i].alpha = 0.3f;
		}
	}

	/// <summary>
	/// HeroNum indexes the price and rank arrays directly, so it must be 0 to 4. The rank is raised
	/// and saved before GetHeroArmor runs, so the refresh reprices and redraws for the new rank.
	/// Game_Script is refreshed last, after the effect and sound.
	/// </summary>
	void Buy_Hero(int HeroNum)
	{
		// Same affordability rule as CheckButton. This check runs at purchase time, so a sale is
		// not blocked by a stale half-second poll.
		if (Price_Hero_Armor[HeroNum] <= Game_Script.instance.BONE)
		{
			Game_Script.instance.BONE -= Price_Hero_Armor[HeroNum];
			Singleton<DataManager>.Instance.gameData.HeroRank[HeroNum] += 1;
			// Saves immediately after the balance and rank change, so both persist together before
			// any further refresh work.
			Game_Script.instance.PLAYDATASAVE();
			GetHeroArmor();
			EffectManager.instance.AudioPlay(4);
			// The effect spawns at the bought hero's button position and uses this panel's
			// rotation.
			Instantiate(Manager_Effect.instance.EF_ETC[3], Sprite_Button_HeroArmor[HeroNum].gameObject.transform.position, transform.rotation);
			// Lets Game_Script pick up the new rank for its skill data and hero stats.
			Game_Script.instance.DataGetSkill();
			Game_Script.instance.SetHeroData_NotReset();
		}
		else
			Debug.Log("NOT ENOUGH MONEY");
	}
}
