/*
 * Drives the in-game NGUI screens from a set of integer state fields. Each field picks one child
 * panel in a GameObject array, and SETUI rebuilds every group by deactivating all panels,
 * activating the chosen one and tinting its tab green. Button handlers change one state field,
 * call SETUI and play sound 0, and some then call into other singletons after the rebuild. Update
 * rewrites the currency, floor and damage labels every frame and, about twice a second, dims the
 * hero upgrade buttons the player cannot afford. Menu locks follow the deepest dungeon reached,
 * and soul-stone gains are clamped to their maximum and saved at once.
 */
using UnityEngine;

public class Game_Script_UI : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the last instance that woke; other scripts reach this controller through it.
	/// </summary>
	public static Game_Script_UI instance;

	/// <summary>
	/// Top-level views picked by UI_State_All; exactly one is active after SETUI.
	/// </summary>
	public GameObject[] UI_INVEN_ALL;
	public GameObject[] UI_INVEN_ALL_HERO;
	public GameObject[] UI_INVEN_ALL_QUEST;
	
	public GameObject[] UI_INVEN_ALL_HELP_INVEN;
	/// <summary>
	/// Current help page, an index into UI_INVEN_ALL_HELP_INVEN; tohelp resets it to 0 and the
	/// arrow handlers step it by one.
	/// </summary>
	[HideInInspector]
	public int     UI_Inven_all_help_state;
	public GameObject OB_BTN_HELP_RIGHT;
	public GameObject OB_BTN_HELP_RIGHT_X;
	public GameObject OB_BTN_HELP_LEFT;
	public UILabel Label_Help_Numb;
	
	/// <summary>
	/// Bottom-tab panels picked by UI_State and paired by index with Sprite_Inven_Background.
	/// </summary>
	public GameObject[] UI_INVEN;
	
	public GameObject[] UI_INVEN_HERO;
	public GameObject[] UI_INVEN_POWER;
	public GameObject[] UI_INVEN_ARTIPACT;
	public GameObject[] UI_INVEN_SHOP;
	
	public GameObject[] UI_INVEN_ARMOR;
	/// <summary>
	/// Filled from Game_Script.Material_Armor every frame for indices 0 to 4, so both must hold at
	/// least five entries.
	/// </summary>
	public UILabel[] Label_Material_Armor= new UILabel[5];
	
	public GameObject[] UI_INVEN_SKILL;
	
	/// <summary>
	/// SETUI indexes each background array with the same i as its panel array, so each one must be
	/// at least as long as its panel array.
	/// </summary>
	public UISprite[] Sprite_Inven_Hero_Background;
	public UISprite[] Sprite_Inven_Power_Background;
	public UISprite[] Sprite_Inven_Skill_Background;
	public UISprite[] Sprite_Inven_Artipact_Background;

	public UISprite[] Sprite_Inven_Armor_Background;

	public UISprite[] Sprite_Inven_Shop_Background;
	public UISprite[] Sprite_Inven_Background;
	public UISprite[] Sprite_Inven_HeroPlus_Background;
	public UISprite[] Sprite_Inven_Quest_Background;

	public UILabel Label_DungeonNum;
	/// <summary>
	/// Language entry 249, cached in Awake and appended after the wave number in the floor label.
	/// </summary>
	private string string_floor;

	/// <summary>
	/// Index into UI_INVEN_ALL: 0 is the main view, and tocharinfor, topause_new, toquest and
	/// tohelp set 1, 2, 3 and 4; SETUI_Update shows the quest gem label only while it is 3.
	/// </summary>
	[HideInInspector]
	public int UI_State_All;
	[HideInInspector]
	public int UI_State_All_Hero;
	/// <summary>
	/// Index into UI_INVEN_ALL_HERO and its tab backgrounds; every handler that opens a top-level
	/// view resets it to 0, and Select_Top_plus changes it.
	/// </summary>
	[HideInInspector]
	public int UI_State_All_Inven;
	
	/// <summary>
	/// Selected bottom tab; Select_Bot changes it only when a different tab is pressed.
	/// </summary>
	[HideInInspector]
	public int UI_State;
	[HideInInspector]
	public int UI_State_Hero;
	/// <summary>
	/// Shop and skill sub-tabs keep their choice across bottom-tab switches; Select_Bot resets the
	/// hero, power, artifact and armor sub-tabs to 0 when their tab is entered.
	/// </summary>
	private int UI_State_Power;
	private int UI_State_Shop;
	private int UI_State_Skill;
	private int UI_State_Artipact;

	private int UI_State_Armor;

	private int UI_State_Quest;

	public UILabel Label_Gold;
	public UILabel Label_Gem;
	public UILabel Label_Key;
	public UILabel Label_Bone;
	public UILabel Label_Potion;
	public UILabel Label_SoulStone;
	public UILabel Label_Honer;
	public UILabel Label_Gem_Quest;
	public UILabel Label_Key_Infor;
	
	public UILabel Label_Dps;
	
	public UILabel[]    Label_Name_Player;
	public UILabel[]    Label_Lv_Player;
	public UILabel[]    Label_Plus_Player;
	public UILabel[]    Label_Damage_Player;
	public UILabel[]    Label_Hp_Player;
	public UILabel[]    Label_As_Player;
	public UILabel[]    Label_Price_Upgrade_Player;
	public UISprite[]   Sprite_Button_Upgrade_Player;
	public GameObject       RedPoint_HeroUpgrade;
	public GameObject       RedPoint_HeroUpgrade_inbtn;
	
	public GameObject       BTN_VIDEO_SOULSTONE;
	public GameObject       BTN_SOULSTONE_INSHIP;
	public GameObject       BTN_SOULSTONE_LOCK_INSHIP;
	
	public GameObject[]   SelectedLanguage;

	/// <summary>
	/// Per-hero ability arrays at the current and next level, reassigned on each loop pass in
	/// CheckHeroData.
	/// </summary>
	private int[]  now_herodata= new int[4];
	private int[]  next_herodata= new int[4];
	
	/// <summary>
	/// Stream_Time collects Time.deltaTime until it passes Time_Repeat, which limits
	/// Check_Upgrade_Alpha to about twice a second.
	/// </summary>
	private float   Time_Repeat= 0.5f;
	private float   Stream_Time;
	
	public GameObject   OB_LOCK_ARTIPACT;

	public GameObject   OB_LOCK_ARMOR;

	public GameObject   OB_LOCK_DUNGEON;

	public Collider    Collider_ARTIPACT_Btn;	

	public Collider    Collider_ARMOR_Btn;	

	public Collider    Collider_DUNGEON_Btn;	

	public UILabel   Label_Lock_Artipact;
	public UILabel   Label_Lock_Armor;
	public UILabel   Label_Lock_Dungeon;
	/// <summary>
	/// The three *_btn_on flags mirror whether Check_Lock_Setting unlocked each menu, so other
	/// scripts can read them.
	/// </summary>
	[HideInInspector]
	public bool artipact_btn_on;

	[HideInInspector]
	public bool armor_btn_on;

	[HideInInspector]
	public bool dungeon_btn_on;
	
	public UILabel Label_Max_Soulstone;
	public UILabel Label_Max_Potion;
	public UILabel Label_Max_Dstone;

	public GameObject   UI_BOT_POS;

	// Use this for initialization
	
	void  Awake()
	{		
		// Assigned first so the static handle is valid as soon as this object wakes.
		instance= this;
		string_floor= DataTableManager.Instance.GetLanguageData(249);		
		SetUI_MAX_potion_soulstone();
		
		SetBanner_Pos_Setting();
	}
	
	public void  SetBanner_Pos_Setting()
	{		
		if(Singleton<DataManager>.Instance.gameData.INAPP[4]==0)
		{
			UI_BOT_POS.transform.localPosition= new Vector3(0f, 0f, 0f);
			
		}else
		{
			UI_BOT_POS.transform.localPosition= new Vector3(0f, 0f, 0f);		
		}		
	}
	
	/// <summary>
	/// Writes each maximum once with a "MAX " prefix; it must be called again if the DataBaseScript
	/// maxima change.
	/// </summary>
	public void  SetUI_MAX_potion_soulstone()
	{
		Label_Max_Soulstone.text= "MAX "+DataBaseScript.instance.Max_Soulstone();
		Label_Max_Potion.text= "MAX "+DataBaseScript.instance.Max_Potion();
		Label_Max_Dstone.text= "MAX "+DataBaseScript.instance.Max_Raid_Ticket();
	}
	
	/// <summary>
	/// Compares the deepest dungeon reached with each menu's required depth using a strict
	/// less-than. With NEED_ARMOR_BTN at 30, a MAX_DUNGEON of 29 keeps the armor menu locked and 30
	/// opens it. A locked menu shows its overlay, loses its button collider so taps do nothing, and
	/// clears its flag. The lock text is language entry 58, then the threshold, then entry 249.
	/// </summary>
	public     void   Check_Lock_Setting()
	{		
		int   dungeon_ex;		
		dungeon_ex= Singleton<DataManager>.Instance.gameData.MAX_DUNGEON;	
		
		Label_Lock_Artipact.text= DataTableManager.Instance.GetLanguageData(58)+ ""+DataBaseScript.instance.NEED_ARTIPACT_BTN+DataTableManager.Instance.GetLanguageData(249);
		
		Label_Lock_Armor.text= DataTableManager.Instance.GetLanguageData(58)+ ""+DataBaseScript.instance.NEED_ARMOR_BTN+DataTableManager.Instance.GetLanguageData(249);
		
		Label_Lock_Dungeon.text= DataTableManager.Instance.GetLanguageData(58)+ ""+DataBaseScript.instance.NEED_DUNGEON_BTN+DataTableManager.Instance.GetLanguageData(249);
		
		if(dungeon_ex< DataBaseScript.instance.NEED_ARTIPACT_BTN)
		{
			OB_LOCK_ARTIPACT.SetActive(true);
			Collider_ARTIPACT_Btn.enabled= false;
			artipact_btn_on= false;			
		}else
		{
			OB_LOCK_ARTIPACT.SetActive(false);
			Collider_ARTIPACT_Btn.enabled= true;
			artipact_btn_on= true;			
		}
		
		if(dungeon_ex< DataBaseScript.instance.NEED_ARMOR_BTN)
		{
			OB_LOCK_ARMOR.SetActive(true);
			Collider_ARMOR_Btn.enabled= false;
			armor_btn_on= false;			
		}else
		{
			OB_LOCK_ARMOR.SetActive(false);
			Collider_ARMOR_Btn.enabled= true;			
			armor_btn_on= true;
		}
		
		if(dungeon_ex< DataBaseScript.instance.NEED_DUNGEON_BTN)
		{
			OB_LOCK_DUNGEON.SetActive(true);
			Collider_DUNGEON_Btn.enabled= false;
			dungeon_btn_on= false;			
			
		}else
		{
			OB_LOCK_DUNGEON.SetActive(false);
			Collider_DUNGEON_Btn.enabled= true;
			dungeon_btn_on= true;						
		}		
	}
	
	
	/// <summary>
	/// Activates only the marker whose index equals the saved "Language" preference, which is 0
	/// when unset, so that preference must be a valid index into SelectedLanguage.
	/// </summary>
	void  SetLanguage_Selected()
	{
		int number;
		number= PlayerPrefs.GetInt("Language");		
		for(int  i= 0; i< SelectedLanguage.Length; i++)
		{
			SelectedLanguage[i].SetActive(false);
		}
		SelectedLanguage[number].SetActive(true);		
	}
	
	/// <summary>
	/// The shop starts on its fourth sub-panel (index 3) and every other group on its first; the
	/// fields are set before SETUI because it reads them all.
	/// </summary>
	void  Start () 
	{
		UI_State_All= 0;
		UI_State= 0;		
		UI_State_Hero= 0;
		UI_State_Power= 0;
		UI_State_Shop= 3;
		UI_State_Skill= 0;
		UI_State_Artipact= 0;
		
		UI_State_Armor= 0;

		UI_State_Quest= 0;
		
		UI_State_All_Inven= 0;
		
		SETUI();
		
		SetLanguage_Selected();		
		Check_Lock_Setting();	
	}
	
	
	/// <summary>
	/// Rebuilds every panel group from the state fields, not just the one that changed. For each
	/// group it deactivates all panels and whitens every tab background, then activates the
	/// selected panel and turns its tab green. Each state index must lie within its array, because
	/// the selected entry is indexed directly. It also refreshes the help arrows and the page
	/// label.
	/// </summary>
	public  void  SETUI ()
	{		
		for(int i=0; i< Sprite_Inven_Background.Length; i++)
		{
			Sprite_Inven_Background[i].color= Color.white;
		}
		Sprite_Inven_Background[UI_State].color= Color.green;
		for(int i= 0; i< UI_INVEN.Length; i++)
		{
			UI_INVEN[i].SetActive(false);
		}
		UI_INVEN[UI_State].SetActive(true);
		for(int i=0; i< UI_INVEN_SHOP.Length; i++)
		{
			UI_INVEN_SHOP[i].SetActive(false);
			Sprite_Inven_Shop_Background[i].color= Color.white;
		}
		
		UI_INVEN_SHOP[UI_State_Shop].SetActive(true);
		Sprite_Inven_Shop_Background[UI_State_Shop].color= Color.green;
		for(int i=0; i< UI_INVEN_SKILL.Length; i++)
		{
			UI_INVEN_SKILL[i].SetActive(false);
			Sprite_Inven_Skill_Background[i].color= Color.white;
		}
		UI_INVEN_SKILL[UI_State_Skill].SetActive(true);
		Sprite_Inven_Skill_Background[UI_State_Skill].color= Color.green;
		
		
		
		for(int i=0; i< UI_INVEN_HERO.Length; i++)
		{
			UI_INVEN_HERO[i].SetActive(false);
			Sprite_Inven_Hero_Background[i].color= Color.white;
		}
		UI_INVEN_HERO[UI_State_Hero].SetActive(true);
		Sprite_Inven_Hero_Background[UI_State_Hero].color= Color.green;
		
		for(int i=0; i< UI_INVEN_POWER.Length; i++)
		{
			UI_INVEN_POWER[i].SetActive(false);
			Sprite_Inven_Power_Background[i].color= Color.white;
		}
		UI_INVEN_POWER[UI_State_Power].SetActive(true);
		Sprite_Inven_Power_Background[UI_State_Power].color= Color.green;
		for(int i=0; i< UI_INVEN_ARTIPACT.Length; i++)
		{
			UI_INVEN_ARTIPACT[i].SetActive(false);
			Sprite_Inven_Artipact_Background[i].color= Color.white;
		}
		UI_INVEN_ARTIPACT[UI_State_Artipact].SetActive(true);
		Sprite_Inven_Artipact_Background[UI_State_Artipact].color= Color.green;
		
		for(int i=0; i< UI_INVEN_ARMOR.Length; i++)
		{
			UI_INVEN_ARMOR[i].SetActive(false);
			Sprite_Inven_Armor_Background[i].color= Color.white;
		}
		UI_INVEN_ARMOR[UI_State_Armor].SetActive(true);
		Sprite_Inven_Armor_Background[UI_State_Armor].color= Color.green;
		
		
		for(int i=0; i< UI_INVEN_ALL.Length; i++)
		{
			UI_INVEN_ALL[i].SetActive(false);			
		}		
		UI_INVEN_ALL[UI_State_All].SetActive(true);

		for(int i=0; i< UI_INVEN_ALL_HELP_INVEN.Length; i++)
		{
			UI_INVEN_ALL_HELP_INVEN[i].SetActive(false);		
		}		
		UI_INVEN_ALL_HELP_INVEN[UI_Inven_all_help_state].SetActive(true);		
		
		Check_Help_RL_Btn();

		for(int i=0; i< UI_INVEN_ALL_HERO.Length; i++)
		{
			UI_INVEN_ALL_HERO[i].SetActive(false);	
			Sprite_Inven_HeroPlus_Background[i].color= Color.white;
		}				
		UI_INVEN_ALL_HERO[UI_State_All_Inven].SetActive(true);		
		Sprite_Inven_HeroPlus_Background[UI_State_All_Inven].color= Color.green;

		for(int i=0; i< UI_INVEN_ALL_QUEST.Length; i++)
		{
			UI_INVEN_ALL_QUEST[i].SetActive(false);
			Sprite_Inven_Quest_Background[i].color= Color.white;
		}		
		UI_INVEN_ALL_QUEST[UI_State_Quest].SetActive(true);		
		Sprite_Inven_Quest_Background[UI_State_Quest].color= Color.green;
	}
	
	
	/// <summary>
	/// The left arrow shows on every page after the first, and on the last page the right arrow is
	/// swapped for OB_BTN_HELP_RIGHT_X. With five pages and state 4, the left arrow shows, the
	/// right arrow hides, OB_BTN_HELP_RIGHT_X shows and the label reads "( 5 / 5 )".
	/// </summary>
	private   void     Check_Help_RL_Btn()
	{
		if(UI_Inven_all_help_state> 0)
		{
			OB_BTN_HELP_LEFT.SetActive(true);			
		}else
		{
			OB_BTN_HELP_LEFT.SetActive(false);			
		}		
		
		if(UI_Inven_all_help_state < UI_INVEN_ALL_HELP_INVEN.Length-1)
		{
			OB_BTN_HELP_RIGHT.SetActive(true);  
			OB_BTN_HELP_RIGHT_X.SetActive(false);			
		}else
		{
			OB_BTN_HELP_RIGHT.SetActive(false);
		    OB_BTN_HELP_RIGHT_X.SetActive(true);
		}
		
		Label_Help_Numb.text= "( "+ (UI_Inven_all_help_state+1) +" / "+ UI_INVEN_ALL_HELP_INVEN.Length+ " )";
	}
	
	
	/// <summary>
	/// Labels refresh every frame, but the upgrade-button check runs only once the timer passes 0.5
	/// s; the timer then restarts at 0 and drops the excess. At 60 fps, about 0.0167 s per frame,
	/// the check runs roughly once every 32 frames.
	/// </summary>
	void   Update()
	{		
		SETUI_Update();	
		
		if(Time_Repeat < Stream_Time)
		{			
			Check_Upgrade_Alpha();			
			Stream_Time= 0f;
			
		}else
		{
			Stream_Time+= Time.deltaTime;
		}
	}
	
	
	/// <summary>
	/// Large amounts are formatted through Get_String_Number_Gold, while potion and soul-stone
	/// counts are shown raw.
	/// </summary>
	private   void    SETUI_Update()
	{		              
		Label_DungeonNum.text= DataTableManager.Instance.GetLanguageData(185) +" "+ Game_Script.instance.NowWave + string_floor; 		             
		Label_Gold.text=        ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.GOLD);		
		Label_Gem.text=         ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.GEM);
		Label_Bone.text=        ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.BONE);		
		Label_Key.text=         ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.KEY);
		Label_Potion.text=      ""+Game_Script.instance.POTION;
		Label_SoulStone.text=   ""+Game_Script.instance.SoulStone;		
		Label_Dps.text= DataTableManager.Instance.GetLanguageData(186)+ " : "+DataBaseScript.instance.Get_String_Number_Gold(DataBaseScript.instance.GetDps());
		Label_Honer.text=       ""+ DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.HONER);
		Label_Key_Infor.text=   ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.KEY);		
		
		// The gem count on the quest view updates only while that view (UI_State_All 3) is open.
		if(UI_State_All== 3)
		{
			Label_Gem_Quest.text= ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.GEM);			
		}		
		
		for(int i=0; i< 5; i++)
		{
			Label_Material_Armor[i].text= ""+ Game_Script.instance.Material_Armor[i];
		}		
	}
	
	
	/// <summary>
	/// Update does not call this, so hero labels change only when another script calls it after
	/// levels, plus values or prices change. Names come from language data entries 1 to 5 in hero
	/// order.
	/// </summary>
	public void   CheckHeroData()
	{
		Label_Name_Player[0].text= ""+DataTableManager.Instance.GetLanguageData_Data(1);
		Label_Name_Player[1].text= ""+DataTableManager.Instance.GetLanguageData_Data(2);
		Label_Name_Player[2].text= ""+DataTableManager.Instance.GetLanguageData_Data(3);
		Label_Name_Player[3].text= ""+DataTableManager.Instance.GetLanguageData_Data(4);
		Label_Name_Player[4].text= ""+DataTableManager.Instance.GetLanguageData_Data(5);
		
		
		for(int   i=0; i< 5; i++)
		{			
			// Level M_Lv+1 supplies the preview: element 0 feeds the damage label, element 2 the
			// HP label and element 1 the As label, which is left unformatted.
			now_herodata= DataBaseScript.instance.GetHeroData_JustAbility(i, Game_Script.instance.Player_Data[i].M_Lv);
			next_herodata= DataBaseScript.instance.GetHeroData_JustAbility(i, Game_Script.instance.Player_Data[i].M_Lv+1);
			
			Label_Lv_Player[i].text= "LV."+Game_Script.instance.Player_Data[i].M_Lv;
			
			if(Singleton<DataManager>.Instance.gameData.HeroPlus[i] == 0)
			{
				Label_Plus_Player[i].text= "";
				
			}else
			{
				Label_Plus_Player[i].text= "+"+Singleton<DataManager>.Instance.gameData.HeroPlus[i];
			}
			
			
			// [99ff00] and [-] are NGUI color tags that tint only the next-level value.
			Label_Damage_Player[i].text= ""+DataBaseScript.instance.Get_String_Number_Gold(now_herodata[0])+" -> [99ff00]"+DataBaseScript.instance.Get_String_Number_Gold(next_herodata[0])+"[-]";				
			Label_Hp_Player[i].text= ""+DataBaseScript.instance.Get_String_Number_Gold(now_herodata[2])+" -> [99ff00]"+DataBaseScript.instance.Get_String_Number_Gold(next_herodata[2])+"[-]";
			Label_As_Player[i].text= ""+now_herodata[1];
			Label_Price_Upgrade_Player[i].text= ""+DataBaseScript.instance.Get_String_Number_Gold(Game_Script.instance.Player_Data[i].Price_Upgrade);
		}
	}

	/// <summary>
	/// Both red dots are cleared first, then turned on by any hero whose price does not exceed
	/// current gold, so a price equal to gold counts as affordable. With 100 gold and prices of 50
	/// and 200, the first button is opaque, the second is at alpha 0.3, and the dots are on.
	/// </summary>
	private    void    Check_Upgrade_Alpha()
	{
		RedPoint_HeroUpgrade.SetActive(false);
		RedPoint_HeroUpgrade_inbtn.SetActive(false);
		
		for(int   i=0; i< 5; i++)
		{
			if(Game_Script.instance.Player_Data[i].Price_Upgrade > Game_Script.instance.GOLD)
			{
				Sprite_Button_Upgrade_Player[i].alpha= 0.3f;
				
			}else
			{
				Sprite_Button_Upgrade_Player[i].alpha= 1f;
				RedPoint_HeroUpgrade.SetActive(true);	
				RedPoint_HeroUpgrade_inbtn.SetActive(true);	
			}
		}		
	}

	/// <summary>
	/// Each Select_Top_* handler stores one sub-tab index, rebuilds through SETUI and plays sound
	/// 0.
	/// </summary>
	private  void  Select_Top_Hero(  int  getsts_int_)
	{	
		UI_State_Hero  =  getsts_int_  ;		
		SETUI(); 		
		
		EffectManager.instance.AudioPlay( 0 );
	}
	
	private  void  Select_Top_POWER(  int  getsts_int_)
	{	
		UI_State_Power  =  getsts_int_  ;		
		SETUI(); 						
		EffectManager.instance.AudioPlay( 0 );		
	}
	
	/// <summary>
	/// After the rebuild, sub-panel 2 also runs Tapjoy_Script.Set_Tapjoy and sub-panel 4 refreshes
	/// the potion buy button.
	/// </summary>
	private  void  Select_Top_Shop(  int  getsts_int_)
	{	
		UI_State_Shop  =  getsts_int_  ;		
		SETUI(); 				
		
		if(getsts_int_== 2)
		{
			Tapjoy_Script.instance.Set_Tapjoy();
		}		
		
		if(getsts_int_== 4)
		{
			Potion_Script.instance.CheckBuyBtn();
		}
		
		EffectManager.instance.AudioPlay( 0 );		
	}
	
	private  void  Select_Top_Skill(  int  getstskill_int_)
	{	
		UI_State_Skill  =  getstskill_int_  ;		
		SETUI(); 					
		EffectManager.instance.AudioPlay( 0 );		
	}
	
	private  void  Select_Top_Artifact(  int  getsts_int_)
	{	
		UI_State_Artipact  =  getsts_int_  ;		
		SETUI(); 					
		EffectManager.instance.AudioPlay( 0 );		
	}

	private  void  Select_Top_Armor(  int  get_int_)
	{	
		UI_State_Armor  =  get_int_  ;		
		SETUI(); 					
		EffectManager.instance.AudioPlay( 0 );		
	}

	/// <summary>
	/// Shop gold values refresh on every press, but the rest runs only for a different tab.
	/// Entering tab 0, 1, 3 or 5 resets that tab's sub-tab to 0 before SETUI, and tab 3 then
	/// rebuilds the artifact UI. Every real switch calls FullAD_Ingame.ShowAds, while pressing the
	/// current tab only plays the sound.
	/// </summary>
	private  void  Select_Bot(  int  getsb_int_)
	{
		Shop_Script_InGame.instance.SetGoldValue();		

		if(getsb_int_!= UI_State)
		{			
			if(getsb_int_== 0)
			{
				UI_State_Hero= 0;	
			}			
			if(getsb_int_== 1)
			{
				UI_State_Power= 0;
			}			
			if(getsb_int_== 3)
			{
				UI_State_Artipact= 0;
			}

			if(getsb_int_== 5)
			{
				UI_State_Armor= 0;
			}		
			
			UI_State  =  getsb_int_  ;		
			SETUI(); 
			
			if(getsb_int_== 3)
			{
				Game_Script_Artipact.instance.Set_ArtiUI();
			}			
			FullAD_Ingame.instance.ShowAds();			
		}
		EffectManager.instance.AudioPlay( 0 );		
	}	
	
	/// <summary>
	/// Grants 3 soul stones through GET_SoulStone.
	/// </summary>
	public void     ViewEnd_soulstone()
	{
		GET_SoulStone(3);
	}
	
	/// <summary>
	/// Below the maximum, the video button and in-shop button show and the lock hides; at or above
	/// it, the reverse.
	/// </summary>
	public    void      SetUI_RecoveryVideo()
	{		
		if(Game_Script.instance.SoulStone< DataBaseScript.instance.Max_Soulstone())
		{
			BTN_VIDEO_SOULSTONE.SetActive(true);
			
			BTN_SOULSTONE_INSHIP.SetActive(true);
			BTN_SOULSTONE_LOCK_INSHIP.SetActive(false);
			
		}else
		{
			BTN_VIDEO_SOULSTONE.SetActive(false);
			
			BTN_SOULSTONE_INSHIP.SetActive(false);
			BTN_SOULSTONE_LOCK_INSHIP.SetActive(true);
		}		
	}
	
	/// <summary>
	/// Adds the stones, clamps to the maximum, saves, then refreshes the buttons. With a maximum of
	/// 10 and 9 held, adding 3 gives 12, which is clamped to 10, so the video button hides and the
	/// lock shows.
	/// </summary>
	public       void   GET_SoulStone(int    g_ss_)
	{
		Game_Script.instance.SoulStone+= g_ss_;		
		
		if(Game_Script.instance.SoulStone > DataBaseScript.instance.Max_Soulstone())
		{
			Game_Script.instance.SoulStone= DataBaseScript.instance.Max_Soulstone();
		}		
		
		Game_Script.instance.PLAYDATASAVE();				
		SetUI_RecoveryVideo();
		
		EffectManager.instance.AudioPlay( 1 );
	}
	
	
	/// <summary>
	/// Clears Popup_State, records the hero and opens view 1 on its first inner tab; only after
	/// SETUI does Plus_Script fill the panel for that hero.
	/// </summary>
	private void    tocharinfor( int   c_num_)
	{
		Game_Script.instance.Popup_State  =  0  ;		
		UI_State_All_Hero= c_num_;
		
		UI_State_All_Inven= 0;
		
		UI_State_All  =  1  ;		
		SETUI(); 		
		
		Plus_Script.instance.SetUI_IN_Plus(c_num_);
		
		EffectManager.instance.AudioPlay( 0 );
	}	

	/// <summary>
	/// Selects a quest sub-panel; unlike toquest it has no guard.
	/// </summary>
	private void    to_quest( int   q_num_)
	{
		UI_State_Quest= q_num_;		
		SETUI(); 
		
		EffectManager.instance.AudioPlay( 0 );
	}	
	
	/// <summary>
	/// Opens the quest view only from the main view with no popup, so it cannot stack on another
	/// top-level view.
	/// </summary>
	private void   toquest()
	{	
		if(Game_Script.instance.Popup_State  ==  0    &&    UI_State_All  ==  0  )
		{
			UI_State_All_Inven= 0;			
			UI_State_All  =  3  ;			
			SETUI();		
			EffectManager.instance.AudioPlay( 0 );
		}
	}	
	
	/// <summary>
	/// Unlike toquest, this does not require the main view. It freezes game time with a timeScale
	/// of 0, which tox_help restores, and always starts at page 0.
	/// </summary>
	public void   tohelp()
	{	
		if(Game_Script.instance.Popup_State  ==  0)
		{
			Time.timeScale = 0;
			UI_State_All_Inven= 0;
			UI_State_All  =  4  ;
			UI_Inven_all_help_state= 0;
			SETUI();
			EffectManager.instance.AudioPlay( 0 );
		}
	}
	
	/// <summary>
	/// Opens view 2 under the same guard as toquest.
	/// </summary>
	private void   topause_new()
	{
		if(Game_Script.instance.Popup_State  ==  0   &&    UI_State_All  ==  0   )
		{
			Game_Script.instance.Popup_State  =  0  ;
			UI_State_All_Inven= 0;		
			UI_State_All  =  2  ;
			
			SETUI();
			EffectManager.instance.AudioPlay( 0 );
		}
	}	
	
	/// <summary>
	/// Returns to the main view without touching the time scale or the inner tab.
	/// </summary>
	public void   tox_charinfor()
	{	
		UI_State_All  =  0  ;		
		SETUI();		
		EffectManager.instance.AudioPlay( 0 );		
	}

	/// <summary>
	/// Restores time through Game_Script_Artipact.SetTimeScale and stores HELP as 1 in PlayerPrefs.
	/// </summary>
	private void  tox_help()
	{	
		Game_Script_Artipact.instance.SetTimeScale();
		UI_State_All  =  0  ;		
		SETUI();
		
		EffectManager.instance.AudioPlay( 0 );
		
		PlayerPrefs.SetInt( "HELP" , 1 );
	}
	
	/// <summary>
	/// Index 1 first prepares the special panel through Plus_Script, and then the inner tab
	/// switches.
	/// </summary>
	private void   Select_Top_plus(  int   plusnum_)
	{
		if(plusnum_== 1)
		{
			Plus_Script.instance.Set_UI_Speacial();
		}
		
		UI_State_All_Inven= plusnum_;		
		SETUI(); 
		EffectManager.instance.AudioPlay( 0 );
	}	
	
	
	
	/// <summary>
	/// Steps one page at a time; Check_Help_RL_Btn keeps the index in range by hiding the left
	/// arrow on the first page and the right arrow on the last.
	/// </summary>
	private void   toright_help()
	{
		UI_Inven_all_help_state  ++  ;		
		SETUI();		
		EffectManager.instance.AudioPlay( 0 );
	}
	
	private void   toleft_help()
	{	
		UI_Inven_all_help_state  --  ;		
		SETUI();		
		EffectManager.instance.AudioPlay( 0 );
	}
}
