/*
 * Drives the five heroes' HP bars and the gem shop. While Game_Script_UI is in state 0 with hero
 * state 3, Update redraws every bar each frame. In state 4 it rechecks shop affordability every
 * half second. Purchases spend GEM for potions, soul stones or raid tickets; GetPotion caps
 * potions at Max_Potion and saves. CheckBuyBtn swaps buy and lock buttons as each stock reaches
 * its maximum.
 */
using UnityEngine;

public class Potion_Script : MonoBehaviour {
	
	
	static public Potion_Script instance = null;
	
	
	//체력바에대한 스프라이트
	public UISlider[] BAR_HP = new UISlider[5];
	/// <summary>
	/// The after-bar trails the real HP bar by easing AfterHp toward HP at Speed_Afterbar units per
	/// second.
	/// </summary>
	public UISlider[] BAR_HP_after = new UISlider[5];
	
	//체력바에대한 레이블
	public UILabel[] Label_Hp;
	
	//체력바 변경 시간
	private float Time_Repeat = 0.5f;
	//체력바 변경에 필요한 것
	public float  Speed_Afterbar;
	/// <summary>
	/// Seconds gathered since the last shop check; reset to 0 each time it passes Time_Repeat.
	/// </summary>
	private float Stream_Time;
	
	//캐릭터 스크립트
	public MonsterScript[] PlayerSc;
	public UnityEngine.GameObject[]    UI_OB_GRAVE;
	/// <summary>
	/// sethp_after snaps these to current HP; otherwise the trailing bar eases from whatever value
	/// it last held.
	/// </summary>
	public float[] AfterHp = new float[5];
	
	//포션 버튼 스프라이트들
	public UISprite[] Sprite_P_Btn;
	
	
	
	public GameObject[] BTN_BUY;
	public GameObject[] BTN_LOCK;
	
	public GameObject BTN_RAIDTICKET_BUY;
	public GameObject BTN_RAIDTICKET_LOCK;

    public GameObject BTN_SHOP_NORMAL_SSTONE_BUY;
    public GameObject BTN_SHOP_NORMAL_SSTONE_LOCK;

    public GameObject BTN_SHOP_NORMAL_DSTONE_BUY;
    public GameObject BTN_SHOP_NORMAL_DSTONE_LOCK;


	public UILabel Label_Price_Potion,Label_Price_Soulstone,Label_Price_Dstone;
	
	
	public UISprite Btn_Sprite_Potion_pack;
	public UISprite Btn_Sprite_Soulstone_pack;
	public UISprite Btn_Sprite_Dstone_pack;
	
	
	void Awake () {
		instance = this;
	}
	
	// Use this for initialization
	void Start () {
	


	}
	
	// Update is called once per frame
	void Update () {
		
		if(Game_Script_UI.instance.UI_State == 0 && Game_Script_UI.instance.UI_State_Hero == 3)
		{
			SetHPBAR();
		}
		
		
		if(Game_Script_UI.instance.UI_State == 4)
		{
			StreamData_Shop_Normal();
		}
	
	}
	
	void StreamData_Shop_Normal()
	{
		// With Time_Repeat at 0.5, the check runs on the first frame after more than half a second
		// has built up, and the leftover time is dropped.
		if(Time_Repeat < Stream_Time)
		{
			CheckBtn_Shop_Normal();
			
			Stream_Time = 0f;
			
		}else{
			Stream_Time +=  Time.deltaTime;
		}
	}
	
	void CheckBtn_Shop_Normal()
	{
		
		if(Game_Script.instance.GEM >= DataBaseScript.instance.PRICE_POTION)
		{
			Btn_Sprite_Potion_pack.alpha = 1;
		}else{
			Btn_Sprite_Potion_pack.alpha = 0.5f;
		}
		
		if(Game_Script.instance.GEM >= DataBaseScript.instance.PRICE_SOULSTONE)
		{
			Btn_Sprite_Soulstone_pack.alpha = 1;
		}else{
			Btn_Sprite_Soulstone_pack.alpha = 0.5f;
		}
		
		
		if(Game_Script.instance.GEM >= DataBaseScript.instance.PRICE_DSTONE)
		{
			Btn_Sprite_Dstone_pack.alpha = 1;
		}else{
			Btn_Sprite_Dstone_pack.alpha = 0.5f;
		}
	}
	
	
	
	public void sethp_after()
	{
		// The count is fixed at five, so PlayerSc and AfterHp need at least five entries.
		for(int i =0; i< 5 ; i++)
		{
			AfterHp[i] = PlayerSc[i].HP;
			
		}
	
	}
	
	
	void SetHPBAR()
	{
		
		for(int i =0; i< BAR_HP.Length ; i++)
		{
			if(!PlayerSc[i].Death_Bool)
			{
				// The step is deltaTime × Speed_Afterbar; a speed of 200 at 60 fps moves about 3.3
				// HP per frame.
				if(AfterHp[i] < PlayerSc[i].HP)
				{
					AfterHp[i] += Time.deltaTime * Speed_Afterbar;
					
				}else if(AfterHp[i] > PlayerSc[i].HP)
				{
					AfterHp[i] -= Time.deltaTime * Speed_Afterbar;
				}
				
				BAR_HP[i].value = (float) PlayerSc[i].HP /(float) PlayerSc[i].MaxHP;
				BAR_HP_after[i].value = AfterHp[i] / (float) PlayerSc[i].MaxHP;
			
				//레이블.
				//내용물 HP/ MaxHP;
				if(PlayerSc[i].HP == PlayerSc[i].MaxHP)
				{
					Label_Hp[i].text = "[99ff00]"+PlayerSc[i].HP +"[-] / "+PlayerSc[i].MaxHP;
					Sprite_P_Btn[i].alpha = 0.5f;
				}else{
					Label_Hp[i].text = "[6699FF]"+PlayerSc[i].HP +"[-] / "+PlayerSc[i].MaxHP;
					if(Game_Script.instance.POTION > 0)
					{
						Sprite_P_Btn[i].alpha = 1f;
					}else{
						Sprite_P_Btn[i].alpha = 0.5f;
					}
				}
				
				UI_OB_GRAVE[i].SetActive(false);
			}else{
				
				// A dead hero shows empty bars, 0 HP, a dimmed button and the grave marker.
				BAR_HP[i].value = 0f;
				BAR_HP_after[i].value = 0f;
				Label_Hp[i].text = "[99ff00]0[-] / "+PlayerSc[i].MaxHP;
				Sprite_P_Btn[i].alpha = 0.5f;
				UI_OB_GRAVE[i].SetActive(true);
			}
		}
		
	}
	
	void eat_potion(int h_num_)
	{
		
		// A potion is spent only if one is in stock, the hero is alive and HP is below max; 25 is
		// passed to HealOne as the heal amount.
		if(Game_Script.instance.POTION > 0 && !PlayerSc[h_num_].Death_Bool && PlayerSc[h_num_].HP != PlayerSc[h_num_].MaxHP)
		{
			
			Game_Script.instance.POTION -= 1;
			
			Game_Script.instance.HealOne(h_num_,25);
			
			Instantiate(Manager_Effect.instance.EF_ETC[7],PlayerSc[h_num_].transform.position,transform.rotation);
			Instantiate(Manager_Effect.instance.EF_ETC[3],Sprite_P_Btn[h_num_].gameObject.transform.position,transform.rotation);
			
			CheckBuyBtn();
		}
		
	}
	
	
	void buypotion_gem()
	{
		int n_potion_ =DataBaseScript.instance.PRICE_POTION;
		if(Game_Script.instance.GEM >= n_potion_)
		{
			Game_Script.instance.GEM -= n_potion_;
			// One purchase adds 100 potions, which GetPotion caps at Max_Potion.
			GetPotion(100);
			UIEF_W_Script.instance.Make_UI_Effect(0);
			EffectManager.instance.AudioPlay(1);
		}
	}
	
	void buypotion_unityads()
	{
		UnityAds_Cymelix.instance.ViewViedeo_Potion();
	}
	
	void buysoulstone_gem()
	{
		int n_soulstone_ =DataBaseScript.instance.PRICE_SOULSTONE;
		
		if(Game_Script.instance.GEM >= n_soulstone_)
		{
			Game_Script.instance.GEM -= n_soulstone_;
			
			Game_Script.instance.Get_SoulStone(100);
			UIEF_W_Script.instance.Make_UI_Effect(0);
			EffectManager.instance.AudioPlay(1);
		}


	}
	void buydstone_gem()
	{
		int n_dstone_ =DataBaseScript.instance.PRICE_DSTONE;
		
		if(Game_Script.instance.GEM >= n_dstone_)
		{
			Game_Script.instance.GEM -= n_dstone_;
			// The dstone purchase adds 100 raid tickets.
			Game_Script.instance.GetRaid_Ticket(100);
			
			UIEF_W_Script.instance.Make_UI_Effect(0);
			EffectManager.instance.AudioPlay(1);
		}

		
	}
	
	
    public void GetPotion(int getnumb_)
	{
        Game_Script.instance.POTION += getnumb_;
		
		// The cap is applied after adding; with a maximum of 100, holding 30 and buying 100 leaves
		// 100.
		if(DataBaseScript.instance.Max_Potion() < Game_Script.instance.POTION)
		{
			Game_Script.instance.POTION = DataBaseScript.instance.Max_Potion();
		}

		Game_Script.instance.PLAYDATASAVE();
		
		CheckBuyBtn();
		
		EffectManager.instance.AudioPlay(1);
	}
	
	public void CheckBuyBtn()
	{
		
// 포션 구매 부분
		if(DataBaseScript.instance.Max_Potion() > Game_Script.instance.POTION){
			
			
			BTN_BUY[0].SetActive(true);
			BTN_BUY[1].SetActive(true);

			BTN_LOCK[0].SetActive(false);
			BTN_LOCK[1].SetActive(false);
			
		}else{
			
			BTN_BUY[0].SetActive(false);
			BTN_BUY[1].SetActive(false);

			BTN_LOCK[0].SetActive(true);
			BTN_LOCK[1].SetActive(true);
			
		}
		
		
		if(Game_Script.instance.RAIDTICKET < DataBaseScript.instance.Max_Raid_Ticket())
		{
			BTN_RAIDTICKET_BUY.SetActive(true);
			BTN_RAIDTICKET_LOCK.SetActive(false);
			
		}else{
			
			BTN_RAIDTICKET_BUY.SetActive(false);
			BTN_RAIDTICKET_LOCK.SetActive(true);
			
		}

        //소울스톤
        if (Game_Script.instance.SoulStone < DataBaseScript.instance.Max_Soulstone())
        {
            BTN_SHOP_NORMAL_SSTONE_BUY.SetActive(true);
            BTN_SHOP_NORMAL_SSTONE_LOCK.SetActive(false);

        }
        else
        {

            BTN_SHOP_NORMAL_SSTONE_BUY.SetActive(false);
            BTN_SHOP_NORMAL_SSTONE_LOCK.SetActive(true);

        }

        //레이드티켓
        if (Game_Script.instance.RAIDTICKET < DataBaseScript.instance.Max_Raid_Ticket())
        {
            BTN_SHOP_NORMAL_DSTONE_BUY.SetActive(true);
            BTN_SHOP_NORMAL_DSTONE_LOCK.SetActive(false);

        }
        else
        {

            BTN_SHOP_NORMAL_DSTONE_BUY.SetActive(false);
            BTN_SHOP_NORMAL_DSTONE_LOCK.SetActive(true);

        }
        // Price labels are refreshed on every call, so they follow any change in DataBaseScript
        // prices.
        Label_Price_Potion.text = "" + DataBaseScript.instance.PRICE_POTION;
        Label_Price_Soulstone.text = "" + DataBaseScript.instance.PRICE_SOULSTONE;
        Label_Price_Dstone.text = "" + DataBaseScript.instance.PRICE_DSTONE;
		
		

		
		}	
}
