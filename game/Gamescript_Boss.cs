/*
 * Runs one boss-dungeon fight between five heroes and five enemies. On wake it reads the chosen
 * dungeon from PlayerPrefs, loads hero, enemy, skill, special and artifact values from
 * DataBaseScript and DataTableManager, and pushes them to the fighter objects by SendMessage. The
 * integer Game_State drives everything after that: Update ticks cooldowns, taunt and tap targeting
 * only while it is 0, and SetUI shows the panel that matches it. Fighter scripts reach ATTACK_,
 * ATTACK_PLAYER and CheckAllDeath through the static instance. Potion and soul stone counts are
 * copied from the save at start and written back only on loss, clear or the saving exit.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.Advertisements;

public class Gamescript_Boss : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, so other scripts can only use it after this object has woken.
    /// SetEnemyData and toskill_mini also read the SP arrays through it.
    /// </summary>
    public static Gamescript_Boss instance;
    #region ◎ < 몬스터 스팩 > 
    /// <summary>
    /// Stat block shared by heroes and enemies. It is serializable so the five-entry Player_Data
    /// and Enemy_Data arrays exist in the Inspector before SetHeroData and SetEnemyData overwrite
    /// their values.
    /// </summary>
    [System.Serializable]
    public class MonsterClass
    {
        /// <summary>
        /// 0 marks an empty slot: DataGet sends EMPTY to that fighter, and SetEnemyData gives that
        /// slot enemy type 0.
        /// </summary>
        public int MonsterNum; //몬스터 숫자
        public string MonsterName; //  몬스터 이름
        public int M_Lv;//  몬스터 레벨
        public int M_DAM; // 몬스터 데미지
        public int M_AS; // 공격속도
        public int M_HP; // 최대 체력
        public int M_DEF; // 방어력
        /// <summary>
        /// Reward values taken from entries 4 to 6 of GetMonsterData_Boss. Specials never scale
        /// them.
        /// </summary>
        public int M_GOLD;
        public int M_GEM;
        public int M_KEY;

        public bool DEAD; //죽었는지 안죽었는지
        /// <summary>
        /// Reset to 0 for every hero in SetHeroData.
        /// </summary>
        public int Price_Upgrade;
    }
    #endregion
    #region ◎ < 게임 상태 > 
    /// <summary>
    /// Phase code read by SetUI and Update: 0 fighting, 1 paused, 2 choosing a hero to revive, 4
    /// intro wait, 5 losing wait, 6 clearing wait, 8 over, 9 clear. The values 3 and 7 are not set
    /// here and would leave the panels as they are.
    /// </summary>
    [HideInInspector]
    public int Game_State = 0;

    #endregion
    #region ◎ < 게임오브젝트 > 
    //캐릭터 오브젝트
    public GameObject[] PLAYEROB;

    /// <summary>
    /// One taunt marker per hero slot. Taunt_Skill and Taunt_Heal hide every marker before showing
    /// the one at Taunt_Num, so at most one is on.
    /// </summary>
    public GameObject[] PLAYEROB_TAUNTEF;

    /// <summary>
    /// Five enemy objects, each expected to carry MonsterScript_bossmode. Slot indexes 0-4 match
    /// Enemy_Data, EnemyType and Sprite_Select.
    /// </summary>
    public GameObject[] ENEMYOB;

    /// <summary>
    /// Per-slot effect objects switched by enemy type in SetEnemyData. The loop there runs to
    /// ENEMYOB_BossEF.Length, so the two other effect arrays, EnemyType and ENEMYOB need at least
    /// that many entries.
    /// </summary>
    public GameObject[] ENEMYOB_BossEF;
    public GameObject[] ENEMYOB_BossEF_AllAttack;
    public GameObject[] ENEMYOB_AllAttackEF;

    /// <summary>
    /// Target markers. CheckTargettingUI keeps only the one at TargettingNum visible while
    /// Targetting is true.
    /// </summary>
    public GameObject[] Sprite_Select;
    /// <summary>
    /// Bars whose x scale is the fill fraction of each hero's cooldown, set in SetSkillBar.
    /// </summary>
    public GameObject[] Skill_Bar;

    /// <summary>
    /// Shown while the matching hero's skill is ready, hidden while it is charging.
    /// </summary>
    public GameObject[] Skill_Ef;

    public GameObject PlayerOb_All;
    /// <summary>
    /// Parent of the enemy objects. MonsterDataSend turns it off and on again before resetting the
    /// enemies.
    /// </summary>
    public GameObject EnemyOb_All;

    //맵 이미지
    public GameObject OB_MAP;
    public GameObject[] MapSprite_Ground;
    #endregion
    #region ◎ < 아이템 > 
    //인게임 아이템
    [HideInInspector]
    public int POTION;
    /// <summary>
    /// In-fight soul stone count. recoveryend spends one per revived hero.
    /// </summary>
    [HideInInspector]
    public int SoulStone;
    [HideInInspector]
    public float TIME_STREAM;
    /// <summary>
    /// Hero slot chosen in Recovery_Hero and read later by recoveryend. It keeps its last value if
    /// the revival panel is closed.
    /// </summary>
    private int RecHeroNum;
    #endregion
    #region ◎ < 기본 데이터 > 
    [HideInInspector]
    public int NowWave; //몇번째 웨이브 인지 : 몇번째 보스 인지
    [HideInInspector]
    public int MAPLV; // 몬스터의 레벨

    // 몬스터와 플레이어 데이터
    public MonsterClass[] Player_Data;
    /// <summary>
    /// SetEnemyData fills all five entries from the boss table row, empty slots included.
    /// </summary>
    public MonsterClass[] Enemy_Data;
    #endregion
    #region ◎ < 타겟팅 > 
    /// <summary>
    /// Enemy slot the player tapped. It only counts while Targetting is true.
    /// </summary>
    [HideInInspector]
    public int TargettingNum;
    /// <summary>
    /// Cleared when the selected enemy is tapped again, or when it is found dead at attack time.
    /// </summary>
    public bool Targetting;
    #endregion
    #region 타겟팅

    [HideInInspector]
    public bool Tauntting; // 타겟팅 체크
    /// <summary>
    /// Seconds of taunt left. StreamSkill counts it down, and once it drops below zero the taunt
    /// ends and every marker hides.
    /// </summary>
    [HideInInspector]
    public float Taunting_Time_Stream; // 타겟팅 시간
    /// <summary>
    /// Hero slot that enemies must hit while the taunt lasts and that hero is alive.
    /// </summary>
    [HideInInspector]
    public int Taunt_Num; // 타겟팅 숫자

    #endregion
    #region ◎ < UI > 
    /// <summary>
    /// Raid default level from DataBaseScript. SetUI_Once uses it for the DPS label.
    /// </summary>
    public int Player_Default_Lv;


    public int Map_Type; //dungeon type
    public int Map_Number; // dungeon number
    /// <summary>
    /// Row index into refLevel_boss, resolved from dungeon type and number. Every background, drop,
    /// level and monster lookup reads this row.
    /// </summary>
    public int stage_; // dungeon num[csv]

    //재료
    public UILabel Label_Soulstone;
    public UILabel Label_Potion;

    //재화
    public UILabel Label_Gem;
    public UILabel Label_Bone;
    public UILabel Label_Gold;

    public UILabel Label_DungeonNumb;

    public UILabel Label_Dps;

    public UILabel Label_DungeonNumb_Clear;

    /// <summary>
    /// Turned on at each clear and off once to2x_end runs, so the doubled reward can be taken once
    /// through this button.
    /// </summary>
    public GameObject Ob_UI_2x_btn;
    public GameObject Ob_UI_2x;

    public UISprite Sprite_C_Item_1;
    public UISprite Sprite_C_Item_2;
    public UILabel Label_C_Item_1;
    public UILabel Label_C_Item_2;
    /// <summary>
    /// Drop item index from the boss row. It also indexes Material_Armor and forms the reward
    /// icon's sprite name.
    /// </summary>
    private int Item_Type;
    /// <summary>
    /// Count of that item added at clear, and added again by Save2X.
    /// </summary>
    private int Item_Number;

    public UILabel Label_DungeonNumb_Over;


    public UISprite[] Sprite_Flame_Character;
    public UISprite[] Sprite_Flame_bg_Character;
    public UISprite[] Sprite_Hero;
    public UILabel[] Label_Hero_Name;
    public UILabel[] Label_Hero_Hp;
    public UISprite[] Btn_Potion_Sprite;
    public UISlider[] Bar_Hp;
    public UILabel[] Label_Hero_Plus;

    public GameObject[] UI_OB_HERO_ALIVE;
    public GameObject[] UI_OB_HERO_GRAVE;

    [HideInInspector]
    public int Map_Bg_Number; // map bg 

    //UI game
    public GameObject UI_GAME;
    //UI pause
    public GameObject UI_PAUSE;
    //UI recovery
    public GameObject UI_RECOVERY;
    //UI wait
    public GameObject UI_WAIT;
    //UI over
    public GameObject UI_OVER;
    //UI clear
    public GameObject UI_CLEAR;


    /// <summary>
    /// Slot order matches the per-hero controller lists used in ChangeHero_InGame.
    /// </summary>
    public Animator[] PlayerAnimator;
    #endregion
    #region ◎ < 스킬 > 
    /// <summary>
    /// Fill fraction per hero, from 0 to 1, rewritten every play frame by SetSkillBar.
    /// </summary>
    public float[] Skill_Value_Bar = new float[5];
    /// <summary>
    /// Cooldown length per hero, loaded once by DataGetSkill.
    /// </summary>
    private float[] Skill_Time = new float[5];
    /// <summary>
    /// Cooldown progress in seconds. It starts at 0, so every skill begins uncharged. StreamSkill
    /// caps it at Skill_Time, and firing a skill sets it back to 0.
    /// </summary>
    private float[] Skill_Time_Stream = new float[5];

    public UILabel Label_Max_Soulstone;
    public UILabel Label_Max_Potion;
    #endregion
    #region ◎ < 연출 > 

    [HideInInspector]
    public int ATTIME = 1400;
    public GameObject UI_BOSS_OUT;
    public GameObject OB_CHEST;

    /// <summary>
    /// E_TYPE of each enemy slot, or 0 for an empty slot. It chooses scale, effect objects and
    /// whether the enemy attacks all heroes.
    /// </summary>
    [HideInInspector]
    public int[] EnemyType = new int[5];
    #endregion
    #region ◎ < 유물 > 
    //0 key, 1 strong, 2 hp, 3 speed, 4 critical, 5 db, 6 gold, 7 bone, 8 sec,   9 p_critical ,10 dam_critical 11 p_magic 12 d_magic
    public int Addkey;
    //데미지 
    public int AddDam;
    //hp
    public int AddHp;
    // 공격속도
    public int AddAS;
    //치명타
    public int AddCT;
    //상자소비감소
    public int AddSDAM;
    //골드
    public int GetGoldPlus;
    //보스드랍강화
    public int GetBonePlus;
    //기간제 시간단축
    public int ReduceUP;

    //광고관련
    public int TimeSpeed;

    //공격력 강화
    public int Persent_Critical;
    public int Damage_Critical;
    public int Persent_Critical_magic;
    public int Damage_Critical_magic;
    #endregion
    #region ◎ < 스페셜 > 

    /// <summary>
    /// Special values in five groups of four: group g, slot s lands at index g*4+s, so Sp_3[1] sits
    /// at 9. SetEnemyData uses index 9 to lower enemy HP.
    /// </summary>
    public int[] SP_VALUE = new int[20];
    /// <summary>
    /// Same layout as SP_VALUE. A true entry switches the matching special on; the value alone does
    /// nothing.
    /// </summary>
    public bool[] SP_BOOL = new bool[20];

    #endregion
    #region ◎ < 오토스킬 > 

    //auto_btn
    public GameObject BTN_AUTOSKILL;
    /// <summary>
    /// Gray while auto skill is off, green while it is on.
    /// </summary>
    public UISprite Sprite_AutoSkill_Btn;

    #endregion
    #region Awake
    /// <summary>
    /// The order of calls matters. Set_SP_Value must come before SetMapSetting, because
    /// SetEnemyData reads SP_BOOL and SP_VALUE. SetMapSetting must fill Map_Type, Map_Number and
    /// Player_Default_Lv before SetUI_Once builds the titles and the DPS label.
    /// </summary>
    void Awake()
    {
        instance = this;
        PlayerPrefs.SetInt("MODE", 1);

        Set_SP_Value();
        SetMapSetting();

        SetUI_Once();
        SetUI_MAX_potion_soulstone();

        // State 4 shows only the wait panel. Update skips the combat steps until WaitStart sets
        // state 0.
        Game_State = 4;
        SetUI();


        GetArtipactData();


        // Started by name. The fight stays frozen in state 4 until this coroutine finishes.
        StartCoroutine("WaitStart");

        Dps_Rank();

        SetUI_Option();

        FrameManager.instance.SetFrame();
    }
    #endregion
    #region 코루틴
    /// <summary>
    /// Spawns the boss intro object, waits 3.2 seconds of scaled time, then switches to play and
    /// shows the game panel.
    /// </summary>
    IEnumerator WaitStart()
    {
        Instantiate(UI_BOSS_OUT);
        yield return new WaitForSeconds(3.2f);
        Game_State = 0;
        SetUI();
    }
    #endregion
    #region 순위표 리더보드
    /// <summary>
    /// Sends the DPS at the raid default level to SocialManager, with 9 as the board index.
    /// </summary>
    void Dps_Rank()
    {
        int dps_ = DataBaseScript.instance.GetDps_With_Lv(DataBaseScript.instance.RAID_DEFAULT_LV);
        SocialManager.instance.RankEnd(9, dps_);

    }
    #endregion
    #region 스페셜 값 가져오기
    /// <summary>
    /// For each group 0-4 and slot 0-3, the value comes from GetData_Speacial_Data with the saved
    /// entry for that slot, and the flag is copied straight from the save. The arrays from gameData
    /// need at least four entries each.
    /// </summary>
    public void Set_SP_Value()
    {
        SP_VALUE[0] = DataBaseScript.instance.GetData_Speacial_Data(0, 0, Singleton<DataManager>.Instance.gameData.Sp_1[0]);
        SP_VALUE[1] = DataBaseScript.instance.GetData_Speacial_Data(0, 1, Singleton<DataManager>.Instance.gameData.Sp_1[1]);
        SP_VALUE[2] = DataBaseScript.instance.GetData_Speacial_Data(0, 2, Singleton<DataManager>.Instance.gameData.Sp_1[2]);
        SP_VALUE[3] = DataBaseScript.instance.GetData_Speacial_Data(0, 3, Singleton<DataManager>.Instance.gameData.Sp_1[3]);

        SP_VALUE[4] = DataBaseScript.instance.GetData_Speacial_Data(1, 0, Singleton<DataManager>.Instance.gameData.Sp_2[0]);
        SP_VALUE[5] = DataBaseScript.instance.GetData_Speacial_Data(1, 1, Singleton<DataManager>.Instance.gameData.Sp_2[1]);
        SP_VALUE[6] = DataBaseScript.instance.GetData_Speacial_Data(1, 2, Singleton<DataManager>.Instance.gameData.Sp_2[2]);
        SP_VALUE[7] = DataBaseScript.instance.GetData_Speacial_Data(1, 3, Singleton<DataManager>.Instance.gameData.Sp_2[3]);

        SP_VALUE[8] = DataBaseScript.instance.GetData_Speacial_Data(2, 0, Singleton<DataManager>.Instance.gameData.Sp_3[0]);
        SP_VALUE[9] = DataBaseScript.instance.GetData_Speacial_Data(2, 1, Singleton<DataManager>.Instance.gameData.Sp_3[1]);
        SP_VALUE[10] = DataBaseScript.instance.GetData_Speacial_Data(2, 2, Singleton<DataManager>.Instance.gameData.Sp_3[2]);
        SP_VALUE[11] = DataBaseScript.instance.GetData_Speacial_Data(2, 3, Singleton<DataManager>.Instance.gameData.Sp_3[3]);

        SP_VALUE[12] = DataBaseScript.instance.GetData_Speacial_Data(3, 0, Singleton<DataManager>.Instance.gameData.Sp_4[0]);
        SP_VALUE[13] = DataBaseScript.instance.GetData_Speacial_Data(3, 1, Singleton<DataManager>.Instance.gameData.Sp_4[1]);
        SP_VALUE[14] = DataBaseScript.instance.GetData_Speacial_Data(3, 2, Singleton<DataManager>.Instance.gameData.Sp_4[2]);
        SP_VALUE[15] = DataBaseScript.instance.GetData_Speacial_Data(3, 3, Singleton<DataManager>.Instance.gameData.Sp_4[3]);

        SP_VALUE[16] = DataBaseScript.instance.GetData_Speacial_Data(4, 0, Singleton<DataManager>.Instance.gameData.Sp_5[0]);
        SP_VALUE[17] = DataBaseScript.instance.GetData_Speacial_Data(4, 1, Singleton<DataManager>.Instance.gameData.Sp_5[1]);
        SP_VALUE[18] = DataBaseScript.instance.GetData_Speacial_Data(4, 2, Singleton<DataManager>.Instance.gameData.Sp_5[2]);
        SP_VALUE[19] = DataBaseScript.instance.GetData_Speacial_Data(4, 3, Singleton<DataManager>.Instance.gameData.Sp_5[3]);

        SP_BOOL[0] = Singleton<DataManager>.Instance.gameData.Sp_1_bool[0];
        SP_BOOL[1] = Singleton<DataManager>.Instance.gameData.Sp_1_bool[1];
        SP_BOOL[2] = Singleton<DataManager>.Instance.gameData.Sp_1_bool[2];
        SP_BOOL[3] = Singleton<DataManager>.Instance.gameData.Sp_1_bool[3];

        SP_BOOL[4] = Singleton<DataManager>.Instance.gameData.Sp_2_bool[0];
        SP_BOOL[5] = Singleton<DataManager>.Instance.gameData.Sp_2_bool[1];
        SP_BOOL[6] = Singleton<DataManager>.Instance.gameData.Sp_2_bool[2];
        SP_BOOL[7] = Singleton<DataManager>.Instance.gameData.Sp_2_bool[3];

        SP_BOOL[8] = Singleton<DataManager>.Instance.gameData.Sp_3_bool[0];
        SP_BOOL[9] = Singleton<DataManager>.Instance.gameData.Sp_3_bool[1];
        SP_BOOL[10] = Singleton<DataManager>.Instance.gameData.Sp_3_bool[2];
        SP_BOOL[11] = Singleton<DataManager>.Instance.gameData.Sp_3_bool[3];

        SP_BOOL[12] = Singleton<DataManager>.Instance.gameData.Sp_4_bool[0];
        SP_BOOL[13] = Singleton<DataManager>.Instance.gameData.Sp_4_bool[1];
        SP_BOOL[14] = Singleton<DataManager>.Instance.gameData.Sp_4_bool[2];
        SP_BOOL[15] = Singleton<DataManager>.Instance.gameData.Sp_4_bool[3];

        SP_BOOL[16] = Singleton<DataManager>.Instance.gameData.Sp_5_bool[0];
        SP_BOOL[17] = Singleton<DataManager>.Instance.gameData.Sp_5_bool[1];
        SP_BOOL[18] = Singleton<DataManager>.Instance.gameData.Sp_5_bool[2];
        SP_BOOL[19] = Singleton<DataManager>.Instance.gameData.Sp_5_bool[3];

    }
    #endregion
    #region GetArtipactData 보조장비 가져오기
    /// <summary>
    /// Unpacks the array from GetAdded_Data in the index order listed above the artifact fields.
    /// That array needs at least 13 entries.
    /// </summary>
    void GetArtipactData()
    {


        int[] ADDED_DATA = DataBaseScript.instance.GetAdded_Data();
        Addkey = ADDED_DATA[0];

        AddDam = ADDED_DATA[1];
        AddHp = ADDED_DATA[2];

        AddAS = ADDED_DATA[3];

        AddCT = ADDED_DATA[4];
        AddSDAM = ADDED_DATA[5];

        GetGoldPlus = ADDED_DATA[6];
        GetBonePlus = ADDED_DATA[7];

        ReduceUP = ADDED_DATA[8];

        Persent_Critical = ADDED_DATA[9];
        Damage_Critical = ADDED_DATA[10];
        Persent_Critical_magic = ADDED_DATA[11];
        Damage_Critical_magic = ADDED_DATA[12];
    }
    #endregion

    #region 1. UI MAX SOULSTONE
    /// <summary>
    /// Shows the carry caps for soul stones and potions, prefixed with "MAX ".
    /// </summary>
    private void SetUI_MAX_potion_soulstone()
    {
        Label_Max_Soulstone.text = "MAX " + DataBaseScript.instance.Max_Soulstone();
        Label_Max_Potion.text = "MAX " + DataBaseScript.instance.Max_Potion();
    }
    #endregion


    #region SetMapSetting 인게임 세팅
    /// <summary>
    ///  인게임 세팅 
    /// </summary>
    private void SetMapSetting()
    {
        // 던전 타입 ,던전 번호
        Map_Type = PlayerPrefs.GetInt("DUNGEONTYPE");
        Map_Number = PlayerPrefs.GetInt("DUNGEONNUMB");

        // The dungeon type and number become one row index into refLevel_boss.
        stage_ = DataBaseScript.instance.GetData_BossDungeon_Csv_Num(Map_Type, Map_Number);

        Map_Bg_Number = DataTableManager.Instance.refLevel_boss[stage_].MAP_GR_IMG;


        Player_Default_Lv = DataBaseScript.instance.RAID_DEFAULT_LV;

        Item_Type = DataTableManager.Instance.refLevel_boss[stage_].MAP_Drop_Item;
        Item_Number = DataTableManager.Instance.refLevel_boss[stage_].MAP_Drop_Num;

        // The counts are copied into the fight. Only SetUI_Clear and SetUI_Over write them back to
        // the save.
        POTION = Singleton<DataManager>.Instance.gameData.PotionHave;
        SoulStone = Singleton<DataManager>.Instance.gameData.SoulStone;

        // Stats are written before the enemy objects get RESETMON and EMPTY, so those messages
        // arrive after Enemy_Data and Player_Data are complete.
        SetHeroData();
        DataGetSkill();
        SetEnemyData();
        MonsterDataSend();

        DataGet();

        ChangeHero_InGame();

    }
    #endregion
    /// <summary>
    /// Builds the fixed labels a second time, after every object's Awake has run.
    /// </summary>
    void Start()
    {
        SetUI_Once();
    }
    #region ChageHeroAni_InGame 영웅 성장에 따른 ani변화
    /// <summary>
    /// Each hero slot has its own controller list, indexed by that hero's saved rank. For example,
    /// rank 2 in slot 0 picks Hero_Ani_1[2].
    /// </summary>
    private void ChangeHero_InGame()
    {
        PlayerAnimator[0].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_1[Singleton<DataManager>.Instance.gameData.HeroRank[0]];
        PlayerAnimator[1].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_2[Singleton<DataManager>.Instance.gameData.HeroRank[1]];
        PlayerAnimator[2].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_3[Singleton<DataManager>.Instance.gameData.HeroRank[2]];
        PlayerAnimator[3].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_4[Singleton<DataManager>.Instance.gameData.HeroRank[3]];
        PlayerAnimator[4].runtimeAnimatorController = InGame_ObjectManager.instance.Hero_Ani_5[Singleton<DataManager>.Instance.gameData.HeroRank[4]];
    }
    #endregion
    #region SetUI_NotChange UI 변하지 않는 것
    /// <summary>
    ///  변하지 않는 UI 세팅
    /// </summary>
    private void SetUI_Once()
    {
        // Upgrade counts are shown as text, so a value of 3 becomes "+3".
        Label_Hero_Plus[0].text = "+" + Singleton<DataManager>.Instance.gameData.HeroPlus[0];
        Label_Hero_Plus[1].text = "+" + Singleton<DataManager>.Instance.gameData.HeroPlus[1];
        Label_Hero_Plus[2].text = "+" + Singleton<DataManager>.Instance.gameData.HeroPlus[2];
        Label_Hero_Plus[3].text = "+" + Singleton<DataManager>.Instance.gameData.HeroPlus[3];
        Label_Hero_Plus[4].text = "+" + Singleton<DataManager>.Instance.gameData.HeroPlus[4];

        //재화
        Label_Gem.text = "" + Singleton<DataManager>.Instance.gameData.gem;
        Label_Bone.text = "" + Singleton<DataManager>.Instance.gameData.bone;
        Label_Gold.text = "" + Singleton<DataManager>.Instance.gameData.gold;

        //StageTitle main
        string countentname_ = DataBaseScript.instance.GetData_Dungeon_Name(Map_Type) + " " + Map_Number + "" + DataTableManager.Instance.GetLanguageData(249);
        // The title joins the dungeon-type name, the dungeon number and a language string. The
        // clear and over titles below add one more language string to it.
        Label_DungeonNumb.text = countentname_;

        //Stage clear title
        Label_DungeonNumb_Clear.text = countentname_ + " " + DataTableManager.Instance.GetLanguageData(36);
        Label_DungeonNumb_Over.text = countentname_ + " " + DataTableManager.Instance.GetLanguageData(251);

        //dps_show
        Label_Dps.text = DataTableManager.Instance.GetLanguageData(186) + " : " + DataBaseScript.instance.GetDps_With_Lv(Player_Default_Lv);


        //hero_grade_frame white
        Sprite_Flame_Character[0].color = Color.white;
        Sprite_Flame_bg_Character[0].color = Color.white;

        //hero_sprite
        Sprite_Hero[0].spriteName = ("K_" + (Singleton<DataManager>.Instance.gameData.HeroRank[0] + 1));
        // Sprite names use rank plus one, so rank 0 in slot 1 gives "A_1".
        Sprite_Hero[1].spriteName = ("A_" + (Singleton<DataManager>.Instance.gameData.HeroRank[1] + 1));
        Sprite_Hero[2].spriteName = ("M_" + (Singleton<DataManager>.Instance.gameData.HeroRank[2] + 1));
        Sprite_Hero[3].spriteName = ("P_" + (Singleton<DataManager>.Instance.gameData.HeroRank[3] + 1));
        Sprite_Hero[4].spriteName = ("T_" + (Singleton<DataManager>.Instance.gameData.HeroRank[4] + 1));

        //hero name 
        Label_Hero_Name[0].text = "" + DataTableManager.Instance.GetLanguageData(180);
        Label_Hero_Name[1].text = "" + DataTableManager.Instance.GetLanguageData(181);
        Label_Hero_Name[2].text = "" + DataTableManager.Instance.GetLanguageData(182);
        Label_Hero_Name[3].text = "" + DataTableManager.Instance.GetLanguageData(183);
        Label_Hero_Name[4].text = "" + DataTableManager.Instance.GetLanguageData(184);




        //Hero GradeFrame and others
        for (int i = 0; i < 5; i++)
        {
            // Frame color per rank: 0 white, 1 green, 2 blue, 3 yellow, 4 red, and any other rank
            // magenta.
            switch (Singleton<DataManager>.Instance.gameData.HeroRank[i])
            {
                case 0:
                    Sprite_Flame_Character[i].color = Color.white;
                    Sprite_Flame_bg_Character[i].color = Color.white;
                    break;
                case 1:
                    Sprite_Flame_Character[i].color = Color.green;
                    Sprite_Flame_bg_Character[i].color = Color.green;
                    break;
                case 2:
                    Sprite_Flame_Character[i].color = Color.blue;
                    Sprite_Flame_bg_Character[i].color = Color.blue;
                    break;
                case 3:
                    Sprite_Flame_Character[i].color = Color.yellow;
                    Sprite_Flame_bg_Character[i].color = Color.yellow;
                    break;
                case 4:
                    Sprite_Flame_Character[i].color = Color.red;
                    Sprite_Flame_bg_Character[i].color = Color.red;
                    break;
                default:
                    Sprite_Flame_Character[i].color = Color.magenta;
                    Sprite_Flame_bg_Character[i].color = Color.magenta;
                    break;
            }

        }





    }
    #endregion
    #region SetUI_ITEM 인게임 아이템 UI 표시
    /// <summary>
    /// 인게임 아이템 UI 표시
    /// </summary>
    private void SetUI_ITEM()
    {
        // Called every frame from Update, so spent potions and soul stones show at once.
        Label_Potion.text = POTION.ToString();
        Label_Soulstone.text = SoulStone.ToString();
    }
    #endregion
    #region SetUI 인게임 Ui
    /// <summary>
    /// 인게임 UI
    /// </summary>
    private void SetUI()
    {
        // States 0, 1, 2, 4, 5, 6, 8 and 9 each turn on one panel; 4, 5 and 6 all share the wait
        // panel. Any other value leaves every panel as it was.
        switch (Game_State)
        {
            case 0:
                UI_GAME.SetActive(true);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(false);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(false);
                break;
            case 1:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(true);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(false);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(false);
                break;
            case 2:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(true);
                UI_WAIT.SetActive(false);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(false);
                break;
            case 4:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(true);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(false);
                break;
            case 5:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(true);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(false);
                break;
            case 6:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(true);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(false);
                break;
            case 8:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(false);
                UI_OVER.SetActive(true);
                UI_CLEAR.SetActive(false);
                break;
            case 9:
                UI_GAME.SetActive(false);
                UI_PAUSE.SetActive(false);
                UI_RECOVERY.SetActive(false);
                UI_WAIT.SetActive(false);
                UI_OVER.SetActive(false);
                UI_CLEAR.SetActive(true);
                break;
        }
    }
    #endregion


    #region Update
    /// <summary>
    /// Item labels refresh in every state. Skill timers, taunt and tap handling run only during
    /// play.
    /// </summary>
    void Update()
    {
        SetUI_ITEM();
        if (Game_State == 0)
        {
            StreamSkill();
            TargettingAttack();
            CheckTargettingUI();
        }

        //esc 종료
        if (Input.GetKeyDown(KeyCode.Escape))
        {

            // Escape pauses during play, resumes from pause, and closes the revival panel. In any
            // other state it does nothing.
            switch (Game_State)
            {
                case 0:
                    Game_State = 1;
                    SetUI();
                    break;
                case 1:
                    Game_State = 0;
                    SetUI();
                    break;
                case 2:
                    Game_State = 0;
                    SetUI();
                    break;

            }

        }
    }
    #endregion

    #region ◎ < 실질적 게임데이터 : Set > 

    /// <summary>
    /// Every hero is set to level 1 here. Stats come from GetHeroData entries 0 damage, 1 attack
    /// speed, 2 HP and 3 defense. Each hero object receives GetData only after its values are
    /// written.
    /// </summary>
    public void SetHeroData()
    {
        for (int i = 0; i < 5; i++)
        {
            int Lv = 1;
            Player_Data[i].M_Lv = Lv;
            Player_Data[i].M_DAM = DataBaseScript.instance.GetHeroData(i, Lv)[0];
            Player_Data[i].M_AS = DataBaseScript.instance.GetHeroData(i, Lv)[1];
            Player_Data[i].M_HP = DataBaseScript.instance.GetHeroData(i, Lv)[2];
            Player_Data[i].M_DEF = DataBaseScript.instance.GetHeroData(i, Lv)[3];
            Player_Data[i].Price_Upgrade = 0;
            PLAYEROB[i].SendMessage("GetData");
        }
    }


    /// <summary>
    /// Reads the boss row's level and five monster ids. It scales damage, attack speed and HP by
    /// the active specials, stores the rewards, and then sets each slot's type, effects, size and
    /// all-attack flag.
    /// </summary>
    private void SetEnemyData()
    {
        int Lv_ = DataTableManager.Instance.refLevel_boss[stage_].MAP_LV;



        MAPLV = DataTableManager.Instance.refLevel_boss[stage_].MAP_LV;

        


        int M1 = DataTableManager.Instance.refLevel_boss[stage_].MAP_M1;
        int M2 = DataTableManager.Instance.refLevel_boss[stage_].MAP_M2;
        int M3 = DataTableManager.Instance.refLevel_boss[stage_].MAP_M3;
        int M4 = DataTableManager.Instance.refLevel_boss[stage_].MAP_M4;
        int M5 = DataTableManager.Instance.refLevel_boss[stage_].MAP_M5;

        // Percent multipliers. At 100 a stat is unchanged; specials 8, 9 and 10 lower them.
        int sp_AS = 100;
        int sp_HP = 100;
        int sp_D = 100;


        // Example: with SP_VALUE[8] = 20, sp_AS becomes 80, so a base attack speed of 150 becomes
        // 150 * 80 / 100 = 120. Integer division drops any remainder.
        if (instance.SP_BOOL[8])
        {
            sp_AS = 100 - instance.SP_VALUE[8];

            // The announce coroutines wait 1, 1.5 and 2 seconds, so the three special names appear
            // one after another.
            StartCoroutine("WAIT_SP_2_1");
            Debug.Log("SETTING BUFF");
        }

        if (instance.SP_BOOL[9])
        {
            sp_HP = 100 - instance.SP_VALUE[9];

            StartCoroutine("WAIT_SP_2_2");
            Debug.Log("SETTING BUFF");
        }

        if (instance.SP_BOOL[10])
        {
            sp_D = 100 - instance.SP_VALUE[10];

            StartCoroutine("WAIT_SP_2_3");
            Debug.Log("SETTING BUFF");
        }





        Enemy_Data[0].MonsterNum = M1;
        Enemy_Data[1].MonsterNum = M2;
        Enemy_Data[2].MonsterNum = M3;
        Enemy_Data[3].MonsterNum = M4;
        Enemy_Data[4].MonsterNum = M5;

        // The same lookup runs once per stat: index 0 damage, 1 attack speed, 2 HP, 3 defense, 4
        // gold, 5 gem, 6 key. Defense and rewards are never scaled.
        instance.Enemy_Data[0].M_DAM = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[0] * sp_D / 100;
        instance.Enemy_Data[0].M_AS = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[1] * sp_AS / 100;
        instance.Enemy_Data[0].M_HP = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[2] * sp_HP / 100;
        instance.Enemy_Data[0].M_DEF = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[3];

        instance.Enemy_Data[0].M_GOLD = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[4];
        instance.Enemy_Data[0].M_GEM = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[5];
        instance.Enemy_Data[0].M_KEY = DataBaseScript.instance.GetMonsterData_Boss(M1, Lv_)[6];
        instance.Enemy_Data[0].M_Lv = MAPLV;

        instance.Enemy_Data[1].M_DAM = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[0] * sp_D / 100;
        instance.Enemy_Data[1].M_AS = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[1] * sp_AS / 100;
        instance.Enemy_Data[1].M_HP = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[2] * sp_HP / 100;
        instance.Enemy_Data[1].M_DEF = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[3];

        instance.Enemy_Data[1].M_GOLD = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[4];
        instance.Enemy_Data[1].M_GEM = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[5];
        instance.Enemy_Data[1].M_KEY = DataBaseScript.instance.GetMonsterData_Boss(M2, Lv_)[6];
        Enemy_Data[1].M_Lv = MAPLV;

        instance.Enemy_Data[2].M_DAM = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[0] * sp_D / 100;
        instance.Enemy_Data[2].M_AS = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[1] * sp_AS / 100;
        instance.Enemy_Data[2].M_HP = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[2] * sp_HP / 100;
        instance.Enemy_Data[2].M_DEF = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[3];

        instance.Enemy_Data[2].M_GOLD = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[4];
        instance.Enemy_Data[2].M_GEM = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[5];
        instance.Enemy_Data[2].M_KEY = DataBaseScript.instance.GetMonsterData_Boss(M3, Lv_)[6];
        Enemy_Data[2].M_Lv = MAPLV;

        instance.Enemy_Data[3].M_DAM = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[0] * sp_D / 100;
        instance.Enemy_Data[3].M_AS = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[1] * sp_AS / 100;
        instance.Enemy_Data[3].M_HP = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[2] * sp_HP / 100;
        instance.Enemy_Data[3].M_DEF = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[3];

        instance.Enemy_Data[3].M_GOLD = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[4];
        instance.Enemy_Data[3].M_GEM = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[5];
        instance.Enemy_Data[3].M_KEY = DataBaseScript.instance.GetMonsterData_Boss(M4, Lv_)[6];
        Enemy_Data[3].M_Lv = MAPLV;

        instance.Enemy_Data[4].M_DAM = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[0] * sp_D / 100;
        instance.Enemy_Data[4].M_AS = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[1] * sp_AS / 100;
        instance.Enemy_Data[4].M_HP = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[2] * sp_HP / 100;
        instance.Enemy_Data[4].M_DEF = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[3];

        instance.Enemy_Data[4].M_GOLD = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[4];
        instance.Enemy_Data[4].M_GEM = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[5];
        instance.Enemy_Data[4].M_KEY = DataBaseScript.instance.GetMonsterData_Boss(M5, Lv_)[6];
        Enemy_Data[4].M_Lv = MAPLV;




        // Id 0 marks an empty slot and is never looked up in refMonster.
        if (M1 != 0)
        {
            EnemyType[0] = DataTableManager.Instance.refMonster[M1].E_TYPE;
        }
        else
        {
            EnemyType[0] = 0;
        }


        if (M2 != 0)
        {
            EnemyType[1] = DataTableManager.Instance.refMonster[M2].E_TYPE;
        }
        else
        {
            EnemyType[1] = 0;
        }

        if (M3 != 0)
        {
            EnemyType[2] = DataTableManager.Instance.refMonster[M3].E_TYPE;
        }
        else
        {
            EnemyType[2] = 0;
        }

        if (M4 != 0)
        {
            EnemyType[3] = DataTableManager.Instance.refMonster[M4].E_TYPE;
        }
        else
        {
            EnemyType[3] = 0;
        }

        if (M5 != 0)
        {
            EnemyType[4] = DataTableManager.Instance.refMonster[M5].E_TYPE;
        }
        else
        {
            EnemyType[4] = 0;
        }





        // Type 2 gets the boss effect at 1.25 size with single-target attacks. Type 3 gets the
        // all-attack effect at 1.1 size, and type 4 the boss all-attack effect at 1.25 size; both
        // attack all heroes. Types 0 and 1 get no effect at normal size. Any other type leaves the
        // object untouched. The negative x scale mirrors the enemy sprite.
        for (int i = 0; i < (ENEMYOB_BossEF.Length); i++)
        {
            if (EnemyType[i] == 2)
            {
                ENEMYOB_BossEF[i].SetActive(true);
                ENEMYOB_BossEF_AllAttack[i].SetActive(false);
                ENEMYOB_AllAttackEF[i].SetActive(false);
                ENEMYOB[i].transform.localScale = new Vector3(-1.25f, 1.25f, 1.0f);
                ENEMYOB[i].GetComponent<MonsterScript_bossmode>().EnemyAttackALL = false;

            }
            else if (EnemyType[i] == 3)
            {
                ENEMYOB_BossEF[i].SetActive(false);
                ENEMYOB_BossEF_AllAttack[i].SetActive(false);
                ENEMYOB_AllAttackEF[i].SetActive(true);
                ENEMYOB[i].transform.localScale = new Vector3(-1.1f, 1.1f, 1.0f);
                ENEMYOB[i].GetComponent<MonsterScript_bossmode>().EnemyAttackALL = true;


            }
            else if (EnemyType[i] == 4)
            {
                ENEMYOB_BossEF[i].SetActive(false);
                ENEMYOB_BossEF_AllAttack[i].SetActive(true);
                ENEMYOB_AllAttackEF[i].SetActive(false);
                ENEMYOB[i].transform.localScale = new Vector3(-1.25f, 1.25f, 1.0f);

                ENEMYOB[i].GetComponent<MonsterScript_bossmode>().EnemyAttackALL = true;

            }
            else if (EnemyType[i] == 0)
            {
                ENEMYOB_BossEF[i].SetActive(false);
                ENEMYOB_BossEF_AllAttack[i].SetActive(false);
                ENEMYOB_AllAttackEF[i].SetActive(false);
                ENEMYOB[i].transform.localScale = new Vector3(-1f, 1f, 1.0f);
                ENEMYOB[i].GetComponent<MonsterScript_bossmode>().EnemyAttackALL = false;
            }
            else if (EnemyType[i] == 1)
            {
                ENEMYOB_BossEF[i].SetActive(false);
                ENEMYOB_BossEF_AllAttack[i].SetActive(false);
                ENEMYOB_AllAttackEF[i].SetActive(false);
                ENEMYOB[i].transform.localScale = new Vector3(-1f, 1f, 1.0f);
                ENEMYOB[i].GetComponent<MonsterScript_bossmode>().EnemyAttackALL = false;
            }
        }




    }


    #endregion

    #region ◎ < 실질적 게임데이터 : 보내기 > 
    /// <summary>
    /// Disabling and then enabling the enemy parent makes Unity run OnDisable and OnEnable on its
    /// active children. Only after that does each enemy receive RESETMON.
    /// </summary>
    private void MonsterDataSend()
    {
        EnemyOb_All.SetActive(false);
        EnemyOb_All.SetActive(true);


        ENEMYOB[0].SendMessage("RESETMON");
        ENEMYOB[1].SendMessage("RESETMON");
        ENEMYOB[2].SendMessage("RESETMON");
        ENEMYOB[3].SendMessage("RESETMON");
        ENEMYOB[4].SendMessage("RESETMON");
    }


    /// <summary>
    /// Sends EMPTY to hero and enemy objects whose MonsterNum is 0. Filled slots get no message.
    /// </summary>
    private void DataGet()
    {
        for (int i = 0; i < 5; i++)
        {
            if (Player_Data[i].MonsterNum == 0)
            {

                PLAYEROB[i].SendMessage("EMPTY");
            }
            if (Enemy_Data[i].MonsterNum == 0)
            {
                ENEMYOB[i].SendMessage("EMPTY");
            }
        }
    }




    #endregion



    #region 스킬

    /// <summary>
    /// 스킬 정보 스트림
    /// </summary>
    private void StreamSkill()
    {
        if (Game_State == 0)
        {
            for (int i = 0; i < (Skill_Time_Stream.Length); i++)
            {
                // While DataStreamManager's BuffBool[2] is set, cooldowns fill twice as fast: a
                // 0.02 s frame adds 0.04 s of progress.
                if (DataStreamManager.instance.BuffBool[2])
                {
                    Skill_Time_Stream[i] += Time.deltaTime * 2;
                }
                else
                {
                    Skill_Time_Stream[i] += Time.deltaTime;
                }
                // The cap keeps progress at most at the cooldown length, so the bar never passes
                // full. Extra time added by Skill_Coldtime_Down is trimmed here on the next frame.
                if (Skill_Time_Stream[i] > Skill_Time[i])
                {
                    Skill_Time_Stream[i] = Skill_Time[i];
                }

                if (Skill_Time_Stream[i] >= Skill_Time[i])
                {
                    Skill_Ef[i].SetActive(true);
                    // With SKILL_AUTO_BOSS set to 1, a ready skill fires in the same frame through
                    // toskill_mini, which checks again that the hero is alive.
                    if (PlayerPrefs.GetInt("SKILL_AUTO_BOSS") == 1)
                    {
                        toskill_mini(i);
                    }

                }

                else
                {
                    Skill_Ef[i].SetActive(false);
                }
            }
            SetSkillBar();

            //Taunt
            if (Tauntting)
            {
                Taunting_Time_Stream -= Time.deltaTime;
                // Once the timer passes below zero, the taunt ends and all markers hide.
                if (Taunting_Time_Stream < 0) { Taunting_Time_Stream = 0; Tauntting = false; for (int t = 0; t < PLAYEROB_TAUNTEF.Length; t++) { PLAYEROB_TAUNTEF[t].SetActive(false); } }

                // A dead taunting hero loses its marker at once, but Tauntting stays true until
                // the timer runs out. CheckAttack_Enemy skips the taunt while that hero is dead.
                if (PLAYEROB[Taunt_Num].GetComponent<MonsterScript_bossmode>().Death_Bool && PLAYEROB_TAUNTEF[Taunt_Num].activeSelf)
                {
                    PLAYEROB_TAUNTEF[Taunt_Num].SetActive(false);
                }
            }
        }
    }
    #endregion

    #region 공격대상 표시
    /// <summary>
    /// Tapping an enemy selects it, or clears the selection if that enemy was already selected; a
    /// dead enemy is never selected. Tapping a hero during play fires its skill if it lives, or
    /// opens the revival panel if it is dead.
    /// </summary>
    void TargettingAttack()
    {

        if (Input.GetMouseButtonDown(0))
        {
            // The Vector3 from ScreenToWorldPoint drops its z when stored as a Vector2. The
            // zero-direction 2D raycast then returns the collider under that point.
            Vector2 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            RaycastHit2D hit = Physics2D.Raycast(pos, Vector2.zero);

            if (hit.collider != null)
            {
                if (hit.collider.tag == "Enemy")
                {
                    if (Targetting && hit.collider.gameObject.GetComponent<MonsterScript_bossmode>().Num == TargettingNum)
                    {
                        Targetting = false;
                    }
                    else
                    {
                        if (hit.collider.gameObject.GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                        {
                            TargettingNum = hit.collider.gameObject.GetComponent<MonsterScript_bossmode>().Num;
                            Targetting = true;
                        }
                    }
                }

                else if (hit.collider.tag == "Player")
                {
                    if (Game_State == 0)
                    {
                        //--  내 캐릭터 테이터
                        int NumberOfMonster = hit.collider.gameObject.GetComponent<MonsterScript_bossmode>().Num;
                        //--  deathbool
                        bool MonsterDie = hit.collider.gameObject.GetComponent<MonsterScript_bossmode>().Death_Bool;



                        if (MonsterDie == false)
                        {
                            toskill_mini(NumberOfMonster);
                        }


                        if (MonsterDie == true)
                        {
                            Recovery_Hero(NumberOfMonster);
                        }
                    }
                }

            }
        }

    }
    #endregion


    #region Recovery_Hero 영웅 회복
    /// <summary>
    /// 영웅 회복 기능 
    /// </summary>
    private void Recovery_Hero(int heronum_)
    {
        // Only acts from play. It switches to state 2 and remembers the hero; the actual revival
        // happens later in recoveryend.
        if (Game_State == 0)
        {
            //-- ui event
            Game_State = 2;
            SetUI();

            RecHeroNum = heronum_;
        }
    }
    #endregion
    #region recoveryend 회복하기
    /// <summary>
    /// 회복하기
    /// </summary>
    private void recoveryend()
    {
        // Needs at least one soul stone. With none, nothing changes and the revival panel stays
        // open. On success it spends one stone, sends RESETPLAYER to the stored hero, spawns
        // effect 6 at that hero, returns to play and plays sound 1.
        if (SoulStone >= 1)
        {
            SoulStone--;

            //hero_revovery 
            PLAYEROB[RecHeroNum].SendMessage("RESETPLAYER");

            Instantiate(Manager_Effect.instance.EF_ETC[6], PLAYEROB[RecHeroNum].transform.position, transform.rotation);

            //-- game ui event
            Game_State = 0;
            SetUI();
            UIEF_W_Script.instance.PlaySfx(1);
        }
    }
    #endregion

    #region 타겟팅 다시설정

    /// <summary>
    /// Runs every play frame. A TargettingNum outside 0-4 leaves the markers as they were.
    /// </summary>
    public void CheckTargettingUI()
    {
        if (Targetting)
        {
            switch (TargettingNum)
            {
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
        }
        else
        {
            Sprite_Select[0].SetActive(false);
            Sprite_Select[1].SetActive(false);
            Sprite_Select[2].SetActive(false);
            Sprite_Select[3].SetActive(false);
            Sprite_Select[4].SetActive(false);

        }
    }
    #endregion

    #region 스킬쿨타임 불러오기
    /// <summary>
    /// Loads the five cooldown lengths once at start. StreamSkill and SetSkillBar compare progress
    /// against them and divide by them.
    /// </summary>
    public void DataGetSkill()
    {
        Skill_Time[0] = DataBaseScript.instance.GetSkill_Time(0);
        Skill_Time[1] = DataBaseScript.instance.GetSkill_Time(1);
        Skill_Time[2] = DataBaseScript.instance.GetSkill_Time(2);
        Skill_Time[3] = DataBaseScript.instance.GetSkill_Time(3);
        Skill_Time[4] = DataBaseScript.instance.GetSkill_Time(4);
    }

    #endregion

    #region SetBar_Hp 체력바
    /// <summary>
    /// set skill bar
    /// </summary>
    private void SetSkillBar()
    {
        // Scale x is progress divided by cooldown, so 3 s into a 12 s cooldown gives 0.25.
        for (int i = 0; i < 5; i++)
        {
            Skill_Value_Bar[i] = Skill_Time_Stream[i] / Skill_Time[i];
            Skill_Bar[i].transform.localScale = new Vector3(Skill_Value_Bar[i], 1f, 1f);
        }
    }
    #endregion

    #region ActiveBtn_Attack 공격활성화
    //-- num_1  :  범위공격
    //-- num_2  :  타겟
    //-- num_3  :  랜덤


    /// <summary>
    /// 공격 활성화
    /// </summary>
    /// <param name="VALUE_"></param>
    /// <param name="TYPE_ATTACK"></param>
    /// <param name="PLAYER_CHAR"></param>
    public void ATTACK_(int VALUE_, int TYPE_ATTACK, bool PLAYER_CHAR)
    {
        // True means a hero is acting, so enemies take the hits and heroes get the heals. False
        // routes to the enemy-side handler.
        if (PLAYER_CHAR)
        {
            CheckAttack_Player(VALUE_, TYPE_ATTACK);
        }
        else
        {
            CheckAttack_Enemy(VALUE_, TYPE_ATTACK);
        }
    }

    /// <summary>
    /// 플레이어 공격
    /// </summary>
    /// <param name="VAL">data</param>
    /// <param name="AT_TYP">타입</param>
    public void CheckAttack_Player(int VAL, int AT_TYP)
    {

        // Attack types: 0 hits one enemy, the selected one if alive, otherwise a random living
        // one. 1 hits every enemy, 2 heals one random hero, 3 heals every hero, and 4 heals each
        // living hero by a percent of max HP.
        switch (AT_TYP)
        {
            case 0:
                int RanNumber = 0;
                bool PlayerRan = true;
                if (Targetting)
                {
                    RanNumber = TargettingNum;
                    // A dead selected enemy cancels targeting, so the random search below picks
                    // another.
                    if (ENEMYOB[RanNumber].GetComponent<MonsterScript_bossmode>().Death_Bool)
                    {
                        Targetting = false;
                    }

                }
                if (!Targetting)
                {
                    // The search stops after 1000 tries or as soon as play stops. If no living
                    // enemy is found, the hit still goes to the last slot drawn.
                    int k = 1000;
                    while (PlayerRan && (Game_State == 0 && k > 0))
                    {
                        k--;
                        RanNumber = Random.Range(0, 5);
                        if (ENEMYOB[RanNumber].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                        {
                            PlayerRan = false;
                        }

                    }
                }
                ENEMYOB[RanNumber].SendMessage("HIT", VAL);
                break;
            case 1:
                //hp ALL
                for (int i = 0; i < 5; i++)
                {
                    // HIT goes to all five slots without checking Death_Bool.
                    ENEMYOB[i].SendMessage("HIT", VAL);
                }
                break;

            case 2:
                // Any of the five heroes can be drawn, dead or alive.
                int Numb = Random.Range(0, 5);
                PLAYEROB[Numb].SendMessage("HEAL", VAL);
                break;

            case 3:
                for (int i = 0; i < 5; i++)
                {
                    PLAYEROB[i].SendMessage("HEAL", VAL);
                }
                break;
            case 4:
                for (int i = 0; i < 5; i++)
                {
                    if (PLAYEROB[i].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                    {
                        // The heal is MaxHP * ability 3 / 100, so MaxHP 500 with a value of 10
                        // heals 50.
                        int Value_Heal = PLAYEROB[i].GetComponent<MonsterScript_bossmode>().MaxHP * DataBaseScript.instance.GetSkillAbility(3) / 100;
                        PLAYEROB[i].SendMessage("HEAL", Value_Heal);
                    }
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Used when the attacking hero's slot must travel with the damage.
    /// </summary>
    public void ATTACK_PLAYER(int VALUE_, int TYPE_ATTACK, int player_numb)
    {
        CheckAttack_Player_New(VALUE_, TYPE_ATTACK, player_numb);
    }


    /// <summary>
    /// 플레이어 공격 진짜
    /// </summary>
    /// <param name="VAL">데미지</param>
    /// <param name="AT_TYP">data</param>
    public void CheckAttack_Player_New(int VAL, int AT_TYP, int playernumb_)
    {
        // SendMessage carries one argument, so damage and attacker slot are packed as [damage,
        // hero slot].
        int[] damage_playernumb = new int[2];
        damage_playernumb[0] = VAL;
        damage_playernumb[1] = playernumb_;

        switch (AT_TYP)
        {
            case 0:
                int RanNumber = 0;
                bool PlayerRan = true;
                if (Targetting)
                {
                    RanNumber = TargettingNum;
                    if (ENEMYOB[RanNumber].GetComponent<MonsterScript_bossmode>().Death_Bool)
                    {
                        Targetting = false;
                    }

                }
                if (!Targetting)
                {
                    int k = 1000;
                    while (PlayerRan && (Game_State == 0 && k > 0))
                    {
                        k--;
                        RanNumber = Random.Range(0, 5);
                        if (ENEMYOB[RanNumber].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                        {
                            PlayerRan = false;
                        }

                    }
                }
                // DontRequireReceiver lets the message pass without error when no component on the
                // enemy handles HIT_NEW. The target is chosen the same way as in
                // CheckAttack_Player.
                ENEMYOB[RanNumber].SendMessage("HIT_NEW", damage_playernumb, SendMessageOptions.DontRequireReceiver);
                break;
            case 1:
                //hp ALL
                for (int i = 0; i < 5; i++)
                {
                    ENEMYOB[i].SendMessage("HIT_NEW", damage_playernumb, SendMessageOptions.DontRequireReceiver);
                }

                break;

            default:
                break;
        }
    }

    #endregion

    #region 일회성heal
    /// <summary>
    /// Heals a living hero by a percent of its max HP, so 30 percent of 800 heals 240. A dead hero
    /// gets nothing.
    /// </summary>
    public void HealOne(int HeroNumb_, int Persent_)
    {
        if (PLAYEROB[HeroNumb_].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
        {
            int Value_Heal = PLAYEROB[HeroNumb_].GetComponent<MonsterScript_bossmode>().MaxHP * Persent_ / 100;
            PLAYEROB[HeroNumb_].SendMessage("HEAL", Value_Heal);
        }
    }
    #endregion

    #region TaunttingSkill_Open , TaunttingSkill , taunt_heal
    /// <summary>
    /// A new taunt replaces the current one and its timer rather than adding to them. Every marker
    /// hides before the new one shows.
    /// </summary>
    public void Taunt_Skill(float Time_Taunt_, int Hero_Numb_)
    {
        Taunt_Num = Hero_Numb_;
        Tauntting = true;
        Taunting_Time_Stream = Time_Taunt_;

        for (int t = 0; t < PLAYEROB_TAUNTEF.Length; t++)
        {
            PLAYEROB_TAUNTEF[t].SetActive(false);
        }

        PLAYEROB_TAUNTEF[Taunt_Num].SetActive(true);






    }


    /// <summary>
    /// Heals first and then taunts. A dead hero still becomes Taunt_Num but gets no heal, and
    /// enemies ignore the taunt while it stays dead.
    /// </summary>
    public void Taunt_Heal(float Time_Taunt_, int Heal_Persent, int Hero_Numb_)
    {

        HealOne(Hero_Numb_, Heal_Persent);

        Taunt_Num = Hero_Numb_;
        Tauntting = true;
        Taunting_Time_Stream = Time_Taunt_;

        for (int t = 0; t < PLAYEROB_TAUNTEF.Length; t++)
        {
            PLAYEROB_TAUNTEF[t].SetActive(false);
        }

        PLAYEROB_TAUNTEF[Taunt_Num].SetActive(true);
    }

    #endregion

    #region 몬스터 타입에 따른 공격패턴

    /// <summary>
    /// 몬스터 타입에 따른 공격패턴
    /// </summary>
    /// <param name="VAL">데미지</param>
    /// <param name="AT_TYP">타입</param>
    private void CheckAttack_Enemy(int VAL, int AT_TYP)
    {
        // Enemy-side counterpart: 0 hits one living hero, 1 hits every living hero, 2 heals a
        // random enemy, and 3 heals all enemies.
        switch (AT_TYP)
        {
            case 0:
                int RanNumber = 0;
                bool PlayerRan = true;
                int k = 1000;
                while (PlayerRan && (Game_State == 0 && k > 0))
                {
                    k--;
                    RanNumber = Random.Range(0, 5);
                    // A living taunting hero replaces the random draw on every try, so the loop
                    // ends on the first pass with that hero.
                    if (Tauntting && PLAYEROB[Taunt_Num].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                    {
                        RanNumber = Taunt_Num;
                    }
                    if (PLAYEROB[RanNumber].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                    {
                        PlayerRan = false;
                    }
                }


                // As on the hero side, a search that finds no living hero still hits the last slot
                // drawn.
                PLAYEROB[RanNumber].SendMessage("HIT", VAL);

                break;
            case 1:
                //hp ALL
                for (int i = 0; i < 5; i++)
                {
                    if (PLAYEROB[i].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                    {
                        PLAYEROB[i].SendMessage("HIT", VAL);
                    }
                }
                break;

            case 2:
                int Numb = Random.Range(0, 5);
                ENEMYOB[Numb].SendMessage("HEAL", VAL);
                break;

            case 3:
                for (int i = 0; i < 5; i++)
                {
                    ENEMYOB[i].SendMessage("HEAL", VAL);
                }
                break;


            default:
                break;
        }
    }
    #endregion

    #region Checkall_Death
    /// <summary>
    /// True checks the heroes and starts Wait_Over when all five are dead. False checks the enemies
    /// and starts Wait_Clear when all five are dead.
    /// </summary>
    public void CheckAllDeath(bool PlayerBool_)
    {
        if (PlayerBool_)
        {
            bool AllDeathPlayer = true;
            for (int i = 0; i < 5; i++)
            {
                if (PLAYEROB[i].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                {
                    AllDeathPlayer = false;
                }

            }
            if (AllDeathPlayer)
            {
                StartCoroutine("Wait_Over");
            }

        }
        else
        {
            bool AllDeathEnemy = true;
            for (int i = 0; i < 5; i++)
            {
                if (ENEMYOB[i].GetComponent<MonsterScript_bossmode>().Death_Bool == false)
                {
                    AllDeathEnemy = false;
                }
            }

            if (AllDeathEnemy)
            {
                StartCoroutine("Wait_Clear");
            }
        }

    }
    #endregion

    #region Wait_Over 게임 오버
    /// <summary>
    /// Stops the music and shows the wait panel in state 5. After 3 seconds it writes the carried
    /// items to the save and shows the over panel in state 8.
    /// </summary>
    IEnumerator Wait_Over()
    {
        InGameBgm_Boss.instance.OFFBGM();
        // Leaving state 0 stops Update's skill, taunt and tap handling, and makes the target
        // search loops end at once.
        Game_State = 5;
        SetUI();

        yield return new WaitForSeconds(3f);


        Game_State = 8;
        SetUI_Over();
        SetUI();
    }
    #endregion

    #region Wait_Clear 게임 클리어
    /// <summary>
    /// State 6 holds the wait panel. After 1 second the music stops and the chest appears; 1.5
    /// seconds later the rewards are saved and the clear panel opens.
    /// </summary>
    IEnumerator Wait_Clear()
    {

        //게임클리어
        Game_State = 6;
        SetUI();

        yield return new WaitForSeconds(1f);
        InGameBgm_Boss.instance.OFFBGM();
        OB_CHEST.SetActive(true);
        yield return new WaitForSeconds(1.5f);

        Game_State = 9;
        SetUI_Clear();
        SetUI();
    }
    #endregion


    #region toskill_mini
    /// <summary>
    /// Fires only when the cooldown is full, play is running and the hero is alive. The cooldown
    /// resets now, while the attack itself comes 0.5 seconds later in WaitAttack_Skill.
    /// </summary>
    private void toskill_mini(int heronum_)
    {
        if (Skill_Time_Stream[heronum_] >= Skill_Time[heronum_] && Game_State == 0 && (!PLAYEROB[heronum_].GetComponent<MonsterScript_bossmode>().Death_Bool))
        {
            Manager_Effect.instance.PlaySfx(0);

            StartCoroutine("WaitAttack_Skill", heronum_);

            Skill_Time_Stream[heronum_] = 0;
            Instantiate(Manager_Effect.instance.EF_SKILL_PING[heronum_], PLAYEROB[heronum_].transform.position, transform.rotation);
            // Hero 0 with special 1 may get its cooldown refilled. Hero 1 with special 4 may cast
            // once more for free.
            if (heronum_ == 0)
            {
                if (instance.SP_BOOL[1])
                {

                    // Random.Range(0, 100) gives 0 to 99 and the test uses <=, so a value of 10
                    // passes on 11 of 100 draws.
                    int a = Random.Range(0, 100);
                    if (a <= instance.SP_VALUE[1])
                    {
                        StartCoroutine("WaitResetSkillColdtime_1", heronum_);
                    }
                }
            }
            else if (heronum_ == 1)
            {
                if (instance.SP_BOOL[4])
                {

                    int a = Random.Range(0, 100);
                    if (a <= instance.SP_VALUE[4])
                    {
                        StartCoroutine("WaitResetSkill_sp_1_0", heronum_);
                    }
                }
            }

        }
    }


    /// <summary>
    /// After 0.5 seconds it shows the special's name and sets progress to full, so the skill is
    /// ready again at once.
    /// </summary>
    IEnumerator WaitResetSkillColdtime_1(int heronumb_)
    {
        yield return new WaitForSeconds(0.5f);
        UIEF_W_Script.instance.Make_Text_Passive(1, 0, DataBaseScript.instance.GetData_Speacial_Name(0, 1));
        Skill_Time_Stream[heronumb_] = Skill_Time[heronumb_];

    }

    /// <summary>
    /// After 0.5 seconds it shows the special's name and casts hero 1's skill again through
    /// Skill_No_Cost, which leaves the cooldown at 0.
    /// </summary>
    IEnumerator WaitResetSkill_sp_1_0(int heronumb_)
    {
        yield return new WaitForSeconds(0.5f);
        UIEF_W_Script.instance.Make_Text_Passive(2, 1, DataBaseScript.instance.GetData_Speacial_Name(1, 0));
        Skill_No_Cost(1);

    }

    /// <summary>
    /// After 0.5 seconds, and only if still in play, it triggers the hero's ATTACK animation and
    /// spawns that hero's skill object with USESKILL and the slot. If the object's ADDED_NUMB is
    /// above 0, that many copies follow 0.05 seconds apart, so an ADDED_NUMB of 2 gives three casts
    /// over 0.1 seconds.
    /// </summary>
    IEnumerator WaitAttack_Skill(int heronum___)
    {
        yield return new WaitForSeconds(0.5f);
        if (Game_State == 0)
        {
            PLAYEROB[heronum___].GetComponent<MonsterScript_bossmode>().Mon_Ani.SetTrigger("ATTACK");


            GameObject obskill_ = Instantiate(InGame_ObjectManager.instance.Ob_Skill[heronum___]);
            obskill_.SendMessage("USESKILL", heronum___, SendMessageOptions.DontRequireReceiver);

            if (obskill_.GetComponent<Skill_Script_boss>().ADDED_NUMB != 0)
            {
                int numb_ = obskill_.GetComponent<Skill_Script_boss>().ADDED_NUMB;
                for (var i = 0; i < numb_; ++i)
                {
                    yield return new WaitForSeconds(0.05f);
                    GameObject obskill_added = Instantiate(InGame_ObjectManager.instance.Ob_Skill[heronum___]);
                    obskill_added.SendMessage("USESKILL", heronum___, SendMessageOptions.DontRequireReceiver);
                }
            }

        }

    }

    #endregion

    #region 광고제거
    /// <summary>
    /// The auto skill button shows only when INAPP[4] in the save is not 0. Its color follows the
    /// SKILL_AUTO_BOSS flag, which StreamSkill also reads.
    /// </summary>
    void SetUI_Option()
    {
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] != 0)
        {
            BTN_AUTOSKILL.SetActive(true);
        }
        else
        {
            BTN_AUTOSKILL.SetActive(false);
        }




        if (PlayerPrefs.GetInt("SKILL_AUTO_BOSS") == 0)
        {
            Sprite_AutoSkill_Btn.color = Color.gray;
        }
        else
        {
            Sprite_AutoSkill_Btn.color = Color.green;
        }
    }
    /// <summary>
    /// Flips the flag from 0 to 1, and any other value back to 0, then redraws the button.
    /// </summary>
    void toautoskill()
    {
        if (PlayerPrefs.GetInt("SKILL_AUTO_BOSS") == 0)
        {
            PlayerPrefs.SetInt("SKILL_AUTO_BOSS", 1);
        }
        else
        {
            PlayerPrefs.SetInt("SKILL_AUTO_BOSS", 0);
        }
        SetUI_Option();
    }
    #endregion

    #region BUTTON
    /// <summary>
    /// Only pauses from play. The button sound plays only when it does pause.
    /// </summary>
    private void topause()
    {
        if (Game_State == 0)
        {
            Game_State = 1;
            SetUI();
            EffectManager.instance.AudioPlay(0);
        }
    }

    /// <summary>
    /// Returns from pause or the revival panel to play. The sound plays in any state.
    /// </summary>
    private void tox()
    {
        if (Game_State == 1)
        {
            Game_State = 0;
            SetUI();
        }
        else if (Game_State == 2)
        {
            Game_State = 0;
            SetUI();
        }
        EffectManager.instance.AudioPlay(0);
    }

    /// <summary>
    /// Loads the Loading scene without writing the in-fight potion and soul stone counts to the
    /// save.
    /// </summary>
    private void toexit()
    {
        EffectManager.instance.AudioPlay(0);
        Application.LoadLevel("Loading");
    }

    /// <summary>
    /// Writes the in-fight counts to the save before loading.
    /// </summary>
    private void toexit_save()
    {
        EffectManager.instance.AudioPlay(0);
        SetUI_Over();
        Application.LoadLevel("Loading");
    }

    /// <summary>
    /// Plays the button sound and asks the ad script for the 2x boss video.
    /// </summary>
    private void to2x()
    {
        EffectManager.instance.AudioPlay(0);
        UnityAds_Cymelix.instance.ViewViedeo_2x_boss();
    }

    /// <summary>
    /// Hides the 2x button, shows the doubled marker and adds the drop a second time through
    /// Save2X.
    /// </summary>
    public void to2x_end()
    {
        Ob_UI_2x_btn.SetActive(false);
        Ob_UI_2x.SetActive(true);
        Save2X();
    }


    #endregion

    #region UI_OVER와 UI_CLEAR

    private void SetUI_Clear()
    {
        // Offers the 2x reward afresh for this clear.
        Ob_UI_2x_btn.SetActive(true);
        Ob_UI_2x.SetActive(false);

        //-- newdata
        Singleton<DataManager>.Instance.gameData.PotionHave = POTION;
        Singleton<DataManager>.Instance.gameData.SoulStone = SoulStone;

        //-- dungeon의 재료 지급
        Singleton<DataManager>.Instance.gameData.Material_Armor[Item_Type] += Item_Number;

        // Dungeon_Clear keeps the highest number cleared per type, so clearing 3 after 5 leaves 5.
        if (Singleton<DataManager>.Instance.gameData.Dungeon_Clear[Map_Type] < Map_Number)
        {
            Singleton<DataManager>.Instance.gameData.Dungeon_Clear[Map_Type] = Map_Number;
        }




        //-- data save
        Singleton<DataManager>.Instance.SaveData();

        //-- SETTING TEXT UI
        Sprite_C_Item_1.spriteName = "icon_j_" + (Item_Type);
        // The icon name is icon_j_ plus the item type, so type 2 gives icon_j_2.
        Sprite_C_Item_2.spriteName = "icon_j_" + (Item_Type);
        Label_C_Item_1.text = "+" + (Item_Number);
        Label_C_Item_2.text = "+" + (Item_Number);

        int i = 0;
        // Map types 0 to 4 report to boards 3 to 7. Any other type leaves i at 0.
        switch (Map_Type)
        {
            case 0://야생
                i = 3;
                break;
            case 1://초원
                i = 4;
                break;
            case 2://해저
                i = 5;
                break;
            case 3://화산
                i = 6;
                break;
            case 4://성역
                i = 7;
                break;



        }
        SocialManager.instance.RankEnd(i, Map_Number);
    }


    /// <summary>
    /// Writes the in-fight counts back and saves; no dungeon rewards are given here.
    /// </summary>
    private void SetUI_Over()
    {
        //-- newdata
        Singleton<DataManager>.Instance.gameData.PotionHave = POTION;
        Singleton<DataManager>.Instance.gameData.SoulStone = SoulStone;

        //-- data save
        Singleton<DataManager>.Instance.SaveData();
    }

    /// <summary>
    /// Adds the drop once more and saves. Dungeon_Clear and the carried counts are not touched.
    /// </summary>
    private void Save2X()
    {

        //-- dungeon의 재료 지급
        Singleton<DataManager>.Instance.gameData.Material_Armor[Item_Type] += Item_Number;

        //-- data save
        Singleton<DataManager>.Instance.SaveData();
    }
    #endregion


    #region 스킬_로직


    /// <summary>
    /// 코스트 없는 체인징
    /// </summary>
    /// <param name="skillnumber_"></param>
    public void Skill_No_Cost(int skillnumber_)
    {
        // Casts like toskill_mini, but it neither checks nor resets the cooldown and does not roll
        // the specials' follow-ups.
        Manager_Effect.instance.PlaySfx(0);

        StartCoroutine("WaitAttack_Skill", skillnumber_);



        Instantiate(Manager_Effect.instance.EF_SKILL_PING[skillnumber_], PLAYEROB[skillnumber_].transform.position, transform.rotation);


    }

    /// <summary>
    /// 스킬 쿨타임 감소
    /// </summary>
    /// <param name="heronumber_d_"></param>
    /// <param name="timedown_"></param>
    public void Skill_Coldtime_Down(int heronumber_d_, float timedown_)
    {
        // Adds seconds of progress: 2 s added to a hero at 5 of 12 moves it to 7. StreamSkill
        // trims anything past full on the next frame.
        Skill_Time_Stream[heronumber_d_] += timedown_;
    }
    #endregion

    #region 스페셜 발동이펙트

    /// <summary>
    /// These three waits space out the special names started from SetEnemyData at 1, 1.5 and 2
    /// seconds.
    /// </summary>
    IEnumerator WAIT_SP_2_1()
    {
        yield return new WaitForSeconds(1);
        UIEF_W_Script.instance.Make_Text_Passive(3, 2, DataBaseScript.instance.GetData_Speacial_Name(2, 0));
    }
    IEnumerator WAIT_SP_2_2()
    {
        yield return new WaitForSeconds(1.5f);
        UIEF_W_Script.instance.Make_Text_Passive(3, 2, DataBaseScript.instance.GetData_Speacial_Name(2, 1));
    }
    IEnumerator WAIT_SP_2_3()
    {
        yield return new WaitForSeconds(2);
        UIEF_W_Script.instance.Make_Text_Passive(3, 2, DataBaseScript.instance.GetData_Speacial_Name(2, 2));
    }

    #endregion

}
