/*
 * Runs a five-heroes-against-five-enemies battle scene. Awake picks the starting wave from saved
 * progress. Start loads currencies and hero stats, builds the enemy line-up and resets the scene
 * objects. Each frame, Update handles clicks, skill cooldowns, taunt timing and popup visibility.
 * Combat scripts on the unit objects call back into ATTACK_, ATTACK_PLAYER, HealOne and
 * CheckAllDeath, which pick targets and, once a side is wiped out, either advance the wave or roll
 * back to the start of the block of ten. The static Game_State gates timers, random targeting and
 * skill casts. PLAYDATASAVE writes the currency copies back to the save.
 */
using UnityEngine;
using System.Collections;

public class Game_Script : MonoBehaviour{
	/// <summary>
	/// When set, OnGUI draws two debug buttons: one reloads the Loading scene and one forces
	/// NextWave.
	/// </summary>
	public bool TestMode;

	public int ATTIME;

	/// <summary>
	/// Holds each hero's cooldown progress as a 0 to 1 fraction. SetSkillBar recomputes it every
	/// playing frame and uses it as the horizontal scale of the matching Skill_Bar object.
	/// </summary>
	public float[] Skill_Value_Bar = new float[5];
	
	/// <summary>
	/// Static, so every script sees the same value. Code here sets 0 while fighting, 9 when all
	/// heroes are dead and 10 while waiting for the next wave. Skill timers, random target searches
	/// and skill casts only run at 0.
	/// </summary>
	public static int Game_State;//0-playing, 9 - Gameover,10 - Wait to change
	public  Animator BlackAni;
	[HideInInspector]
	public int Popup_State;//0-None,1-Recovery,2-Stop Game,3-Rebirth, 4-LangguageSetting,5-Infor-Data,6-Item skill case,7-Reset inventory,8-Exit inventory, 9-LangguageSetting(NPC)
						// ,10-Save (set name,Get ID) 11-Load
	public GameObject[] PLAYEROB;
	/// <summary>
	/// One taunt marker per hero slot. Taunt_Skill shows only the marker at Taunt_Num, and
	/// StreamSkill hides them all when the taunt runs out.
	/// </summary>
	public GameObject[] PLAYEROB_TAUNTEF;

	/// <summary>
	/// Five enemy slots. Clicks copy an enemy's MonsterScript.Num into TargettingNum, which then
	/// indexes this array, so each enemy's Num has to match its position here.
	/// </summary>
	public GameObject[] ENEMYOB;
	/// <summary>
	/// These three effect arrays are indexed by enemy slot. SetEnemyData switches them per
	/// EnemyType, and a Q_GLOW preference of 1 hides all of them.
	/// </summary>
	public GameObject[] ENEMYOB_BossEF;
	public GameObject[] ENEMYOB_BossEF_AllAttack;
	public GameObject[] ENEMYOB_AllAttackEF;

	/// <summary>
	/// Selection markers, one per enemy slot. CheckTargettingUI shows only the one at TargettingNum
	/// while Targetting is set.
	/// </summary>
	public GameObject[] Sprite_Select;

	public GameObject[] Skill_Bar;

	public GameObject[] Skill_Ef;

	/// <summary>
	/// Parents of all heroes and all enemies. PlayerDataSend and MonsterDataSend turn them off and
	/// on again before sending the reset messages.
	/// </summary>
	public GameObject PlayerOb_All;public GameObject EnemyOb_All;

	/// <summary>
	/// The map object is hidden while WaitNextWave swaps waves and shown again afterwards.
	/// </summary>
	public GameObject OB_MAP;


	/// <summary>
	/// Working copies of the saved currencies, filled by StartUserData. PLAYDATASAVE writes them
	/// back, so any change here is lost unless a save follows.
	/// </summary>
	public double GOLD;
	public double GEM;
	public double KEY;
	public double BONE;
	public int POTION;
	public int SoulStone;
	public double HONER;
	/// <summary>
	/// Play time in seconds, seeded from the saved MAX_TIME and advanced each frame by TimeSteam_.
	/// PLAYDATASAVE stores it cut to whole seconds.
	/// </summary>
	public float TIME_STREAM;
	/// <summary>
	/// Counter raised by one on each NextWave and NextWave_Boss_Backup call, then saved as
	/// MAX_CLEARNUMB.
	/// </summary>
	public int Q_DUNGEON_CLEAR;
	public int Q_KILLMONSTER;
	public int Q_VIEWVIDEO;
	public int RAIDTICKET;

	
	/// <summary>
	/// Radial fill per hero skill, set from elapsed time over cooldown length in StreamSkill.
	/// </summary>
	public UISprite[] Slider_Skill;

	/// <summary>
	/// Hero skill portraits. CheckSkillButton shows them at full alpha for living heroes and 0.35
	/// for dead ones.
	/// </summary>
	public UISprite[] Sprite_Skill_In;

	/// <summary>
	/// Hero skill buttons. StreamSkill shows them at full alpha when the skill is ready and at 0.35
	/// while it is cooling down.
	/// </summary>
	public UISprite[] Sprite_Skill_Button;

	public UILabel[] Label_Skill_Name;
	public UILabel[] Label_Skill_Ability;
	public UILabel[] Label_Skill_Coldtime;
		
	/// <summary>
	/// Whole seconds left on each cooldown; blank when the skill is ready.
	/// </summary>
	public UILabel[] Label_Skill_Time;
	
	/// <summary>
	/// Cooldown length per hero in seconds, loaded by DataGetSkill.
	/// </summary>
	private float[] Skill_Time = new float[5];
	/// <summary>
	/// Seconds charged so far per hero. A skill is ready once this reaches Skill_Time; casting
	/// through toskill or toskill_mini sets it back to 0.
	/// </summary>
	private float[] Skill_Time_Stream = new float[5];

	/// <summary>
	/// Hero chosen in Recovery_Hero and revived by recoveryend, so the recovery popup has to be
	/// opened through Recovery_Hero first.
	/// </summary>
	private int RecHeroNum;

	/// <summary>
	/// Twelve popup roots, indexed by Popup_State values 0 to 11.
	/// </summary>
	public GameObject[] UI_POPUP;

	public UILabel Label_Rebirth;
	public UILabel Label_Rebirth2x;

	public UILabel Label_Rebirth_unityads;
	public GameObject BTN_REBIRTH_ACTIVE;
	public GameObject BTN_REBIRTH_DEACTIVE;
	public UILabel Label_Rebirth_Locked;
	public UISprite Sprite_Rebirth_Gem_Btn;

	public UISprite Sprite_Recovery_Btn;

	
	/// <summary>
	/// Current wave. Its remainder by 10 gives the position in a block of ten, and multiples of ten
	/// spawn the boss-wave effect. Dividing by 100 adds a level offset in SetEnemyData.
	/// PLAYDATASAVE stores it as ClearStage.
	/// </summary>
	public int NowWave;
	[HideInInspector]
	public int stage_;

	
	public UILabel[] Label_Infor;

	[HideInInspector]
	public int MAPLV;

	/// <summary>
	/// Chest shown or hidden after each enemy line-up is built; ChestOut decides.
	/// </summary>
	public Item_Chest ChestOb;

	[System.Serializable]
	public class MonsterClass{
		public int MonsterNum;
		public string MonsterName;

		public int M_Lv;
		public int M_DAM;
		public int M_AS;
		public int M_HP;
		public int M_DEF;

		public int M_GOLD;
		public int M_GEM;
		public int M_KEY;
		public bool DEAD;
		public int Price_Upgrade;
	}

	/// <summary>
	/// Five records each; index i describes PLAYEROB[i] or ENEMYOB[i].
	/// </summary>
	public MonsterClass[] Player_Data;
	public MonsterClass[] Enemy_Data;

	/// <summary>
	/// Set in Awake. Other scripts and this class's own SetEnemyData reach the live controller
	/// through it.
	/// </summary>
	public static Game_Script instance;
	[HideInInspector]
	public int[] EnemyType = new int[5];

	/// <summary>
	/// Thirty material counts, copied from the save in StartUserData and back in PLAYDATASAVE.
	/// </summary>
	public int[] Material_Armor = new int[30];

	/// <summary>
	/// Enemy slot the player picked by clicking. It only counts while Targetting is true.
	/// </summary>
	public int TargettingNum;
	public bool Targetting;

	/// <summary>
	/// While Tauntting is true, single-target enemy attacks go to hero Taunt_Num if that hero is
	/// alive. Taunting_Time_Stream counts the remaining seconds down in StreamSkill.
	/// </summary>
	public bool Tauntting;
	public float Taunting_Time_Stream;
	public int Taunt_Num;

	

	/// <summary>
	/// Runs before Start, so NowWave is already rounded when Start builds the enemies.
	/// </summary>
	private void Awake() {
		instance = this;

		// Resets the MODE preference to 0 and turns the bgm preference on before BGM_MANAGER
		// applies it.
		PlayerPrefs.SetInt("MODE",0);

		PlayerPrefs.SetInt("bgm",1);
		BGM_MANAGER.instance.SetBgm();

		// A saved ClearStage of 0, as written by the rebirth methods, is treated as wave 1.
		NowWave = Singleton<DataManager>.Instance.gameData.ClearStage;
		if(NowWave == 0)
			NowWave = 1;

		// Rounds the saved wave down to the first wave of its block of ten. A saved 27 gives
		// remain 7 and wave 21. A saved 30 gives remain 10, also wave 21, so a boss wave is always
		// replayed from its block start.
		int remain_ = NowWave % 10;
		if(remain_ == 0)
			remain_ = 10;
		int wavemin_ = NowWave - remain_ + 1;
		NowWave = wavemin_;
	}

	

	/// <summary>
	/// The order matters. Currencies and hero stats load first. The enemy line-up is built from
	/// NowWave and only then sent to the enemies. Empty slots are flagged after the reset. Cooldown
	/// lengths must be loaded before the skill labels show them.
	/// </summary>
	private void Start () {
		StartUserData();
		Game_State = 0;
		Popup_State = 0;

		Targetting = false;
		TargettingNum = 0;
		RecHeroNum = 0;
		
		SetEnemyData();
		MonsterDataSend();
		DataGet();
		DataGetSkill();
		
		SetSkillText();
		// Every skill starts the scene uncharged, so none is ready until its full cooldown passes.
		for(int i= 0; i < Skill_Time_Stream.Length;i++)
			Skill_Time_Stream[i] = 0;
		CheckSkillButton();//스킬버튼상태

		// Spawns the same UI effect that NextWave spawns when a new block of ten starts.
		UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[2]);


		Dps_Rank();
		
	}

	/// <summary>
	/// Sends the DPS figure from DataBaseScript to leaderboard 2. It runs once per scene load, from
	/// Start.
	/// </summary>
	public void Dps_Rank(){

		int DPS = DataBaseScript.instance.GetDps();
		SocialManager.instance.RankEnd(2,DPS);
	}
	// Update is called once per frame
	private void Update () {
		// With no character screen open (UI_State_All 0), Escape opens popup 8 from the plain
		// battle view and closes popups 1, 2, 4, 5, 7, 8 and 9. States 3, 6, 10 and 11 ignore it.
		// With character screen states 1 to 3 open, Escape closes that screen instead.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(Game_Script_UI.instance.UI_State_All == 0){
				if(Popup_State == 0){
					Popup_State = 8;
				}else if(Popup_State == 1){
					Popup_State = 0;
				}else if(Popup_State == 2){
					Popup_State = 0;
				}else if(Popup_State == 4){
					Popup_State = 0;
				}else if(Popup_State == 5){
					Popup_State = 0;
				}else if(Popup_State == 7){
					Popup_State = 0;
				}else if(Popup_State == 8){
					Popup_State = 0;
				}else if(Popup_State == 9){
					Popup_State = 0;
				}
			}else if(Game_Script_UI.instance.UI_State_All == 1){
				Game_Script_UI.instance.tox_charinfor();
			}else if(Game_Script_UI.instance.UI_State_All == 2){
				Game_Script_UI.instance.tox_charinfor();
			}else if(Game_Script_UI.instance.UI_State_All == 3){
				Game_Script_UI.instance.tox_charinfor();
			}
		}

		// Click handling runs before the marker refresh, so a new selection shows in the same
		// frame. SetUI_POPUP runs after the Escape handling for the same reason.
		TargettingAttack();
		CheckTargettingUI();

		//skill
		
		StreamSkill();

		SetUI_POPUP();

		TimeSteam_();

		

	}

	private void TimeSteam_(){
			// Adds frame time only; no scaling or pause check is applied here.
			TIME_STREAM += Time.deltaTime;
	}

	private void SetUI_POPUP(){
		// Activates exactly UI_POPUP[Popup_State] and deactivates the other eleven. A value
		// outside 0 to 11 matches no case and leaves the popups as they were.
		switch(Popup_State){
		case 0:
			UI_POPUP[0].SetActive(true);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 1:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(true);
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 2:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(true);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 3:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(true);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 4:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(true);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 5:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(true);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 6:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(true);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 7:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(true);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 8:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(true);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 9:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(true);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(false);
			break;
		case 10:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(true);
			UI_POPUP[11].SetActive(false);
			break;
		case 11:
			UI_POPUP[0].SetActive(false);
			UI_POPUP[1].SetActive(false);//recovery
			UI_POPUP[2].SetActive(false);
			UI_POPUP[3].SetActive(false);
			UI_POPUP[4].SetActive(false);
			UI_POPUP[5].SetActive(false);
			UI_POPUP[6].SetActive(false);
			UI_POPUP[7].SetActive(false);
			UI_POPUP[8].SetActive(false);
			UI_POPUP[9].SetActive(false);
			UI_POPUP[10].SetActive(false);
			UI_POPUP[11].SetActive(true);
			break;
		}
	}
	void topause(){
		// Opens the pause popup (2) only when no popup and no character screen are open.
		if(Popup_State == 0 && Game_Script_UI.instance.UI_State_All == 0)
			Popup_State = 2;
	}

	public void CheckSkillButton(){
		// Dims the skill portrait of each dead hero. It is called again after revives and hero
		// resets because nothing refreshes it each frame.
		for(int i =0;i<5;i++){
			if(!PLAYEROB[i].GetComponent<MonsterScript>().Death_Bool){
				Sprite_Skill_In[i].alpha = 1;
			}else{
				Sprite_Skill_In[i].alpha = 0.35f;
			}
		}
	}

	public void SetSkillText(){

		// Fills the five skill names from language rows 81 to 85; the leading empty string turns
		// the result into text.
		Label_Skill_Name[0].text = "" + DataTableManager.Instance.GetLanguageData_Data(81);
		Label_Skill_Name[1].text = "" + DataTableManager.Instance.GetLanguageData_Data(82);
		Label_Skill_Name[2].text = "" + DataTableManager.Instance.GetLanguageData_Data(83);
		Label_Skill_Name[3].text = "" + DataTableManager.Instance.GetLanguageData_Data(84);
		Label_Skill_Name[4].text = "" + DataTableManager.Instance.GetLanguageData_Data(85);

		// The figures sit between the label's color markup tags. Skill 1 is marked X3, skill 3
		// shows its ability value as a percentage, and skill 4 combines a heal percentage with a
		// value taken from GetSkillAbility(4).
		Label_Skill_Ability[0].text = "[99ff00]" + DataBaseScript.instance.GetSkillAbility(0) + "%[-] " + DataTableManager.Instance.GetLanguageData(52);
		Label_Skill_Ability[1].text = "[99ff00]" + DataBaseScript.instance.GetSkillAbility(1) + "%[-] " + DataTableManager.Instance.GetLanguageData(52) + " X3";
		Label_Skill_Ability[2].text = "[99ff00]" + DataBaseScript.instance.GetSkillAbility(2) + "%[-] " + DataTableManager.Instance.GetLanguageData(52) + " (" + DataTableManager.Instance.GetLanguageData(217) + ")";


		int ability_ = DataBaseScript.instance.GetSkillAbility(3);
		Label_Skill_Ability[3].text = DataTableManager.Instance.GetLanguageData(197) +" [99ff00]" + ability_ + "%[-] (" + DataTableManager.Instance.GetLanguageData(218) + ")";

		string heal_text_ = "[99ff00]" + DataBaseScript.instance.GetSkillAbility_Heal(4) + "%[-] " + DataTableManager.Instance.GetLanguageData(197);
		Label_Skill_Ability[4].text = heal_text_ + " / [99ff00]" + DataBaseScript.instance.GetSkillAbility(4) + "[-]" + DataTableManager.Instance.GetLanguageData(247) + " " + DataTableManager.Instance.GetLanguageData(246) + " (" + DataTableManager.Instance.GetLanguageData(217) + ")";


		// Cooldowns are shown as whole seconds cut from Skill_Time. These labels are only correct
		// after DataGetSkill has filled Skill_Time.
		Label_Skill_Coldtime[0].text = "(" + DataTableManager.Instance.GetLanguageData(198) + " : " + (int)Skill_Time[0] + DataTableManager.Instance.GetLanguageData(247) + ")";
		Label_Skill_Coldtime[1].text = "(" + DataTableManager.Instance.GetLanguageData(198) + " : " + (int)Skill_Time[1] + DataTableManager.Instance.GetLanguageData(247) + ")";
		Label_Skill_Coldtime[2].text = "(" + DataTableManager.Instance.GetLanguageData(198) + " : " + (int)Skill_Time[2] + DataTableManager.Instance.GetLanguageData(247) + ")";
		Label_Skill_Coldtime[3].text = "(" + DataTableManager.Instance.GetLanguageData(198) + " : " + (int)Skill_Time[3] + DataTableManager.Instance.GetLanguageData(247) + ")";
		Label_Skill_Coldtime[4].text = "(" + DataTableManager.Instance.GetLanguageData(198) + " : " + (int)Skill_Time[4] + DataTableManager.Instance.GetLanguageData(247) + ")";
	}

	void StreamSkill(){
		// Only runs while Game_State is 0, so cooldowns and the taunt timer freeze during game
		// over and wave changes.
		if(Game_State == 0){
			for(int i =0;i< Skill_Time_Stream.Length;i++){
				// While buff slot 2 is active, cooldowns charge at twice real time.
				if(DataStreamManager.instance.BuffBool[2]){//skilltime x2 up
					Skill_Time_Stream[i] += Time.deltaTime *2;
				}else{
					Skill_Time_Stream[i] += Time.deltaTime;
				}
				// Caps the charge at the cooldown length. This also absorbs overshoot from
				// Skill_Coldtime_Down, so the fill never passes 1.
				if(Skill_Time_Stream[i] > Skill_Time[i]){
					Skill_Time_Stream[i] = Skill_Time[i];
				}
				Slider_Skill[i].fillAmount = Skill_Time_Stream[i] / Skill_Time[i];
				// A ready skill shows the full button, a blank timer and its ready effect.
				if(Skill_Time_Stream[i] >= Skill_Time[i]){
					Sprite_Skill_Button[i].alpha = 1;
					Label_Skill_Time[i].text = "";
					Skill_Ef[i].SetActive(true);
					// These auto-cast checks run for every ready slot in the loop. Each
					// toskill_mini call checks readiness itself, so only ready, living heroes
					// actually cast.
					if(PlayerPrefs.GetInt("SKILL_AUTO_1") == 1){
						toskill_mini(0);
					}
					if(PlayerPrefs.GetInt("SKILL_AUTO_2") == 1){
						toskill_mini(1);
					}
					if(PlayerPrefs.GetInt("SKILL_AUTO_3") == 1){
						toskill_mini(2);
					}
					if(PlayerPrefs.GetInt("SKILL_AUTO_4") == 1){
						toskill_mini(3);
					}
					if(PlayerPrefs.GetInt("SKILL_AUTO_5") == 1){
						toskill_mini(4);
					}
				}else{
					Sprite_Skill_Button[i].alpha = 0.35f;
					// Shows the whole seconds left. A 30 second cooldown charged to 12.4 shows 17.
					Label_Skill_Time[i].text = (int)(Skill_Time[i] - Skill_Time_Stream[i]) + "";
					Skill_Ef[i].SetActive(false);
				}
			}
			SetSkillBar();
			// The taunt ends once the timer drops below zero, and all markers are hidden then. If
			// the taunting hero dies first, only its marker is hidden and Tauntting stays on until
			// the timer runs out.
			if(Tauntting){
				Taunting_Time_Stream -= Time.deltaTime;
				if(Taunting_Time_Stream < 0){
					Taunting_Time_Stream = 0;
					Tauntting = false;
					for(int i =0;i<PLAYEROB_TAUNTEF.Length;i++){
						PLAYEROB_TAUNTEF[i].SetActive(false);
					}
				}
				if(PLAYEROB[Taunt_Num].GetComponent<MonsterScript>().Death_Bool && PLAYEROB_TAUNTEF[Taunt_Num].activeSelf){
					PLAYEROB_TAUNTEF[Taunt_Num].SetActive(false);
				}
			}
		}
	}

	public void DataGetSkill(){
		// Reloads all five cooldown lengths from the database and refreshes the labels that
		// display them. Charged time is kept.
		Skill_Time[0] = DataBaseScript.instance.GetSkill_Time(0);
		Skill_Time[1] = DataBaseScript.instance.GetSkill_Time(1);
		Skill_Time[2] = DataBaseScript.instance.GetSkill_Time(2);
		Skill_Time[3] = DataBaseScript.instance.GetSkill_Time(3);
		Skill_Time[4] = DataBaseScript.instance.GetSkill_Time(4);
		SetSkillText();
	}

	void OnGUI(){
		if(TestMode){
			if(GUI.Button(new Rect(0,0,100,100),"restart")){
				Application.LoadLevel("Loading");
			}

			if(GUI.Button(new Rect(100,0,100,100),"NextWave")){
			NextWave();
			}
		}
	}

	/// <summary>
	/// Sends EMPTY to each hero or enemy whose record has MonsterNum 0. It has to run after the
	/// reset messages in Start and the wave methods.
	/// </summary>
	void DataGet(){
		for(int i = 0 ; i < 5;i++){
			if(Player_Data[i].MonsterNum == 0){
				PLAYEROB[i].SendMessage("EMPTY");
			}
			if(Enemy_Data[i].MonsterNum == 0){
				ENEMYOB[i].SendMessage("EMPTY");
			}
		}
	}

	void StartUserData(){
		// Copies the save into the working fields, then builds hero stats and refreshes buttons
		// that depend on the loaded soul stones and tickets.
		GOLD = Singleton<DataManager>.Instance.gameData.gold;
		GEM = Singleton<DataManager>.Instance.gameData.gem;
		KEY = Singleton<DataManager>.Instance.gameData.key;
		BONE = Singleton<DataManager>.Instance.gameData.bone;
		POTION = Singleton<DataManager>.Instance.gameData.PotionHave;
		HONER = Singleton<DataManager>.Instance.gameData.Honer;

		SoulStone = Singleton<DataManager>.Instance.gameData.SoulStone;

		TIME_STREAM = Singleton<DataManager>.Instance.gameData.MAX_TIME;
		Q_DUNGEON_CLEAR = Singleton<DataManager>.Instance.gameData.MAX_CLEARNUMB;
		Q_KILLMONSTER = Singleton<DataManager>.Instance.gameData.MAX_KILLMONSTER;
		Q_VIEWVIDEO = Singleton<DataManager>.Instance.gameData.MAX_VIEWVIDEO;

		for(int i =0;i<Material_Armor.Length;i++){
			Material_Armor[i] = Singleton<DataManager>.Instance.gameData.Material_Armor[i];
		}

		RAIDTICKET = Singleton<DataManager>.Instance.gameData.RaidTicket;

		SetHeroData();
		Potion_Script.instance.CheckBuyBtn();

		 Game_Script_UI.instance.SetUI_RecoveryVideo();
		 Game_Script_UI.instance.CheckHeroData();
	}

	/// <summary>
	/// Rebuilds one hero's stats from its saved level. It sends GetData_NotReset rather than
	/// GetData, so that hero is not fully reset. Upgrade_Hero uses it after raising the level.
	/// </summary>
	public void SetHeroData_One(int HN_){
		// GetHeroData returns an array read as damage, attack speed, HP and defence at indexes 0
		// to 3. The upgrade price comes from the level alone.
		int LV_ = Singleton< DataManager >.Instance.gameData.HeroLv[HN_];
		Player_Data[HN_].M_Lv = LV_;
		Player_Data[HN_].M_DAM = DataBaseScript.instance.GetHeroData(HN_,LV_)[0];
		Player_Data[HN_].M_AS = DataBaseScript.instance.GetHeroData(HN_,LV_)[1];
		Player_Data[HN_].M_HP = DataBaseScript.instance.GetHeroData(HN_,LV_)[2];
		Player_Data[HN_].M_DEF = DataBaseScript.instance.GetHeroData(HN_,LV_)[3];
		Player_Data[HN_].Price_Upgrade = DataBaseScript.instance.GetPriceUpgradeHero(LV_);
		PLAYEROB[HN_].SendMessage("GetData_NotReset");
	}

	/// <summary>
	/// Rebuilds all five heroes' stats from their saved levels and sends each one GetData.
	/// Potion_Script.sethp_after runs once per hero inside the loop.
	/// </summary>
	public void SetHeroData(){
		for(int i = 0 ; i < 5; i++){
			int LV_ = Singleton< DataManager >.Instance.gameData.HeroLv[i];
			Player_Data[i].M_Lv = LV_;
			Player_Data[i].M_DAM = DataBaseScript.instance.GetHeroData(i,LV_)[0];
			Player_Data[i].M_AS = DataBaseScript.instance.GetHeroData(i,LV_)[1];
			Player_Data[i].M_HP = DataBaseScript.instance.GetHeroData(i,LV_)[2];
			Player_Data[i].M_DEF = DataBaseScript.instance.GetHeroData(i,LV_)[3];
			Player_Data[i].Price_Upgrade = DataBaseScript.instance.GetPriceUpgradeHero(LV_);
			PLAYEROB[i].SendMessage("GetData");
			Potion_Script.instance.sethp_after();
		}
	}

	/// <summary>
	/// Same stat rebuild for all five heroes as SetHeroData, but it sends GetData_NotReset and
	/// skips the potion HP refresh.
	/// </summary>
	public void SetHeroData_NotReset(){
		for(int i = 0 ; i < 5; i++){
			int LV_ = Singleton< DataManager >.Instance.gameData.HeroLv[i];
			Player_Data[i].M_Lv = LV_;
			Player_Data[i].M_DAM = DataBaseScript.instance.GetHeroData(i,LV_)[0];
			Player_Data[i].M_AS = DataBaseScript.instance.GetHeroData(i,LV_)[1];
			Player_Data[i].M_HP = DataBaseScript.instance.GetHeroData(i,LV_)[2];
			Player_Data[i].M_DEF = DataBaseScript.instance.GetHeroData(i,LV_)[3];
			Player_Data[i].Price_Upgrade = DataBaseScript.instance.GetPriceUpgradeHero(LV_);
			PLAYEROB[i].SendMessage("GetData_NotReset");
		}
	}



	
	/// <summary>
	/// Shows passive text for special 9 after half a second. WAIT_SP_2_3 uses one second, so the
	/// texts started in SetEnemyData appear one after another.
	/// </summary>
	private IEnumerator WAIT_SP_2_2(){
		yield return new WaitForSeconds(0.5f);

		UIEF_W_Script.instance.Make_Text_Passive(3,2,DataBaseScript.instance.GetData_Speacial_Name(2,1));
	}
	
	private IEnumerator WAIT_SP_2_3(){
		yield return new WaitForSeconds(1);

		UIEF_W_Script.instance.Make_Text_Passive(3,2,DataBaseScript.instance.GetData_Speacial_Name(2,2));
	}

	private void SetEnemyData(){
		// Splits the wave into a hundreds offset and a table row. Wave 250 gives carcul_ 2 and
		// stage_ 50. Wave 200 gives carcul_ 2 and stage_ 100, because a remainder of 0 maps to row
		// 100.
		int carcul_ = NowWave / 100;
		stage_ = NowWave % 100;
		if(stage_ == 0)
			stage_ = 100;
		// Percent multipliers, 100 meaning unchanged. Specials 8, 9 and 10 each lower them by
		// their SP_VALUE and show their passive text.
		int Plus_2_0_ = 100;
		int Plus_2_2_ = 100;
		int Plus_2_3_ = 100;//dam	
		if(Plus_Script.instance.SP_BOOL[8]){
			Plus_2_0_ = 100 - Plus_Script.instance.SP_VALUE[8];
			UIEF_W_Script.instance.Make_Text_Passive(3,2,DataBaseScript.instance.GetData_Speacial_Name(2,0));
		}
		if(Plus_Script.instance.SP_BOOL[9]){
			Plus_2_2_ = 100 - Plus_Script.instance.SP_VALUE[9];
			StartCoroutine("WAIT_SP_2_2");
		}
		if(Plus_Script.instance.SP_BOOL[10]){
			Plus_2_3_ = 100 - Plus_Script.instance.SP_VALUE[10];
			StartCoroutine("WAIT_SP_2_3");
		}

		// Enemy level is the row's MAP_LV plus 100 per full hundred waves. A MAP_LV of 12 at wave
		// 250 gives level 212.
		int MAP_ = DataTableManager.Instance.refLevel[stage_].MAP_LV;
		MAPLV = DataTableManager.Instance.refLevel[stage_].MAP_LV;

		int  mon_1 = DataTableManager.Instance.refLevel[stage_].MAP_M1;
		int  mon_2 = DataTableManager.Instance.refLevel[stage_].MAP_M2;
		int  mon_3 = DataTableManager.Instance.refLevel[stage_].MAP_M3;
		int  mon_4 = DataTableManager.Instance.refLevel[stage_].MAP_M4;
		int  mon_5 = DataTableManager.Instance.refLevel[stage_].MAP_M5;
		for(int i = 0 ; i < 5; i++){
			instance.Enemy_Data[i].M_Lv = MAP_ + (100 * carcul_);
		}
		int monlv_ = MAP_ + (100 * carcul_);
		instance.Enemy_Data[0].MonsterNum =  mon_1;
		instance.Enemy_Data[1].MonsterNum =  mon_2;
		instance.Enemy_Data[2].MonsterNum =  mon_3;
		instance.Enemy_Data[3].MonsterNum =  mon_4;
		instance.Enemy_Data[4].MonsterNum =  mon_5;
		// Multiplying before the integer divide keeps precision, and the result is cut down. A
		// damage of 1234 with a 10 percent reduction gives 1234*90/100 = 1110. Defence and the
		// reward values are not reduced.
		instance.Enemy_Data[0].M_DAM =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[0] * Plus_2_3_ / 100;
		instance.Enemy_Data[0].M_AS =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[1] * Plus_2_0_ / 100;
		instance.Enemy_Data[0].M_HP =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[2] * Plus_2_2_ / 100;
		instance.Enemy_Data[0].M_DEF =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[3];
		instance.Enemy_Data[0].M_GOLD =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[4];
		instance.Enemy_Data[0].M_GEM =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[5];
		instance.Enemy_Data[0].M_KEY =  DataBaseScript.instance.GetMonsterData(mon_1,monlv_)[6];
		
		instance.Enemy_Data[1].M_DAM =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[0] * Plus_2_3_ / 100;
		instance.Enemy_Data[1].M_AS =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[1] * Plus_2_0_ / 100;
		instance.Enemy_Data[1].M_HP =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[2] * Plus_2_2_ / 100;
		instance.Enemy_Data[1].M_DEF =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[3];
		instance.Enemy_Data[1].M_GOLD =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[4];
		instance.Enemy_Data[1].M_GEM =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[5];
		instance.Enemy_Data[1].M_KEY =  DataBaseScript.instance.GetMonsterData(mon_2,monlv_)[6];
		
		instance.Enemy_Data[2].M_DAM =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[0] * Plus_2_3_ / 100;
		instance.Enemy_Data[2].M_AS =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[1] * Plus_2_0_ / 100;
		instance.Enemy_Data[2].M_HP =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[2] * Plus_2_2_ / 100;
		instance.Enemy_Data[2].M_DEF =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[3];
		instance.Enemy_Data[2].M_GOLD =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[4];
		instance.Enemy_Data[2].M_GEM =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[5];
		instance.Enemy_Data[2].M_KEY =  DataBaseScript.instance.GetMonsterData(mon_3,monlv_)[6];
		
		instance.Enemy_Data[3].M_DAM =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[0] * Plus_2_3_ / 100;
		instance.Enemy_Data[3].M_AS =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[1] * Plus_2_0_ / 100;
		instance.Enemy_Data[3].M_HP =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[2] * Plus_2_2_ / 100;
		instance.Enemy_Data[3].M_DEF =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[3];
		instance.Enemy_Data[3].M_GOLD =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[4];
		instance.Enemy_Data[3].M_GEM =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[5];
		instance.Enemy_Data[3].M_KEY =  DataBaseScript.instance.GetMonsterData(mon_4,monlv_)[6];
		
		instance.Enemy_Data[4].M_DAM =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[0] * Plus_2_3_ / 100;
		instance.Enemy_Data[4].M_AS =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[1] * Plus_2_0_ / 100;
		instance.Enemy_Data[4].M_HP =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[2] * Plus_2_2_ / 100;
		instance.Enemy_Data[4].M_DEF =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[3];
		instance.Enemy_Data[4].M_GOLD =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[4];
		instance.Enemy_Data[4].M_GEM =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[5];
		instance.Enemy_Data[4].M_KEY =  DataBaseScript.instance.GetMonsterData(mon_5,monlv_)[6];

		// Empty slots (monster 0) get type 0 without a monster table lookup.
		if(mon_1 != 0){
			EnemyType[0] = DataTableManager.Instance.refMonster[mon_1].E_TYPE;
		}else{
			EnemyType[0] = 0;
		}
		if(mon_2 != 0){
			EnemyType[1] = DataTableManager.Instance.refMonster[mon_2].E_TYPE;
		}else{
			EnemyType[1] = 0;
		}
		if(mon_3 != 0){
			EnemyType[2] = DataTableManager.Instance.refMonster[mon_3].E_TYPE;
		}else{
			EnemyType[2] = 0;
		}
		if(mon_4 != 0){
			EnemyType[3] = DataTableManager.Instance.refMonster[mon_4].E_TYPE;
		}else{
			EnemyType[3] = 0;
		}
		if(mon_5 != 0){
			EnemyType[4] = DataTableManager.Instance.refMonster[mon_5].E_TYPE;
		}else{
			EnemyType[4] = 0;
		}
		// Sets each enemy's scale and attack-all flag and shows at most one highlight effect per
		// slot, chosen by its type. A type code outside 0 to 4 matches no branch and keeps the
		// previous wave's look.
		for(int i = 0 ;i < ENEMYOB_BossEF.Length;i++){
			if(EnemyType[i] == 2){//boss
				ENEMYOB_BossEF[i].SetActive(true);//보스 반짝이
				ENEMYOB_BossEF_AllAttack[i].SetActive(false);
				ENEMYOB_AllAttackEF[i].SetActive(false);
				// The negative x scale keeps the enemy mirrored. Bosses are drawn 1.25 times
				// normal size, change bosses 1.1 times.
				ENEMYOB[i].transform.localScale = new Vector3(-1.25f,1.25f,1);

				ENEMYOB[i].GetComponent<MonsterScript>().EnemyAttackALL = false;
				//보스 크기
			}else if(EnemyType[i] == 3){//change boss
				ENEMYOB_BossEF[i].SetActive(false);//보스 반짝이
				ENEMYOB_BossEF_AllAttack[i].SetActive(false);
				ENEMYOB_AllAttackEF[i].SetActive(true);
				ENEMYOB[i].transform.localScale = new Vector3(-1.1f,1.1f,1);

				ENEMYOB[i].GetComponent<MonsterScript>().EnemyAttackALL = true;
			}else if(EnemyType[i] == 4){//boss All Attack
				ENEMYOB_BossEF[i].SetActive(false);//보스 반짝이
				ENEMYOB_BossEF_AllAttack[i].SetActive(true);
				ENEMYOB_AllAttackEF[i].SetActive(false);
				ENEMYOB[i].transform.localScale = new Vector3(-1.25f,1.25f,1);

				ENEMYOB[i].GetComponent<MonsterScript>().EnemyAttackALL = true;
			}else if(EnemyType[i] == 0){//empty
				ENEMYOB_BossEF[i].SetActive(false);//보스 반짝이
				ENEMYOB_BossEF_AllAttack[i].SetActive(false);
				ENEMYOB_AllAttackEF[i].SetActive(false);

				ENEMYOB[i].transform.localScale = new Vector3(-1,1,1);
				ENEMYOB[i].GetComponent<MonsterScript>().EnemyAttackALL = false;
			}else if(EnemyType[i] == 1){//normal
				ENEMYOB_BossEF[i].SetActive(false);//보스 반짝이
				ENEMYOB_BossEF_AllAttack[i].SetActive(false);
				ENEMYOB_AllAttackEF[i].SetActive(false);

				ENEMYOB[i].transform.localScale = new Vector3(-1,1,1);//reset
				ENEMYOB[i].GetComponent<MonsterScript>().EnemyAttackALL = false;
			}
		}



		// A Q_GLOW preference of 1 turns every highlight effect off, overriding the choices above.
		// Scale and attack-all flags stay set.
		if(PlayerPrefs.GetInt("Q_GLOW") == 1){
			for(int i = 0 ;i < ENEMYOB_BossEF.Length;i++){
				ENEMYOB_BossEF[i].SetActive(false);
				ENEMYOB_BossEF_AllAttack[i].SetActive(false);
				ENEMYOB_AllAttackEF[i].SetActive(false);
			}
		}

		

		// The chest is hidden first, so ChestOut always starts from a closed, hidden chest.
		ChestIn();
		ChestOut();

	}

	private void ChestIn(){
		ChestOb.gameObject.SetActive(false);
	}

	private void ChestOut(){
		bool ChestSwich = false;
		// Random.Range(0,100) yields 0 to 99, so a chest chance of 15 succeeds on 15 of 100 rolls.
		int chestper_ = Random.Range(0,100);
		if(chestper_ < DataBaseScript.instance.Get_Persent_CHEST()){
			ChestSwich = true;

			// The saved special flag at index 3 only adds passive text; the chance itself comes
			// from Get_Persent_CHEST.
			if(Singleton<DataManager>.Instance.gameData.Sp_2_bool[3]){
				UIEF_W_Script.instance.Make_Text_Passive(0,1,DataBaseScript.instance.GetData_Speacial_Name(1,3));
			}

		}

		// A spawned chest is reset to closed. While buff slot 9 is active it is opened at once.
		if(ChestSwich){
			ChestOb.gameObject.SetActive(true);
			ChestOb.Open = false;
			ChestOb.Set_OPEN_UI();
			if(DataStreamManager.instance.BuffBool[9]){
				ChestOb.SendMessage("OpenThis",SendMessageOptions.DontRequireReceiver);
			}
		}else{
			ChestOb.gameObject.SetActive(false);
		}
	}

	void MonsterDataSend(){
		// Turns the enemy parent off and on before sending RESETMON, so every enemy goes through
		// its disable and enable callbacks before reading the new Enemy_Data.
		EnemyOb_All.SetActive(false);
		EnemyOb_All.SetActive(true);
		ENEMYOB[0].SendMessage("RESETMON");
		ENEMYOB[1].SendMessage("RESETMON");
		ENEMYOB[2].SendMessage("RESETMON");
		ENEMYOB[3].SendMessage("RESETMON");
		ENEMYOB[4].SendMessage("RESETMON");
	}
	
	void PlayerDataSend(){
		// Same off-and-on reset for the heroes. Callers use it when a new block of ten starts or
		// the wave is rewound.
		PlayerOb_All.SetActive(false);
		PlayerOb_All.SetActive(true);
		PLAYEROB[0].SendMessage("RESETPLAYER");
		PLAYEROB[1].SendMessage("RESETPLAYER");
		PLAYEROB[2].SendMessage("RESETPLAYER");
		PLAYEROB[3].SendMessage("RESETPLAYER");
		PLAYEROB[4].SendMessage("RESETPLAYER");
	}

	void Recovery_Hero(int heronum_){
		// Only works with no character screen open. It opens the recovery popup for the clicked
		// dead hero and dims the confirm button when no soul stone is left.
		if(Game_Script_UI.instance.UI_State_All == 0){
			Popup_State = 1;
			RecHeroNum = heronum_;
			if(SoulStone > 0){
				Sprite_Recovery_Btn.alpha = 1;
			}else{
				Sprite_Recovery_Btn.alpha = 0.35f;
			}
		}
	}

	/// <summary>
	/// Closes whatever popup is open, not just the recovery one.
	/// </summary>
	public void tox_recovery(){
		Popup_State = 0;
	}
//Button
	public void btn_tox_rec(){
		EffectManager.instance.AudioPlay(0);//click sound
		tox_recovery();
	}

	///ui의 x표눌렀을때 씀
	public void tox(){
		// Closes whatever popup is open.
		Popup_State = 0;
	}
	
	
	void recoveryend(){
		// Spends one soul stone and saves before reviving RecHeroNum with RESETPLAYER. With no
		// stones it does nothing and the popup stays open.
		if(SoulStone >= 1){
			SoulStone-=1;
			PLAYDATASAVE();
			PLAYEROB[RecHeroNum].SendMessage("RESETPLAYER");
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_ETC[6],PLAYEROB[RecHeroNum].transform.position,transform.rotation);
			Popup_State = 0;
			CheckSkillButton();//스킬버튼상태
			
			UIEF_W_Script.instance.PlaySfx(1);//soulstone


			Game_Script_UI.instance.SetUI_RecoveryVideo();
			Potion_Script.instance.CheckBuyBtn();
		}
	}

	void NextWave(){
		// Clears the target, then reports the achievement for the wave being left before NowWave
		// changes.
		Targetting = false;
		CheckClearStage();

		
		// The double step is only offered when the next wave is not a multiple of ten. A wave
		// ending in 9 always moves to the following boss wave, and no multiple of ten is ever
		// stepped over.
		if((NowWave + 1) % 10 != 0){
			if(Plus_Script.instance.SP_BOOL[12]){
				int sp_3_0_random = Random.Range(0,100);
				// Random.Range(0,100) yields 0 to 99 and the test uses <=, so an SP_VALUE of 20
				// advances two waves on 21 of 100 rolls.
				if(sp_3_0_random <= Plus_Script.instance.SP_VALUE[12]){
					NowWave+=2;
					UIEF_W_Script.instance.Make_Text_Passive(2,3,DataBaseScript.instance.GetData_Speacial_Name(3,0));
				}else{
					NowWave+=1;
				}
			}else{
				NowWave+=1;
			}
		}else{
			NowWave+=1;
		}

		// A wave ending in 1 starts a new block of ten, so all heroes are reset and the
		// block-start effect plays. Waves that are multiples of ten play the boss-wave effect.
		if(NowWave % 10 == 1){
			PlayerDataSend();

			CheckSkillButton();//스킬버튼상태
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[2]);
		}
		if(NowWave % 10 == 0){
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[3]);//bossweave
		}
		// Same build, reset and empty-slot order as Start, followed by clearing attack gauges.
		// Game_State returns to 0 so timers and targeting resume.
		SetEnemyData();
		MonsterDataSend();
		DataGet();
		resetgauge();
		Game_State = 0;
		// Counts the clear and saves, so ClearStage already holds the new wave.
		Q_DUNGEON_CLEAR++;
		PLAYDATASAVE();
		InGameBgm.instance.SetBgm();
	}

	/// <summary>
	/// Used after a game over. It advances by exactly one wave, saves and reloads the Loading
	/// scene, so Awake rebuilds everything from the saved ClearStage.
	/// </summary>
	void NextWave_Over(){
		Targetting = false;
		CheckClearStage();

		NowWave++;

		PLAYDATASAVE();
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Advances exactly one wave, saves and reloads the Loading scene like NextWave_Over.
	/// </summary>
	void NextWave_Boss(){

		Targetting = false;
		CheckClearStage();
		
		NowWave++;
		

		PLAYDATASAVE();
		Application.LoadLevel("Loading");
	}

	/// <summary>
	/// Used by WaitNextWave after a boss wave. It is NextWave without the random double step, so
	/// the wave after the boss always starts the new block.
	/// </summary>
	void NextWave_Boss_Backup(){
		Targetting = false;
		CheckClearStage();
		
		NowWave++;
		if(NowWave % 10 == 1){
			PlayerDataSend();

			CheckSkillButton();//스킬버튼상태
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[2]);
		}
		if(NowWave % 10 == 0){
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[3]);//bossweave
		}
		SetEnemyData();
		MonsterDataSend();
		DataGet();
		resetgauge();
		Game_State = 0;
		Q_DUNGEON_CLEAR++;
		PLAYDATASAVE();
		InGameBgm.instance.SetBgm();
	}

	void CheckClearStage(){

		// Reports only the one achievement whose wave band contains NowWave. Wave 120 reports 2.
		// Below 50 nothing is reported.
		if(NowWave >= 50 && NowWave < 100){
			SocialManager.instance.AchieveEnd(1);//stage 50
		}else if(NowWave >= 100 && NowWave < 150){
			SocialManager.instance.AchieveEnd(2);
		}else if(NowWave >= 150 && NowWave < 200){
			SocialManager.instance.AchieveEnd(3);
		}else if(NowWave >= 200 && NowWave < 250){
			SocialManager.instance.AchieveEnd(4);
		}else if(NowWave >= 250 && NowWave < 500){
			SocialManager.instance.AchieveEnd(5);
		}else if(NowWave >= 500 && NowWave < 1000){
			SocialManager.instance.AchieveEnd(6);
		}else if(NowWave >= 1000){
			SocialManager.instance.AchieveEnd(7);
		}
	}

	void resetgauge(){
		// DontRequireReceiver lets heroes without a RESETGAUGE method ignore the message.
		for(int i = 0 ; i< PLAYEROB.Length ; i++){
			PLAYEROB[i].SendMessage("RESETGAUGE" ,SendMessageOptions.DontRequireReceiver);
		}
	}

	void TargettingAttack(){
		// The click is turned into a world point and a zero-length 2D raycast returns whatever
		// collider lies under it. The collider's tag decides the action.
		if(Input.GetMouseButtonDown(0)){
			Vector2 Mposition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			RaycastHit2D hit_ = Physics2D.Raycast(Mposition,Vector2.zero);
			if(hit_.collider != null){
				if(hit_.collider.tag == "Enemy"){
					// Clicking the current target again clears the selection. Clicking a living
					// enemy selects it, and dead enemies are ignored.
					if(Targetting && hit_.collider.gameObject.GetComponent<MonsterScript>().Num == TargettingNum){
						Targetting = false;
						EffectManager.instance.AudioPlay(0);//click sound
					}else if(!hit_.collider.gameObject.GetComponent<MonsterScript>().Death_Bool){
						TargettingNum = hit_.collider.gameObject.GetComponent<MonsterScript>().Num;
						Targetting = true;
						EffectManager.instance.AudioPlay(0);//click sound
					}
				}else if(hit_.collider.tag == "Player"){
					// Hero clicks only work with no popup open. A living hero tries to cast its
					// skill through the same readiness checks as auto-cast, and a dead hero opens
					// the recovery popup.
					if(Popup_State == 0){
						int nummberr_ = hit_.collider.gameObject.GetComponent<MonsterScript>().Num;
						bool deadbool_ = hit_.collider.gameObject.GetComponent<MonsterScript>().Death_Bool;
						if(!deadbool_){
							toskill_mini(nummberr_);
						}else{
							Recovery_Hero(nummberr_);
							EffectManager.instance.AudioPlay(0);//click sound
						}
					}
				}else if(hit_.collider.tag == "CHEST"){
					// Chest clicks are ignored while any popup is open.
					if(Popup_State == 0){
						hit_.collider.gameObject.SendMessage("OpenThis",SendMessageOptions.DontRequireReceiver);
					}
				}
			}
		}
	}

	void CheckTargettingUI(){
		// Shows only the marker at TargettingNum. Any value outside 0 to 4 leaves the markers
		// unchanged.
		if(Targetting){
			switch(TargettingNum){
			case 0:
				Sprite_Select[0].SetActive(true);
				Sprite_Select[1].SetActive(false);
				Sprite_Select[2].SetActive(false);
				Sprite_Select[3].SetActive(false);
				Sprite_Select[4].SetActive(false);
				break;
			case 1:
				Sprite_Select[0].SetActive(false);
				Sprite_Select[1].SetActive(true);
				Sprite_Select[2].SetActive(false);
				Sprite_Select[3].SetActive(false);
				Sprite_Select[4].SetActive(false);
				break;
			case 2:
				Sprite_Select[0].SetActive(false);
				Sprite_Select[1].SetActive(false);
				Sprite_Select[2].SetActive(true);
				Sprite_Select[3].SetActive(false);
				Sprite_Select[4].SetActive(false);
				break;
			case 3:
				Sprite_Select[0].SetActive(false);
				Sprite_Select[1].SetActive(false);
				Sprite_Select[2].SetActive(false);
				Sprite_Select[3].SetActive(true);
				Sprite_Select[4].SetActive(false);
				break;
			case 4:
				Sprite_Select[0].SetActive(false);
				Sprite_Select[1].SetActive(false);
				Sprite_Select[2].SetActive(false);
				Sprite_Select[3].SetActive(false);
				Sprite_Select[4].SetActive(true);
				break;
			}
		}else{
			Sprite_Select[0].SetActive(false);
			Sprite_Select[1].SetActive(false);
			Sprite_Select[2].SetActive(false);
			Sprite_Select[3].SetActive(false);
			Sprite_Select[4].SetActive(false);
		}
	}

	public void ATTACK_(int VALUE_,int TYPE_ATTACK,bool PLAYER_CHAR){
		// Routes an attack by side: a true flag means a hero is acting on the enemies, false means
		// an enemy is acting on the heroes.
		if(PLAYER_CHAR){
			CheckAttack_Player(VALUE_ , TYPE_ATTACK);
		}else{
			CheckAttack_Enemy(VALUE_ , TYPE_ATTACK);
		}
	}

	public void CheckAttack_Player(int VAL , int AT_TYP){
		// The attack type selects the action: 0 hits one enemy, 1 hits all, 2 heals one random
		// hero, 3 heals all, and 4 heals each living hero by a share of its own max HP.
		switch(AT_TYP){
		case 0://Attack ONE
			int oneturn = 0;
			bool checkone = true;
			// A target that has died is dropped here, so the code below falls back to a random
			// pick.
			if(Targetting){
				oneturn  = TargettingNum;
				if(ENEMYOB[oneturn].GetComponent<MonsterScript>().Death_Bool){
					Targetting = false;
				}
			}
			if(!Targetting){
				// Retries random living enemies at most 1000 times and only while Game_State is 0.
				// If none is found, the last random slot is hit anyway.
				int infn = 1000;
				while( checkone && Game_State == 0 && (infn > 0)){
					infn--;
					oneturn = Random.Range(0,5);
					if(!ENEMYOB[oneturn].GetComponent<MonsterScript>().Death_Bool){
						checkone = false;
					}
				}
			}
			ENEMYOB[oneturn].SendMessage("HIT",VAL);
			break;
		case 1://Attack ALL
			for(int i = 0 ; i < 5; i++){
				ENEMYOB[i].SendMessage("HIT",VAL);
			}
			break;
		case 2://Heal ONE
			// Picks any of the five slots at random without checking whether that hero is alive.
			int oneheal = Random.Range(0,5);
			PLAYEROB[oneheal].SendMessage("HEAL",VAL);
			break;
		case 3://Heal ALL
			for(int i = 0 ; i < 5; i++){
				PLAYEROB[i].SendMessage("HEAL",VAL);
			}
			break;
		case 4://all / Heal_
			for(int i = 0 ; i < 5; i++){
				if(!PLAYEROB[i].GetComponent<MonsterScript>().Death_Bool){
					// Uses the hero's MaxHP times GetSkillAbility(3) percent, cut to an integer. A
					// MaxHP of 500 with ability 20 heals 100.
					int healo_ = (PLAYEROB[i].GetComponent<MonsterScript>().MaxHP * DataBaseScript.instance.GetSkillAbility(3)/100);

					PLAYEROB[i].SendMessage("HEAL",healo_);
				}
			}	
			break;
		}

	}

	/// <summary>
	/// Variant that also passes which hero attacked. It only handles single and all-enemy attacks.
	/// </summary>
	public void ATTACK_PLAYER(int VALUE_,int TYPE_ATTACK, int player_numb){
		CheckAttack_Player_New(VALUE_ , TYPE_ATTACK , player_numb);
		
	}

	public void CheckAttack_Player_New(int VAL , int AT_TYP , int playernumb_){
		// HIT_NEW receives a two-element array: damage at index 0 and the attacking hero's slot at
		// index 1.
		int[] damage_playernumb = new int[2];
		damage_playernumb[0] = VAL;
		damage_playernumb[1] = playernumb_;
		switch(AT_TYP){
		case 0://Attack ONE
			int oneturn = 0;
			bool checkone = true;
			if(Targetting){
				oneturn  = TargettingNum;
				if(ENEMYOB[oneturn].GetComponent<MonsterScript>().Death_Bool){
					Targetting = false;
				}
			}
			if(!Targetting){
				int infn = 1000;
				while( checkone && Game_State == 0 && (infn > 0)){
					infn--;
					oneturn = Random.Range(0,5);
					if(!ENEMYOB[oneturn].GetComponent<MonsterScript>().Death_Bool){
						checkone = false;
					}
				}
			}
			ENEMYOB[oneturn].SendMessage("HIT_NEW",damage_playernumb,SendMessageOptions.DontRequireReceiver);
			break;
		case 1://Attack ALL
			for(int i = 0 ; i < 5; i++){
				ENEMYOB[i].SendMessage("HIT_NEW",damage_playernumb,SendMessageOptions.DontRequireReceiver);
			}
			break;
		}
	}

	public void HealOne(int HeroNumb_, int Persent_){
		// Heals a living hero by a percentage of its max HP, cut to an integer. Dead heroes are
		// skipped. A MaxHP of 800 at 25 percent heals 200.
		if(!PLAYEROB[HeroNumb_].GetComponent<MonsterScript>().Death_Bool){
			int healo_ = (PLAYEROB[HeroNumb_].GetComponent<MonsterScript>().MaxHP * Persent_/100);
			PLAYEROB[HeroNumb_].SendMessage("HEAL",healo_);
		}
	}

	
	private void CheckAttack_Enemy(int VAL , int AT_TYP){
		switch(AT_TYP){
		case 0://Attack ONE
			int oneturn = 0;
			bool checkone = true;
			int infnen = 1000;
			// Single-target enemy attacks pick random heroes, limited to 1000 tries while playing.
			// A live taunt replaces each pick with Taunt_Num, so the loop ends on the first try.
			while( checkone && Game_State == 0 && (infnen > 0)){
				infnen--;
				oneturn = Random.Range(0,5);
				if(Tauntting && !PLAYEROB[Taunt_Num].GetComponent<MonsterScript>().Death_Bool){
					oneturn = Taunt_Num;
				}
				if(!PLAYEROB[oneturn].GetComponent<MonsterScript>().Death_Bool){
					checkone = false;
				}
			}
			PLAYEROB[oneturn].SendMessage("HIT",VAL);
			break;
		case 1://Attack ALL
			// Attack-all skips dead heroes, unlike the heroes' attack-all, which hits every enemy
			// slot.
			for(int i = 0 ; i < 5; i++){
				if(!PLAYEROB[i].GetComponent<MonsterScript>().Death_Bool)
					PLAYEROB[i].SendMessage("HIT",VAL);
			}
			break;
		case 2://Heal ONE
			// Picks any of the five enemy slots at random without checking whether it is alive.
			int oneheal = Random.Range(0,5);
			ENEMYOB[oneheal].SendMessage("HEAL",VAL);
			break;
		case 3://Heal ALL
			for(int i = 0 ; i < 5; i++){
				ENEMYOB[i].SendMessage("HEAL",VAL);
			}
			break;
		}
	}

	public void CheckAllDeath(bool PlayerBool_){
		// The combat scripts call this after a death. A true flag checks the heroes and false
		// checks the enemies, and only a fully dead side triggers anything.
		if(PlayerBool_){
			bool restart_ = true;
			for(int i = 0 ;i < 5 ;i++){
				if(!PLAYEROB[i].GetComponent<MonsterScript>().Death_Bool)
					restart_ = false;
			}
			// Game_State 9 stops timers and casts while Wait_Over_Stage plays out.
			if(restart_){
				Game_State = 9;//Gameover
				print("GAMEOVER");
				Cal_StageAndReset();
			}
		}else{
			bool nextwave_ = true;
			for(int i = 0 ;i < 5 ;i++){
				if(!ENEMYOB[i].GetComponent<MonsterScript>().Death_Bool)
					nextwave_ = false;
			}
			if(nextwave_){
				// Game_State 10 stops timers and targeting while WaitNextWave runs. Every fifth
				// wave cleared is also posted to leaderboard 12.
				Game_State = 10;//wait changewave
				StartCoroutine("WaitNextWave");
				if(NowWave % 5 == 0){
					SocialManager.instance.RankEnd(12,NowWave);
				}
			}
		}
		
	}

	
	
	private IEnumerator WaitNextWave(){
		// After a boss wave, the clear effect plays, music stops and the wait grows by 4 seconds.
		if(NowWave % 10 == 0){
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[0]);
			InGameBgm.instance.OFFBGM();
			yield return new WaitForSeconds(4);
		}
		Game_Script_UI.instance.Check_Lock_Setting();
		// Waits half a second, fires the two fade triggers half a second apart, waits another half
		// second, and then swaps the wave behind the hidden map.
		yield return new WaitForSeconds(0.5f);
		BlackAni.SetTrigger("FADE1");
		yield return new WaitForSeconds(0.5f);
		BlackAni.SetTrigger("FADE2");
		
		
		yield return new WaitForSeconds(0.5f);
		OB_MAP.SetActive(false);
		// Boss waves advance by a plain step; other waves go through NextWave, where the random
		// double step can apply.
		if(NowWave % 10 == 0){
			NextWave_Boss_Backup();
		}else{
			NextWave();
		}
		
		

		OB_MAP.SetActive(true);
	}

	void Upgrade_Hero(int Hero_Num_){
		// Does nothing without enough gold. On success it raises both the record level and the
		// saved level, saves, and rebuilds only this hero without a full reset.
		if(GOLD >= Player_Data[Hero_Num_].Price_Upgrade){
			GOLD -= Player_Data[Hero_Num_].Price_Upgrade;
			Player_Data[Hero_Num_].M_Lv++;
			Singleton< DataManager >.Instance.gameData.HeroLv[Hero_Num_]++;
			PLAYDATASAVE();
			SetHeroData_One(Hero_Num_);
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_ETC[0],PLAYEROB[Hero_Num_].transform.position,transform.rotation);
			EffectManager.instance.AudioPlay(4);
			UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_ETC[3],Game_Script_UI.instance.Sprite_Button_Upgrade_Player[Hero_Num_].gameObject.transform.position,transform.rotation);

			Game_Script_UI.instance.CheckHeroData();
		}else{
			
		}
	}

	public void PLAYDATASAVE(){
		// Copies every working field into the save data and writes it. NowWave becomes ClearStage,
		// which Awake reads on the next scene load.
		Singleton<DataManager>.Instance.gameData.gold = GOLD;
		Singleton<DataManager>.Instance.gameData.gem = GEM;
		Singleton<DataManager>.Instance.gameData.key = KEY;
		Singleton<DataManager>.Instance.gameData.bone = BONE;
		Singleton<DataManager>.Instance.gameData.PotionHave = POTION;
		Singleton<DataManager>.Instance.gameData.Honer = HONER;
		Singleton<DataManager>.Instance.gameData.SoulStone = SoulStone;
		Singleton<DataManager>.Instance.gameData.ClearStage = NowWave;
		// Play time is stored as whole seconds, cut down.
		Singleton<DataManager>.Instance.gameData.MAX_TIME = (int)TIME_STREAM;
		Singleton<DataManager>.Instance.gameData.MAX_CLEARNUMB = Q_DUNGEON_CLEAR;
		Singleton<DataManager>.Instance.gameData.MAX_KILLMONSTER = Q_KILLMONSTER;
		Singleton<DataManager>.Instance.gameData.MAX_VIEWVIDEO = Q_VIEWVIDEO;

		// Buff timers and raid timing are read from DataStreamManager, so that script must exist
		// whenever a save runs.
		for(int i =0;i<DataStreamManager.instance.TimeBuff.Length;i++){
			Singleton<DataManager>.Instance.gameData.BuffTime[i] = DataStreamManager.instance.TimeBuff[i];
		}

		Singleton<DataManager>.Instance.gameData.RaidTicket = RAIDTICKET;
		Singleton<DataManager>.Instance.gameData.RaidTime = DataStreamManager.instance.Time_raid_T;


		for(int i =0;i<Material_Armor.Length;i++){
			Singleton<DataManager>.Instance.gameData.Material_Armor[i] = Material_Armor[i];
		}
		
		// MAX_DUNGEON only ever rises, keeping the highest wave saved.
		if(NowWave >= Singleton<DataManager>.Instance.gameData.MAX_DUNGEON){
			Singleton<DataManager>.Instance.gameData.MAX_DUNGEON = NowWave;
		}

		Singleton<DataManager>.Instance.SaveData();


		if(Prime31.PlayGameServices.isSignedIn()){
		}
	}

	private IEnumerator Wait_Over_Stage(){
		
		// Plays the game-over effects and waits 5 seconds before rewinding.
		UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_ETC[5]);
		UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_UI[1]);
		yield return new WaitForSeconds(5);
		// Rewinds to the wave before the block start, and NextWave_Over then adds one. Dying on
		// wave 27 gives 20 and then 21. Dying on boss wave 30 also gives 20 and then 21.
		int wavemin_ = NowWave % 10;
		if(wavemin_ == 0)
			wavemin_ = 10;
		int gowave_ = NowWave - wavemin_;
		print("GOSTAGE  = " + gowave_);
		NowWave = gowave_;
		NextWave_Over();
	}

	private void Cal_StageAndReset(){
		StartCoroutine("Wait_Over_Stage");
	}

	private IEnumerator WaitAttack_Skill(int heronum___){
		// The cast waits half a second and is dropped if the battle has stopped in the meantime.
		yield return new WaitForSeconds(0.5f);
		if(Game_State == 0){
			PLAYEROB[heronum___].GetComponent<MonsterScript>().Mon_Ani.SetTrigger("ATTACK");
			GameObject obskill_ = Object.Instantiate<GameObject>(InGame_ObjectManager.instance.Ob_Skill[heronum___]);
			obskill_.SendMessage("USESKILL",heronum___,SendMessageOptions.DontRequireReceiver);

			// A skill prefab with ADDED_NUMB set spawns that many extra copies, 0.05 seconds
			// apart, each told which hero cast it.
			if(obskill_.GetComponent<Skill_Script>().ADDED_NUMB != 0){
				int numb_ = obskill_.GetComponent<Skill_Script>().ADDED_NUMB;
				for(int i =0;i<numb_;i++){
					yield return new WaitForSeconds(0.05f);
					GameObject obskill_added = Object.Instantiate<GameObject>(InGame_ObjectManager.instance.Ob_Skill[heronum___]);
					obskill_added.SendMessage("USESKILL",heronum___,SendMessageOptions.DontRequireReceiver);
				}
			}

		}else 	if(Game_State == 10 && heronum___ == 3 ){
			// Only hero 3's skill still fires when the enemy side was wiped out during the
			// half-second delay.
			PLAYEROB[heronum___].GetComponent<MonsterScript>().Mon_Ani.SetTrigger("ATTACK");
			GameObject ob_ = UnityEngine.Object.Instantiate<GameObject>(InGame_ObjectManager.instance.Ob_Skill[heronum___]);
			ob_.SendMessage("USESKILL",heronum___,SendMessageOptions.DontRequireReceiver);
		}
	}


	 void toskill_mini(int heronum_){
		// Casts only when the skill is charged, the battle is running, no character screen is open
		// and the hero is alive. Otherwise nothing happens, which makes repeated auto-cast calls
		// harmless.
		if(Skill_Time_Stream[heronum_] >= Skill_Time[heronum_] && Game_State == 0 && Game_Script_UI.instance.UI_State_All == 0 && !PLAYEROB[heronum_].GetComponent<MonsterScript>().Death_Bool ){
			Manager_Effect.instance.PlaySfx(0);
			StartCoroutine("WaitAttack_Skill",heronum_);

			// The cooldown restarts at the moment of the click, before the delayed cast actually
			// lands.
			Skill_Time_Stream[heronum_] = 0;

			UnityEngine.Object.Instantiate(Manager_Effect.instance.EF_SKILL_PING[heronum_],PLAYEROB[heronum_].transform.position,transform.rotation);

			
			// Hero 0 with special 1 gets a roll: 0 to 99 against <= SP_VALUE[1], so a value of 10
			// succeeds on 11 of 100. On success the cooldown refills after half a second.
			if(heronum_ == 0 && Plus_Script.instance.SP_BOOL[1]){
				int sp_1_0_random = Random.Range(0,100);
				
				if(sp_1_0_random <= Plus_Script.instance.SP_VALUE[1]){
					StartCoroutine("WaitResetSkillColdtime_1",heronum_);
				}
			}
			// Hero 1 with special 4 rolls the same way and, on success, gets one extra cast half a
			// second later that leaves its cooldown untouched.
			if(heronum_ == 1 && Plus_Script.instance.SP_BOOL[4]){
				int sp_1_1_random = Random.Range(0,100);
				
				if(sp_1_1_random <= Plus_Script.instance.SP_VALUE[4]){
					StartCoroutine("WaitResetSkill_sp_1_0",heronum_);
				}
			}

			
		}else{

		}
	}

//sp_1_0
	IEnumerator WaitResetSkillColdtime_1(int heronumb_){
		// Refills the cooldown after the delay. The next StreamSkill frame shows the skill as
		// ready and may auto-cast it.
		yield return new WaitForSeconds(0.5f);

		UIEF_W_Script.instance.Make_Text_Passive(1,0,DataBaseScript.instance.GetData_Speacial_Name(0,1));
		Skill_Time_Stream[heronumb_] = Skill_Time[heronumb_];
	}

//sp_1_1
	IEnumerator WaitResetSkill_sp_1_0(int heronumb_){
		
		// After half a second, shows the passive text and recasts skill 1 through Skill_No_Cost.
		yield return new WaitForSeconds(0.5f);
		
		UIEF_W_Script.instance.Make_Text_Passive(2,1,DataBaseScript.instance.GetData_Speacial_Name(1,0));
		Skill_No_Cost(1);
	}

	/// <summary>
	/// Casts without checking readiness, game state or life and without touching the cooldown.
	/// WaitAttack_Skill still drops the cast unless Game_State allows it.
	/// </summary>
	public void Skill_No_Cost(int skillnumber_){
			Manager_Effect.instance.PlaySfx(0);
			StartCoroutine("WaitAttack_Skill",skillnumber_);

			UnityEngine.Object.Instantiate(Manager_Effect.instance.EF_SKILL_PING[skillnumber_],PLAYEROB[skillnumber_].transform.position,transform.rotation);
	}


	/// <summary>
	/// Adds charged seconds directly. Overshoot past the cooldown length is capped on the next
	/// StreamSkill frame.
	/// </summary>
	public void Skill_Coldtime_Down(int heronumber_d_ , float timedown_){
		Skill_Time_Stream[heronumber_d_] += timedown_;
	}

	void toskill(int heronum_){
		// Same checks and cooldown reset as toskill_mini, but it plays the button and hero effects
		// from EF_ETC instead of the skill ping effect, and it has no special rolls.
		if(Skill_Time_Stream[heronum_] >= Skill_Time[heronum_] && Game_State == 0 && Game_Script_UI.instance.UI_State_All == 0 && !PLAYEROB[heronum_].GetComponent<MonsterScript>().Death_Bool ){
			Manager_Effect.instance.PlaySfx(0);	

			
			StartCoroutine("WaitAttack_Skill",heronum_);

			
			Skill_Time_Stream[heronum_] = 0;

			UnityEngine.Object.Instantiate(Manager_Effect.instance.EF_ETC[3],Sprite_Skill_Button[heronum_].gameObject.transform.position,transform.rotation);
			UnityEngine.Object.Instantiate(Manager_Effect.instance.EF_ETC[4],PLAYEROB[heronum_].transform.position,transform.rotation);
		}else{

		}
	}

	public void Taunt_Skill(float Time_Taunt_ , int Hero_Numb_){
		// Starting a taunt replaces any running taunt, including its remaining time. Only the new
		// hero's marker stays visible.
		Taunt_Num = Hero_Numb_;
		Tauntting = true;
		Taunting_Time_Stream = Time_Taunt_;
		for(int i =0;i<PLAYEROB_TAUNTEF.Length;i++){
			PLAYEROB_TAUNTEF[i].SetActive(false);
		}
		PLAYEROB_TAUNTEF[Taunt_Num].SetActive(true);
	}

	public void Taunt_Heal(float Time_Taunt_,int Heal_Persent, int Hero_Numb_){
		// Heals the hero first through HealOne, which does nothing if it is dead, and then starts
		// the same taunt as Taunt_Skill.
		HealOne(Hero_Numb_,Heal_Persent);
		Taunt_Num = Hero_Numb_;
		Tauntting = true;
		Taunting_Time_Stream = Time_Taunt_;
		for(int i =0;i<PLAYEROB_TAUNTEF.Length;i++){
			PLAYEROB_TAUNTEF[i].SetActive(false);
		}
		PLAYEROB_TAUNTEF[Taunt_Num].SetActive(true);
	}
	/// <summary>
	/// Rebirth렙
	/// </summary>
	void torebirth(){
		// Only opens from the plain battle view. The three reward labels use variants 0, 1 and 2,
		// which match rebirth, rebirth2x and rebirth_unityads. All three are computed from the
		// saved ClearStage.
		if(Popup_State == 0){
			Popup_State =3;
			int rebirth_ = Singleton< DataManager >.Instance.gameData.ClearStage;
			Label_Rebirth.text =  "+" + DataBaseScript.instance.GetKey_Rebirth(rebirth_,0) ;
			Label_Rebirth2x.text= "+" + DataBaseScript.instance.GetKey_Rebirth(rebirth_,1);
			Label_Rebirth_unityads.text = "+" + DataBaseScript.instance.GetKey_Rebirth(rebirth_,2);

			// The rebirth button is locked below MIN_REBIRTH_STAGE, and the lock text shows that
			// threshold.
			if(rebirth_ >=  DataBaseScript.instance.MIN_REBIRTH_STAGE ){
				BTN_REBIRTH_ACTIVE.SetActive(true);
				BTN_REBIRTH_DEACTIVE.SetActive(false);
			}else{
				BTN_REBIRTH_ACTIVE.SetActive(false);
				BTN_REBIRTH_DEACTIVE.SetActive(true);
				Label_Rebirth_Locked.text = DataTableManager.Instance.GetLanguageData(235) + " " + DataBaseScript.instance.MIN_REBIRTH_STAGE;
			}

			// The gem option is dimmed when gems fall short of PRICE_REBIRTH2X.
			if(GEM >= DataBaseScript.instance.PRICE_REBIRTH2X){
				Sprite_Rebirth_Gem_Btn.alpha = 1;
			}else{
				Sprite_Rebirth_Gem_Btn.alpha = 0.35f;
			}

			UIEF_W_Script.instance.Make_UI_Effect(0);
		}
	}

	/// <summary>
	/// Rebirth렙2x
	/// </summary>
	void rebirth2x(){
		// Needs the stage threshold and enough gems; otherwise nothing happens. It grants the
		// variant 1 key reward and charges PRICE_REBIRTH2X gems.
		if(Singleton< DataManager >.Instance.gameData.ClearStage >=  DataBaseScript.instance.MIN_REBIRTH_STAGE && GEM >= DataBaseScript.instance.PRICE_REBIRTH2X){
			// Records the wave left behind before NowWave is zeroed.
			PlayerPrefs.SetInt("REBIRTHSTAGE",NowWave);

			int rebirth2x_ = Singleton< DataManager >.Instance.gameData.ClearStage;
			double key2xd_ = DataBaseScript.instance.GetKey_Rebirth(rebirth2x_,1);
			double honerd_ = DataBaseScript.instance.GetHoner_Rebirth(rebirth2x_);
			HONER += honerd_;
			PlayerPrefs.SetInt("HONER_INS",(int)honerd_);
			KEY += key2xd_;
			// Gold and wave are zeroed and all five hero levels set to 0 before the save.
			// ClearStage is saved as 0, which Awake maps to wave 1.
			GOLD= 0;
			NowWave=0;

			GEM -= DataBaseScript.instance.PRICE_REBIRTH2X;

				for(int i = 0 ; i < 5 ; i++){
					Singleton< DataManager >.Instance.gameData.HeroLv[i] = 0;
				}
				Singleton< DataManager >.Instance.gameData.MAX_REBIRTH++;
				PLAYDATASAVE();
				EffectManager.instance.AudioPlay(1);
				StartCoroutine("WaitRebirth");
				SocialManager.instance.RankEnd(8,Singleton< DataManager >.Instance.gameData.MAX_REBIRTH);

				// The key and honor rewards are also stored as whole numbers in preferences before
				// the rebirth loading scene loads.
				PlayerPrefs.SetInt("KEY_INS",(int)key2xd_);
				Application.LoadLevel("Loading_Rebirth");
		}else{
			
		}
	}

	/// <summary>
	/// Rebirth렙
	/// </summary>
	void rebirth(){
		// Same rebirth as rebirth2x, but it costs no gems and grants the variant 0 key reward.
		if(Singleton< DataManager >.Instance.gameData.ClearStage >=  DataBaseScript.instance.MIN_REBIRTH_STAGE){
			PlayerPrefs.SetInt("REBIRTHSTAGE",NowWave);
			int rebirth_ = Singleton< DataManager >.Instance.gameData.ClearStage;
			double key1x_ = DataBaseScript.instance.GetKey_Rebirth(rebirth_,0);
			double honerd_ = DataBaseScript.instance.GetHoner_Rebirth(rebirth_);
			HONER += honerd_;
			PlayerPrefs.SetInt("HONER_INS",(int)honerd_);
			KEY += key1x_;

			GOLD= 0;
			NowWave=0;

				for(int i = 0 ; i < 5 ; i++){
					Singleton< DataManager >.Instance.gameData.HeroLv[i] = 0;
				}
				Singleton< DataManager >.Instance.gameData.MAX_REBIRTH++;
				PLAYDATASAVE();
				EffectManager.instance.AudioPlay(1);
				StartCoroutine("WaitRebirth");
				SocialManager.instance.RankEnd(8,Singleton< DataManager >.Instance.gameData.MAX_REBIRTH);
				PlayerPrefs.SetInt("KEY_INS",(int)key1x_);
				Application.LoadLevel("Loading_Rebirth");
		}else{
			print("not enough max stage");
		}
	}

	/// <summary>
	/// Only asks for the rewarded video; rebirth_unityads applies the reward separately.
	/// </summary>
	public void rebirth_unityads_view(){
		UnityAds_Cymelix.instance.ViewViedeo_Key();
	}

	public void rebirth_unityads(){
		// Same rebirth as rebirth, but it grants the variant 2 key reward.
		if(Singleton< DataManager >.Instance.gameData.ClearStage >=  DataBaseScript.instance.MIN_REBIRTH_STAGE){
			PlayerPrefs.SetInt("REBIRTHSTAGE",NowWave);
			int rebirth_ = Singleton< DataManager >.Instance.gameData.ClearStage;
			double key_ads_ =DataBaseScript.instance.GetKey_Rebirth(rebirth_,2);
			double honerd_ = DataBaseScript.instance.GetHoner_Rebirth(rebirth_);
			HONER += honerd_;
			PlayerPrefs.SetInt("HONER_INS",(int)honerd_);
			KEY += key_ads_;
			GOLD= 0;
			NowWave=0;

				for(int i = 0 ; i < 5 ; i++){
					Singleton< DataManager >.Instance.gameData.HeroLv[i] = 0;
				}
				Singleton< DataManager >.Instance.gameData.MAX_REBIRTH++;
				PLAYDATASAVE();
				EffectManager.instance.AudioPlay(1);
				StartCoroutine("WaitRebirth");
				SocialManager.instance.RankEnd(8,Singleton< DataManager >.Instance.gameData.MAX_REBIRTH);

				PlayerPrefs.SetInt("KEY_INS",(int)key_ads_);
				Application.LoadLevel("Loading_Rebirth");
		}else{
			print("not enough max stage");
		}
	}

	private IEnumerator WaitRebirth(){
		// Plays the rebirth effect, then loads the Loading scene after 1.5 seconds.
		UnityEngine.Object.Instantiate<GameObject>(Manager_Effect.instance.EF_ETC[1]);
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("Loading");
	}

	void tolang(){
		// Closes any character screen before opening the language popup (4). The save (10), load
		// (11) and info (5) openers below do the same.
		Game_Script_UI.instance.tox_charinfor();
		Popup_State = 4;
	}

	void tosave_popup(){
		
		Game_Script_UI.instance.tox_charinfor();
		Popup_State = 10;
	}
	void toload_popup(){
		
		Game_Script_UI.instance.tox_charinfor();
		Popup_State = 11;
	}

	/// <summary>
	/// Infor-Data
	/// </summary>
	void toinfor(){
		Game_Script_UI.instance.tox_charinfor();
		SetInforData();
		Popup_State = 5;
	}
	void toinfor_data(){
		// Opens popup 9 only from the plain battle view, with a click sound.
		if(Popup_State == 0 && Game_Script_UI.instance.UI_State_All == 0){
			Popup_State = 9;
			EffectManager.instance.AudioPlay(0);//click sound
		}
	}

	void SetInforData(){
		Label_Infor[0].text = "" + Singleton<DataManager>.Instance.gameData.MAX_REBIRTH;
		Label_Infor[1].text = "" + Singleton<DataManager>.Instance.gameData.MAX_DUNGEON;
		// Play time is formatted by DataBaseScript; the other figures are shown as stored in the
		// save.
		Label_Infor[2].text = "" + DataBaseScript.instance.SecondToTime_3(Singleton<DataManager>.Instance.gameData.MAX_TIME);
		Label_Infor[3].text = "" + Singleton<DataManager>.Instance.gameData.MAX_KILLMONSTER;
		Label_Infor[4].text = "" + Singleton<DataManager>.Instance.gameData.MAX_CLEARNUMB;
		Label_Infor[5].text = "" + Singleton<DataManager>.Instance.gameData.MAX_VIEWVIDEO;
	}

	/// <summary>
	/// reStart
	/// </summary>
	void torestart(){
//stop버튼
		if(Game_State == 0 && Popup_State == 0){
			// Rewinds like Wait_Over_Stage: wave 27 becomes 20 and NextWave then moves to 21. The
			// random double step can still land on 22. Heroes are reset afterwards either way.
			int wavemin_ = NowWave % 10;
			if(wavemin_ == 0)
				wavemin_ = 10;

			int gowave_ = NowWave - wavemin_;

			NowWave = gowave_;

			NextWave();
			PlayerDataSend();
			Game_State = 0;
			
			CheckSkillButton();//스킬버튼상태
			
		}
	}

	/// <summary>
	/// Zeroes the wave and lets NextWave build wave 1, or wave 2 if the double-step roll succeeds,
	/// then resets the heroes.
	/// </summary>
	void tolv1(){
			NowWave = 0;

			NextWave();
			PlayerDataSend();
			Game_State = 0;
			
			CheckSkillButton();//스킬버튼상태
			
		
	}
	/// <summary>
	/// Exit inventory
	/// </summary>
	void toexit_inven(){
		// Opens popup 8 only when no character screen is open.
		if(Game_Script_UI.instance.UI_State_All == 0){
			Popup_State = 8;
		}
	}

	/// <summary>
	/// RESET
	/// </summary>
	void toreset_inven(){
		// Opens popup 7 only when no character screen is open.
		if(Game_Script_UI.instance.UI_State_All == 0){
		Popup_State = 7;
		}
	}

	void toreset(){
		// Restarts from wave 1 like tolv1, then reloads hero stats with a full reset, closes any
		// popup and toggles the map off and on.
		NowWave = 0;

		NextWave();
		PlayerDataSend();
		Game_State = 0;

		SetHeroData();
		tox_recovery();

		OB_MAP.SetActive(false);
		OB_MAP.SetActive(true);
	}


	private void SetSkillBar(){
		for(int i = 0; i <5; i++){
			// Fraction of the cooldown charged, used as the bar's x scale. A cooldown of 20 with 5
			// seconds charged gives 0.25.
			Skill_Value_Bar[i] = Skill_Time_Stream[i] / Skill_Time[i];
			Skill_Bar[i].transform.localScale = new Vector3(Skill_Value_Bar[i],1,1);
		}

	}


    public void GetGem_InGame(int gemnum_){
        // Adds gems and saves at once, so the gain survives a scene change.
        GEM += gemnum_;
        PLAYDATASAVE();
	}

    public  void GetBone_InGame(int bonenum_){
        BONE += bonenum_;
        PLAYDATASAVE();
	}

	public void GetRaid_Ticket(int getraidticket_){
		// Adds tickets, caps them at Max_Raid_Ticket, saves and refreshes the purchase buttons.
		RAIDTICKET += getraidticket_;
		if(RAIDTICKET > DataBaseScript.instance.Max_Raid_Ticket()){
			RAIDTICKET = DataBaseScript.instance.Max_Raid_Ticket();
		}

		PLAYDATASAVE();
        Potion_Script.instance.CheckBuyBtn();
	}

	public void Get_SoulStone(int getss_){
		// Adds soul stones, caps them at Max_Soulstone, saves and refreshes the purchase buttons.
		SoulStone += getss_;
		if(SoulStone > DataBaseScript.instance.Max_Soulstone()){
			SoulStone = DataBaseScript.instance.Max_Soulstone();
		}
		PLAYDATASAVE();
        Potion_Script.instance.CheckBuyBtn();
	}

	
}
