/*
 * Shows one hero's plus level, stat breakdown and special abilities, and spends currency to raise
 * them. SetUI_IN_Plus stores the chosen hero index in HeroNumb_private, which upgrade_plus,
 * Buy_Openability and Set_UI_Speacial later read, so a hero must be shown before those act on it.
 * upgrade_plus spends KEY to raise HeroPlus and then redraws through SetUI_IN_Plus.
 * Buy_Openability spends HONER, rolls a special with GET_SPEACIAL_PASSIVE, saves, opens a result
 * popup and rebuilds the SP_VALUE and SP_BOOL tables, which Set_SP_Value flattens from the five
 * heroes' four-slot saved data.
 */
using UnityEngine;

// 스크립트 설명 : 영웅들의 플러스값과 특수효과를 위한 스크립트로 기능으로서는 영웅의 해방포인트를 획득해서 각 영웅에게 배정한다.
public class Plus_Script : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the latest instance so other scripts can reach this panel.
	/// </summary>
	static public Plus_Script instance = null;
		
	public UILabel       Label_Name,Label_Lv,Label_Plus;
    public UISprite      Sprite_Hero;
    public UISprite      Sprite_Flame_Hero;
    public UISprite      Sprite_Flame_Hero_bg;
    public GameObject    Ob_Star;
    public UILabel       Label_Damage, Label_Health, Label_At_speed;
    public UILabel[]     Label_PlusData = new UILabel[10];
    public UISprite[]    Sprite_Flame_Plus = new UISprite[10];
	public UILabel       Label_Price_Upgrade;
	/// <summary>
	/// Cached by SetUI_IN_Plus from the current plus level; upgrade_plus charges this value, so it
	/// is the price as of the last redraw.
	/// </summary>
	private int          Price_Upgrade;
	public UISprite      Sprite_Upgradebtn_Alpha;
	/// <summary>
	/// Index of the shown hero, 0 to 4 in the switches below; set by SetUI_IN_Plus and read by the
	/// purchase, upgrade and panel methods.
	/// </summary>
	private int          HeroNumb_private;

	
// SPEACIAL_Part  ------------------------------------
	public GameObject[] INVEN_Speacial;

	/// <summary>
	/// SP_VALUE and SP_BOOL are indexed hero*4 + slot, so hero 2 slot 1 is entry 9; both are filled
	/// by Set_SP_Value.
	/// </summary>
	public int[] SP_VALUE = new int[20];
	public bool[] SP_BOOL = new bool[20];

	/// <summary>
	/// Results of the last GET_SPEACIAL_PASSIVE roll: slot 0 to 3, outcome type (0 newly unlocked,
	/// 1 levelled up, 2 already at max), and the slot's level afterwards.
	/// </summary>
	private int SP_GETNUMB_, SP_buy_sp_type, SP_LV_;
	public GameObject UI_SP_BUY;
	
	void Awake(){
	
		instance = this;
		
		HeroNumb_private = 0;

		// Built once at load from saved data; Buy_Openability rebuilds it after each purchase.
		Set_SP_Value();
		
		
	}
	// Use this for initialization
	void Start () {
		
		Set_UI_Speacial();
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Buy_Openability(){


		// The comparison uses >=, so exactly enough HONER is accepted; with too little, nothing
		// happens.
		if(Game_Script.instance.HONER >= DataBaseScript.instance.PRICE_SPEACIAL_OPEN)
		{
			Game_Script.instance.HONER -= DataBaseScript.instance.PRICE_SPEACIAL_OPEN;

			//능력을 배정
			GET_SPEACIAL_PASSIVE();
			//저장
			Game_Script.instance.PLAYDATASAVE();
			//능력 보여줘야함.
			GameObject obj = Instantiate(UI_SP_BUY)as GameObject;
            // SendMessage carries one argument, so hero, slot, outcome type and level travel to
            // the popup as a single four-int array.
            obj.SendMessage("SetUI_SP" , new int[4]{HeroNumb_private,SP_GETNUMB_,SP_buy_sp_type,SP_LV_});
			
			Set_UI_Speacial();

			UIEF_W_Script.instance.Make_UI_Effect(0);

			// Rebuilt after the roll so SP_VALUE and SP_BOOL include the new level.
			Set_SP_Value();
		}
	}


	//랜덤으로 능력을 준다.
	private void GET_SPEACIAL_PASSIVE(){
		
		
	
		// Unity's integer Random.Range excludes the maximum, so the slot is 0 to 3, matching the
		// four entries per hero.
		SP_GETNUMB_ = Random.Range(0,4);
	
		SP_buy_sp_type = 0;

		// Each case applies the same rule to that hero's own arrays: a locked slot is unlocked
		// without changing its level (type 0), an unlocked slot below MAX_SPEACIAL_LV gains one
		// level (type 1), a slot at the cap stays as is (type 2). With a cap of 5, a slot at 5
		// yields type 2 and SP_LV_ 5.
		switch(HeroNumb_private){
		
			case 0:
				if(Singleton<DataManager>.Instance.gameData.Sp_1_bool[SP_GETNUMB_]){
				
					if(Singleton<DataManager>.Instance.gameData.Sp_1[SP_GETNUMB_] < DataBaseScript.instance.MAX_SPEACIAL_LV)
                    {
                        Singleton<DataManager>.Instance.gameData.Sp_1[SP_GETNUMB_] += 1;
						SP_buy_sp_type = 1;
					}else{
						//레벨만땅찍힘
						SP_buy_sp_type = 2;
					}
				}else{
                    Singleton<DataManager>.Instance.gameData.Sp_1_bool[SP_GETNUMB_] = true;
					SP_buy_sp_type = 0;
				}
                // Read after any increment, so SP_LV_ is the level the slot now has.
                SP_LV_ = Singleton<DataManager>.Instance.gameData.Sp_1[SP_GETNUMB_];
				break;
			
			case 1:
				if(Singleton<DataManager>.Instance.gameData.Sp_2_bool[SP_GETNUMB_]){
				
                    if (Singleton<DataManager>.Instance.gameData.Sp_2[SP_GETNUMB_] < DataBaseScript.instance.MAX_SPEACIAL_LV)
                    {
                        Singleton<DataManager>.Instance.gameData.Sp_2[SP_GETNUMB_] += 1;
						SP_buy_sp_type = 1;
					}else{
						//레벨만땅찍힘
						SP_buy_sp_type = 2;
					}
				}else{
                    Singleton<DataManager>.Instance.gameData.Sp_2_bool[SP_GETNUMB_] = true;
					SP_buy_sp_type = 0;
				}
                SP_LV_ = Singleton<DataManager>.Instance.gameData.Sp_2[SP_GETNUMB_];
				break;

			case 2:	
				if(Singleton<DataManager>.Instance.gameData.Sp_3_bool[SP_GETNUMB_]){
				
                    if (Singleton<DataManager>.Instance.gameData.Sp_3[SP_GETNUMB_] < DataBaseScript.instance.MAX_SPEACIAL_LV)
                    {
                        Singleton<DataManager>.Instance.gameData.Sp_3[SP_GETNUMB_] += 1;
						SP_buy_sp_type = 1;
					}else{
						//레벨만땅찍힘
						SP_buy_sp_type = 2;
					}
				}else{
                    Singleton<DataManager>.Instance.gameData.Sp_3_bool[SP_GETNUMB_] = true;
					SP_buy_sp_type = 0;
				}
                SP_LV_ = Singleton<DataManager>.Instance.gameData.Sp_3[SP_GETNUMB_];
				break;

			case 3:
				if(Singleton<DataManager>.Instance.gameData.Sp_4_bool[SP_GETNUMB_]){
				
                    if (Singleton<DataManager>.Instance.gameData.Sp_4[SP_GETNUMB_] < DataBaseScript.instance.MAX_SPEACIAL_LV)
                    {
                        Singleton<DataManager>.Instance.gameData.Sp_4[SP_GETNUMB_] += 1;
						SP_buy_sp_type = 1;
					}else{
						//레벨만땅찍힘
						SP_buy_sp_type = 2;
					}
				}else{
                    Singleton<DataManager>.Instance.gameData.Sp_4_bool[SP_GETNUMB_] = true;
					SP_buy_sp_type = 0;
				}
                SP_LV_ = Singleton<DataManager>.Instance.gameData.Sp_4[SP_GETNUMB_];
				break;

			case 4:
				if(Singleton<DataManager>.Instance.gameData.Sp_5_bool[SP_GETNUMB_]){
				
                    if (Singleton<DataManager>.Instance.gameData.Sp_5[SP_GETNUMB_] < DataBaseScript.instance.MAX_SPEACIAL_LV)
                    {
                        Singleton<DataManager>.Instance.gameData.Sp_5[SP_GETNUMB_] += 1;
						SP_buy_sp_type = 1;
					}else{
						//레벨만땅찍힘
						SP_buy_sp_type = 2;
					}
				}else{
                    Singleton<DataManager>.Instance.gameData.Sp_5_bool[SP_GETNUMB_] = true;
					SP_buy_sp_type = 0;
				}
                SP_LV_ = Singleton<DataManager>.Instance.gameData.Sp_5[SP_GETNUMB_];
				break;
			
		}
		
	}
	
	//자신의 스페셜인벤을 오픈해준다.
	public void Set_UI_Speacial(){
	
		//다 끄고
		for(int i = 0; i< INVEN_Speacial.Length ; i++){
		
			// Every panel is hidden first so only the current hero's panel stays visible;
			// INVEN_Speacial needs at least HeroNumb_private+1 entries.
			INVEN_Speacial[i].SetActive(false);
		}
	
		//쳌해서
		INVEN_Speacial[HeroNumb_private].SetActive(true);
	}
	
	/// <summary>
	/// Each slot's saved level is turned into its effect value by DataBaseScript; the first
	/// argument is the hero index, the second the slot.
	/// </summary>
	public void Set_SP_Value(){
		
		
		//레벨만큼 algo에서 gamedata 최신화를 받고 해당 값 입력
		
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
		
		
		// The unlock flags are copied in the same hero*4 + slot order as SP_VALUE.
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
// SPEACIAL_Part   -------------------------------------
	
	
	void upgrade_plus(){

		// KEY must cover the price cached at the last SetUI_IN_Plus. On success the plus goes up
		// by one, the game saves, that hero's stats are recomputed and the hero data is rechecked.
		if(Price_Upgrade<= Game_Script.instance.KEY){

			Game_Script.instance.KEY -= Price_Upgrade;
			Singleton<DataManager>.Instance.gameData.HeroPlus[HeroNumb_private] += 1;
			Game_Script.instance.PLAYDATASAVE();

			Game_Script.instance.SetHeroData_One(HeroNumb_private);

			EffectManager.instance.AudioPlay(4);
			UIEF_W_Script.instance.Make_UI_Effect(0);
					
			Game_Script_UI.instance.CheckHeroData();
			
		}else{
			//업그레이드 불가
		}
		// Runs whether or not the upgrade happened, so the labels, price and button alpha reflect
		// the current KEY.
		SetUI_IN_Plus(HeroNumb_private);
		
	}
	
	
	//UIN_Plus 에 영웅의 해방포인트를 보여준다.
	public void SetUI_IN_Plus(int heronumb_)
	{
		
		//자신의 히어로 번호
		HeroNumb_private = heronumb_;
	
		//영웅의 성급
		int rank = Singleton<DataManager>.Instance.gameData.HeroRank[heronumb_];
		//영웅의 해방포인트
		int plus = Singleton<DataManager>.Instance.gameData.HeroPlus[heronumb_];
		
		// Language entries are offset by one from the hero index.
		Label_Name.text    = ""+DataTableManager.Instance.GetLanguageData_Data(heronumb_+1);
		Label_Lv.text      = "LV."+Singleton<DataManager>.Instance.gameData.HeroLv[heronumb_];
		Label_Plus.text    = "+" + Singleton<DataManager>.Instance.gameData.HeroPlus[heronumb_];
		

        
		// HD[0] feeds the damage label, HD[1] attack speed and HD[2] health, as the label lines
		// below show.
		int[] HD = DataBaseScript.instance.GetHeroData_JustAbility(heronumb_, Singleton<DataManager>.Instance.gameData.HeroLv[heronumb_]);
		// Percent bonuses are base × percent × 0.01, truncated toward zero; HD[0] 250 with a 12
		// percent plus bonus gives 30.
		int addeddamage = (int)((float)HD[0] * (float)DataBaseScript.instance.Get_Plus_Normal_Ability(plus)[0] * 0.01f);
		int addedhealth = (int)((float)HD[2] * (float)DataBaseScript.instance.Get_Plus_Normal_Ability(plus)[1] * 0.01f);
        
        //버프적용
		int asset_1 = (int)((float)HD[0] * (float)DataBaseScript.instance.GetAdded_Data()[1] * 0.01f);
		// The pink buff uses GetAdded_Data index 1 for damage, 2 for health and 3 for attack
		// speed, with the same percent formula.
		int asset_2 = (int)((float)HD[2] * (float)DataBaseScript.instance.GetAdded_Data()[2] * 0.01f);

		int asset_3 = (int)((float)HD[1] * (float)DataBaseScript.instance.GetAdded_Data()[3] * 0.01f);

		// These four stay a single space and are concatenated into the labels as spacers.
		string damagep = " ";
		string healthp = " ";
		string atpdp = " ";
		string atspeedp = " ";

		int spmn_0 = 0;
		int spmn_1 = 0;
		int spmn_2 = 0;
		
		// Rank-scaled bonus on one stat per hero: the GetArmorAbilty_ fraction times 100 is
		// truncated to a percent, then multiplied by rank. A fraction of 0.05 gives 5, and rank 3
		// makes 15 percent. Hero 3 gets none, and rank 0 gives zero.
		switch(heronumb_){
		
		case 0:
			spmn_0 = 0;
			
			spmn_1 = (int)(DataBaseScript.instance.GetArmorAbilty_(0)[2]*100f)*rank;
			
			spmn_2 = 0;
			break;
			
		case 1:
			spmn_0 =  0;
			
			spmn_1 = 0;
			
			spmn_2 = (int)(DataBaseScript.instance.GetArmorAbilty_(1)[1]*100f)*rank;
			break;
			
		case 2:
			spmn_0 =  (int)(DataBaseScript.instance.GetArmorAbilty_(2)[0]*100f)*rank;
			
			spmn_1 = 0;
			
			spmn_2 = 0;
			break;
			
		case 3:
			spmn_0 = 0;

			spmn_1 = 0;
			
			spmn_2 = 0;
			break;
			
		case 4:
			spmn_0 =  0;
			
		    spmn_1 = (int)(DataBaseScript.instance.GetArmorAbilty_(4)[2]*100f)*rank;
			
			spmn_2 = 0;
			break;
			
		}
		
		int spmn_0_t = (int)((float)HD[0] * (float)spmn_0 * 0.01f);
		int spmn_1_t = (int)((float)HD[2] * (float)spmn_1 * 0.01f);
		int spmn_2_t = (int)((float)HD[1] * (float)spmn_2 * 0.01f);
		
		
		string sp_0 = " ";
		string sp_1 = " ";
		string sp_2 = " ";
		// These test the percent, not the amount, so a nonzero percent still shows a segment even
		// when its truncated amount is 0.
		if(spmn_0 == 0)
		{
			sp_0 = "";
		}else{
			sp_0 = " +[FFFF66] "+spmn_0_t+" [-]";
		}
		if(spmn_1 == 0)
		{
			sp_1 = "";
		}else{
			sp_1 = " +[FFFF66] "+spmn_1_t+" [-]";
		}
		if(spmn_2 == 0)
		{
			sp_2 = "";
		}else{
			sp_2 = " +[FFFF66] "+spmn_2_t+" [-]";
		}

		 //유닛 특수능력에따른 변경치
		int UnitAbility_0 = 0;
		int UnitAbility_1 = 0;
		int UnitAbility_2 = 0;
		
		
		// Get_Armor_Data_Persent is read in reverse stat order: index 2 goes to damage, 1 to
		// health and 0 to attack speed.
		UnitAbility_0 = DataBaseScript.instance.Get_Armor_Data_Persent(heronumb_)[2];
		UnitAbility_1 = DataBaseScript.instance.Get_Armor_Data_Persent(heronumb_)[1];
		UnitAbility_2 = DataBaseScript.instance.Get_Armor_Data_Persent(heronumb_)[0];
		
        
		int gp_UnitAbility_0 =  (int)((float)HD[0] * (float)UnitAbility_0 * 0.01f);
		int gp_UnitAbility_1 =  (int)((float)HD[2] * (float)UnitAbility_1 * 0.01f);
		int gp_UnitAbility_2 =  (int)((float)HD[1] * (float)UnitAbility_2 * 0.01f);
		
		string gp_UA1 = string.Empty;
		string gp_UA2 = string.Empty;
		string gp_UA3 = string.Empty;
		// Unlike the yellow segments, these test the computed amount, so a percent too small to
		// add a whole point is hidden.
		if(gp_UnitAbility_0 == 0)
		{
			gp_UA1 = "";
		}else{
			gp_UA1 = " +[6699FF] "+gp_UnitAbility_0+" [-]";
		}
		if(gp_UnitAbility_1 == 0)
		{
			gp_UA2 = "";
		}else{
			gp_UA2 = " +[6699FF] "+gp_UnitAbility_1+" [-]";
		}
		if(gp_UnitAbility_2 == 0)
		{
			gp_UA3 = "";
		}else{
			gp_UA3 = " +[6699FF] "+gp_UnitAbility_2+" [-]";
		}
		
        
		string damagep_ = "";
		string healthp_ = "";
		
		// A plus bonus that truncates to 0 leaves its orange segment out.
		if(addeddamage == 0)
		{
			damagep_ = string.Empty;
			
			
		}else{
			
			damagep_ = " +[FF9933] "+addeddamage+"[-]";
		}
		
		if(addedhealth == 0)
		{
			healthp_ = string.Empty;
			
			
		}else{
			
			healthp_ = " +[FF9933] "+addedhealth+"[-]";
		}
		
		// Each label is the base value, the pink buff, then the optional orange plus, yellow rank
		// and blue unit segments; [RRGGBB]…[-] are NGUI color tags.
		Label_Damage.text   = "" + HD[0] + " + [FF00CE]" + asset_1 + "[-]" + damagep + damagep_ + atpdp + sp_0 + gp_UA1;
		Label_Health.text   = "" + HD[2] + " + [FF00CE]" + asset_2 + "[-]" + healthp + healthp_ + atspeedp + sp_1 + gp_UA2;
		Label_At_speed.text = "" + HD[1] + " + [FF00CE]" + asset_3 + "[-] " + sp_2 + gp_UA3;
		

		// rank is zero-based, so the star count and the sprite suffix both use rank+1.
		Ob_Star.SendMessage("SetStar",rank+1,SendMessageOptions.DontRequireReceiver);
		

		switch(heronumb_)
		{
			case 0:
				Sprite_Hero.spriteName = "K_"+(rank+1);
				break;
			case 1:
				Sprite_Hero.spriteName = "A_"+(rank+1);
				
				break;
			case 2:
				Sprite_Hero.spriteName = "M_"+(rank+1);
				
				break;
			case 3:
				Sprite_Hero.spriteName = "P_"+(rank+1);
				
				break;
			case 4:
				Sprite_Hero.spriteName = "T_"+(rank+1);
				
				break;
		}
		
		// The frame color follows rank; any rank above 4 falls to magenta.
		switch(rank)
		{
			case 0:
				Sprite_Flame_Hero.color = Color.white;
				Sprite_Flame_Hero_bg.color = Color.white;
				break;
			case 1:
				Sprite_Flame_Hero.color = Color.green;
				Sprite_Flame_Hero_bg.color = Color.green;
				
				break;
			case 2:
				Sprite_Flame_Hero.color = Color.blue;
				Sprite_Flame_Hero_bg.color = Color.blue;
				
				break;
			case 3:
				Sprite_Flame_Hero.color = Color.yellow;
				Sprite_Flame_Hero_bg.color = Color.yellow;
				
				break;
			case 4:
				Sprite_Flame_Hero.color = Color.red;
				Sprite_Flame_Hero_bg.color = Color.red;

				break;
			default:
				Sprite_Flame_Hero.color = Color.magenta;
				Sprite_Flame_Hero_bg.color = Color.magenta;
				
				break;
		}


		
		//영웅의 해방포인트 레이블 값 입력과 UISprite_Flame_Plus 색상 활성화
				
		for(int i = 0 ; i< Label_PlusData.Length ;i++)
		{
			//영웅 플러스에 따른 레이블값
			Label_PlusData[i].text    = ""+DataBaseScript.instance.OutData_All_Plus_String_with_Type(i);
			
			//영웅 플러스에 따른 이미지
			bool open_ = false;
			// Tier i is drawn orange at full alpha when Check_Plus_Ability_Bool reports it open
			// for the current plus, else gray at half alpha. Sprite_Flame_Plus needs as many
			// entries as Label_PlusData.
			open_ = DataBaseScript.instance.Check_Plus_Ability_Bool(i,plus);
			
			if(open_)
			{
				Sprite_Flame_Plus[i].color = new Color(255f/255f, 164f/255f, 0f/255f, 255f/255f);
				Sprite_Flame_Plus[i].alpha = 1f;
			}else{
				Sprite_Flame_Plus[i].color = Color.gray;
				Sprite_Flame_Plus[i].alpha = 0.5f; 
			}
		}
		
		
		// The price is for the next step from the current plus and is kept for upgrade_plus. When
		// KEY is short the button is only dimmed to 0.5 alpha.
		Price_Upgrade =  DataBaseScript.instance.Get_Price_Hero_Plus(plus);
		Label_Price_Upgrade.text = ""+Price_Upgrade;
		
		if(Price_Upgrade<= Game_Script.instance.KEY){
			Sprite_Upgradebtn_Alpha.alpha = 1;
		}else{
			Sprite_Upgradebtn_Alpha.alpha = 0.5f;
		}
		
	}
	
	
}
