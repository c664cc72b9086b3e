/*
 * Drives one combatant in the boss battle, either a hero or an enemy depending on PlayerBool, with
 * Num picking its row in Gamescript_Boss.instance.Player_Data or Enemy_Data. Stats are loaded by
 * GetData, GetData_NotReset, RESETPLAYER or RESETMON. While Game_State is 0, Update fills an
 * attack gauge at rate AS, and each full gauge fires ATTACK, which hands damage to Gamescript_Boss
 * and may roll passive follow-ups for some hero slots. Incoming damage arrives through HIT,
 * HIT_NEW, HIT_SKILL and HIT_SKILL_NEW, which subtract from HP, redraw the bar and call DEATH at
 * zero; Death_Bool then stops the gauge, hits and heals.
 */
using UnityEngine;
using System.Collections;


public class MonsterScript_bossmode : MonoBehaviour
{
    /// <summary>
    /// Selects the hero side: it decides which data table Num indexes, which bars and passives
    /// apply, and how ATTACK routes damage.
    /// </summary>
    public bool PlayerBool;
    /// <summary>
    /// Read only for enemies: when set, ATTACK passes 1 instead of 0 as the second argument of
    /// Gamescript_Boss.ATTACK_.
    /// </summary>
    public bool EnemyAttackALL;

    /// <summary>
    /// Row index into Player_Data or Enemy_Data; for heroes it also decides which SP_BOOL passives
    /// are checked, with slots 0, 2, 3 and 4 each having their own.
    /// </summary>
    public int Num;
    public Animator Mon_Ani;
    public Animator Mon_Ani_Img;
    public SpriteRenderer Sprite_This;

    public GameObject PLAYEROB;
    public GameObject GRAVEOB;

    public Transform Skill_Pos;

    public GameObject Bar_Hp;
    public GameObject Bar_Red;
    public GameObject Bar_AS;
    public GameObject Bar_Red_AS;
    public GameObject Bar_Skill;
    public GameObject Bar_Lv;


    public GameObject Bar_Red_S;

    public int DAM;
    public int AS;
    public int HP;

    public int DEF;
    public int GOLD;
    public int GEM;
    public int KEY;

    /// <summary>
    /// True while the unit is dead or its slot is empty; the gauge, every hit method and HEAL check
    /// it, and Potion_Boss_Script reads it.
    /// </summary>
    public bool Death_Bool;


    /// <summary>
    /// Attack gauge progress; grows by AS per second and goes back to zero once it reaches
    /// Gamescript_Boss.instance.ATTIME.
    /// </summary>
    float StreamAS;
    /// <summary>
    /// Denominator of the HP bar fraction; Potion_Boss_Script also reads it for its sliders and
    /// labels.
    /// </summary>
    public int MaxHP;
    float HpBarValue;
    float AsBarValue;


    private void Start()
    {
    }
    /// <summary>
    /// Turns the slot into an unoccupied one: body, grave and bars are hidden, and Death_Bool is
    /// set so the gauge and the hit methods ignore it.
    /// </summary>
    void EMPTY()
    {
        PLAYEROB.SetActive(false);
        GRAVEOB.SetActive(false);

        Bar_Hp.SetActive(false);
        Bar_AS.SetActive(false);

        Death_Bool = true;

        Bar_Lv.SetActive(false);

        if (PlayerBool)
        {
           

            Bar_Skill.SetActive(true);
        }
    }
    void SetSkillBar()
    {
    }
    void SetAsBar()
    {
        // Gauge fraction used as the bar's x scale, e.g. StreamAS 3 with ATTIME 10 gives 0.3.
        AsBarValue = (StreamAS / Gamescript_Boss.instance.ATTIME);
        Bar_Red_AS.transform.localScale = new Vector3(AsBarValue, 1f, 1f);
    }
    void SetHpBar()
    {
        // Both casts are needed, since integer division would give 0 for any HP below MaxHP; HP 45
        // of MaxHP 60 gives 0.75.
        HpBarValue = (float)HP / (float)MaxHP;
        // The hit methods call this before they clamp HP to zero, so a negative fraction can
        // arrive here and is drawn as an empty bar instead of a mirrored one.
        if (HpBarValue >= 0f)
        {
            Bar_Red.transform.localScale = new Vector3(HpBarValue, 1f, 1f);
        }
        else
        {
            Bar_Red.transform.localScale = new Vector3(0f, 1f, 1f);
        }
    }
	void ChangeAnimation()
	{
		// The enemy's MonsterNum selects its animator controller from
		// InGame_ObjectManager.Enemy_Ani, so the sprite matches the loaded stats.
		int AniNum = Gamescript_Boss.instance.Enemy_Data[Num].MonsterNum;
		Mon_Ani_Img.runtimeAnimatorController = InGame_ObjectManager.instance.Enemy_Ani[AniNum];
	}

    /// <summary>
    /// Reloads stats without refilling health. For heroes, current HP shifts by the change in
    /// maximum HP, so damage already taken is kept. Enemies are refilled from their table row. The
    /// gauge always restarts at zero.
    /// </summary>
    public void GetData_NotReset()
    {

        AsBarValue = 0f;
        StreamAS = 0f;

        if (PlayerBool)
		{

		

            DAM = Gamescript_Boss.instance.Player_Data[Num].M_DAM;                   
            AS = Gamescript_Boss.instance.Player_Data[Num].M_AS;                       

            DEF = Gamescript_Boss.instance.Player_Data[Num].M_DEF;
            // This reads the old MaxHP, so it must stay before the next line overwrites it; HP 60
            // of 100 with a new M_HP of 120 gives HP 80 and MaxHP 120.
            HP = HP + (Gamescript_Boss.instance.Player_Data[Num].M_HP - MaxHP);
            MaxHP = Gamescript_Boss.instance.Player_Data[Num].M_HP;

        }
        else
        {
            Bar_Lv.SetActive(false);


            HP = Gamescript_Boss.instance.Enemy_Data[Num].M_HP;
            DAM = Gamescript_Boss.instance.Enemy_Data[Num].M_DAM;
            AS = Gamescript_Boss.instance.Enemy_Data[Num].M_AS;
            DEF = Gamescript_Boss.instance.Enemy_Data[Num].M_DEF;
            ChangeAnimation();
            MaxHP = HP;
        }

        SetHpBar();

    }
    /// <summary>
    /// Full reload: HP is taken from the table and MaxHP is set to match it, so the unit starts at
    /// full health on either side.
    /// </summary>
    public void GetData()
    {

        AsBarValue = 0f;
        StreamAS = 0f;

        if (PlayerBool)
        {
            HP = Gamescript_Boss.instance.Player_Data[Num].M_HP;
            DAM = Gamescript_Boss.instance.Player_Data[Num].M_DAM;
            AS = Gamescript_Boss.instance.Player_Data[Num].M_AS;
            DEF = Gamescript_Boss.instance.Player_Data[Num].M_DEF;

        }
        else
        {
            Bar_Lv.SetActive(false);


            HP = Gamescript_Boss.instance.Enemy_Data[Num].M_HP;
            DAM = Gamescript_Boss.instance.Enemy_Data[Num].M_DAM;
            AS = Gamescript_Boss.instance.Enemy_Data[Num].M_AS;
            DEF = Gamescript_Boss.instance.Enemy_Data[Num].M_DEF;
            ChangeAnimation();
        }

        MaxHP = HP;
        SetHpBar();
    }

    /// <summary>
    /// Revives a unit. GetData runs first so HP and MaxHP are valid before the bars become visible,
    /// and clearing Death_Bool lets the gauge and hits act again.
    /// </summary>
    void RESETPLAYER()
    {

        GetData();

        PLAYEROB.SetActive(true);
        GRAVEOB.SetActive(false);

        Death_Bool = false;

        Bar_Hp.SetActive(true);
        Bar_AS.SetActive(true);

        if (PlayerBool)
        {
            Bar_Skill.SetActive(true);
        }
        AsBarValue = 0f;
        StreamAS = 0f;


    }
    /// <summary>
    /// Loads an enemy slot from Enemy_Data. A MonsterNum of 0 marks the slot as empty and sends it
    /// to EMPTY. Unlike GetData, this also loads the GOLD, GEM and KEY rewards.
    /// </summary>
    void RESETMON()
    {
        if (Gamescript_Boss.instance.Enemy_Data[Num].MonsterNum != 0)
        {


            PLAYEROB.SetActive(true);
            GRAVEOB.SetActive(false);

            Death_Bool = false;

            Bar_Hp.SetActive(true);
            Bar_AS.SetActive(true);


            Bar_Lv.SetActive(false);
            AsBarValue = 0f;
            StreamAS = 0f;




            HP = Gamescript_Boss.instance.Enemy_Data[Num].M_HP;
            DAM = Gamescript_Boss.instance.Enemy_Data[Num].M_DAM;
            AS = Gamescript_Boss.instance.Enemy_Data[Num].M_AS;
            DEF = Gamescript_Boss.instance.Enemy_Data[Num].M_DEF;

            GOLD = Gamescript_Boss.instance.Enemy_Data[Num].M_GOLD;
            GEM = Gamescript_Boss.instance.Enemy_Data[Num].M_GEM;
            KEY = Gamescript_Boss.instance.Enemy_Data[Num].M_KEY;
            MaxHP = HP;

            SetHpBar();
            ChangeAnimation();


        }
        else
        {

            EMPTY();
        }

    }

    /// <summary>
    /// Advances the attack gauge for a living unit; with AS 2 and ATTIME 10 it attacks every 5
    /// seconds.
    /// </summary>
    void INGAME_()
    {
        if (!Death_Bool)
        {
            StreamAS += Time.deltaTime * AS;
            if (StreamAS >= Gamescript_Boss.instance.ATTIME)
            {
                // The gauge is set to zero rather than reduced by ATTIME, so any overshoot from
                // this frame is dropped.
                StreamAS = 0f;

                ATTACK();
				// Hero passives roll only after the regular ATTACK. Random.Range(0, 100) returns 0
				// to 99 and the test is <=, so a value v triggers on v+1 of 100 rolls; 20 gives 21
				// in 100. The coroutines are started by name, so each string must match its method
				// name.
				if (Num == 0 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[0])
				{
					int Ran = Random.Range(0, 100);
					
					if (Ran <= Gamescript_Boss.instance.SP_VALUE[0])
					{
						
						StartCoroutine("WaitAdded_Attack");

					}
				}

				if (Num == 0 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[3])
				{
					int Ran = Random.Range(0, 100);

					if (Ran <= Gamescript_Boss.instance.SP_VALUE[3])
					{
						
						StartCoroutine("WaitAdded_Attack_Skill");

					}
				}
				if (Num == 2 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[11])
				{
					int Ran = Random.Range(0, 100);

					if (Ran <= Gamescript_Boss.instance.SP_VALUE[11])
					{

						StartCoroutine("WaitAdded_Attack_Coldtimedown");

					}
				}
				if (Num == 3 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[15])
				{
					int Ran = Random.Range(0, 100);

					if (Ran <= Gamescript_Boss.instance.SP_VALUE[15])
					{
			
						StartCoroutine("WaitAdded_Attack_Healer");

					}
				}
            }
            // Runs every frame for a living unit, so the bar follows the gauge even when no attack
            // fires.
            SetAsBar();
        }
    }



	/// <summary>
	/// Extra attack half a second later. Death_Bool and Game_State are checked again because the
	/// unit may die, or the battle state may change, during the wait.
	/// </summary>
	IEnumerator WaitAdded_Attack()
	{
		yield return new WaitForSeconds(0.5f);
		if (Death_Bool == false && Gamescript_Boss.instance.Game_State == 0)
		{
			UIEF_W_Script.instance.Make_Text_Passive(2,0,DataBaseScript.instance.GetData_Speacial_Name(0,0));
			ATTACK();
		}
	}
	/// <summary>
	/// Unlike WaitAdded_Attack, nothing is rechecked after the delay, so the free skill fires even
	/// if the unit died meanwhile.
	/// </summary>
	IEnumerator WaitAdded_Attack_Skill()
	{
		yield return new WaitForSeconds(0.7f);

        UIEF_W_Script.instance.Make_Text_Passive(2,0,DataBaseScript.instance.GetData_Speacial_Name(0,3));
		Gamescript_Boss.instance.Skill_No_Cost(0);
	}
	IEnumerator WaitAdded_Attack_Coldtimedown()
	{
		yield return new WaitForSeconds(0.5f);

        UIEF_W_Script.instance.Make_Text_Passive(2,2,DataBaseScript.instance.GetData_Speacial_Name(2,3));
		Gamescript_Boss.instance.Skill_Coldtime_Down(2,2f);
	}
	IEnumerator WaitAdded_Attack_Healer()
	{
		yield return new WaitForSeconds(0.5f);

        UIEF_W_Script.instance.Make_Text_Passive(2,3,DataBaseScript.instance.GetData_Speacial_Name(3,3));
		// Integer Random.Range excludes 5, so the target index is 0 to 4, the same range
		// Potion_Boss_Script passes to HealOne for its five heroes.
		Gamescript_Boss.instance.HealOne(Random.Range(0, 5), 20);
    }
	/// <summary>
	/// All time-based work is gated on Game_State 0, so any other state freezes gauges and pending
	/// attacks.
	/// </summary>
	void Update() 
    {
      if (Gamescript_Boss.instance.Game_State == 0)
      {
		INGAME_();
      }
    }
    /// <summary>
    /// Spawns the slash effect at Skill_Pos, fires the ATTACK animator trigger and hands DAM to
    /// Gamescript_Boss, which resolves the targets; this component never picks a target itself.
    /// </summary>
    void ATTACK()
    {

        GameObject Clone_Slash = Instantiate(Manager_Effect.instance.EF_HIT[0], Skill_Pos.transform.position, transform.rotation);

        if (!PlayerBool)
        {
            // A negative x scale mirrors the effect for enemies.
            Clone_Slash.transform.localScale = new Vector3(-1f, 1f, 1f);
        }
        else
        {
          
        }

        Mon_Ani.SetTrigger("ATTACK");

        // Heroes call ATTACK_PLAYER with their Num. Enemies call ATTACK_ with 1 as the second
        // argument when EnemyAttackALL is set, and 0 otherwise.
        if (EnemyAttackALL && !PlayerBool)
        {
            Gamescript_Boss.instance.ATTACK_(DAM, 1, PlayerBool);
        }
        else
        {
            if (PlayerBool)
            {
                Gamescript_Boss.instance.ATTACK_PLAYER(DAM, 0, Num);

            }
            else
            {
                Gamescript_Boss.instance.ATTACK_(DAM, 0, PlayerBool);
            }
        }
    }
  
    void DEATH()
    {
        PLAYEROB.SetActive(false);
        GRAVEOB.SetActive(true);

        Death_Bool = true;

        Bar_Hp.SetActive(false);
        Bar_AS.SetActive(false);



        if (PlayerBool)
        {
            Bar_Skill.SetActive(false);

       

        
        }
        else
        {
            // If the player's current target is this enemy, targeting is cleared and the targeting
            // UI is refreshed.
            if(Gamescript_Boss.instance.Targetting && Gamescript_Boss.instance.TargettingNum == Num)
            {
                Gamescript_Boss.instance.Targetting = false;
                Gamescript_Boss.instance.CheckTargettingUI();
            }


            Bar_Lv.SetActive(false);
        }

        // Death_Bool is already true at this point, so this unit counts as dead when the whole
        // side is checked.
        Gamescript_Boss.instance.CheckAllDeath(PlayerBool);

        Instantiate(Manager_Effect.instance.EF_ETC[10], transform.position, transform.rotation);

    }
    /// <summary>
    /// Enemy-only drop. GOLD is split into hundreds, tens and ones pickups; 347 gives 3, 4 and 7,
    /// so 14 objects, each offset by up to 0.2 in x and y.
    /// </summary>
    void DROPITEM()
    {
        if (!PlayerBool)
        {
            int GOLD_100 = GOLD / 100;
            int GOLD_10 = (GOLD - (GOLD_100 * 100)) / 10;
            int GOLD_1 = GOLD - (GOLD_100 * 100) - (GOLD_10 * 10);

            for (int i = 0; i < GOLD_100; i++)
            {
                Vector3 POS = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0f);
                StartCoroutine("Ins_Gold_100", POS);
            }
            for (int i = 0; i < GOLD_10; i++)
            {
                Vector3 POS = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0f);
                StartCoroutine("Ins_Gold_10", POS);
            }
            for (int i = 0; i < GOLD_1; i++)
            {
                Vector3 POS = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0f);
                StartCoroutine("Ins_Gold_1", POS);

            }
            // A single Ob_BONE carries the whole KEY count through SetNumber; DontRequireReceiver
            // avoids an error if the prefab has no such method.
            if (KEY > 0)
            {
                Vector3 POS = new Vector3(Random.Range(-0.2f, 0.2f), Random.Range(-0.2f, 0.2f), 0f);




                GameObject OBBONE = Instantiate(InGame_ObjectManager.instance.Ob_BONE, transform.position + POS, transform.rotation) as GameObject;
                OBBONE.SendMessage("SetNumber", KEY, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    /// <summary>
    /// The method has no yield, so it is not an iterator and Instantiate runs during the call.
    /// Ob_GOLD indexes 0, 1 and 2 serve the ones, tens and hundreds pickups.
    /// </summary>
    private IEnumerator Ins_Gold_1(Vector3 pos)
    {
        Instantiate(InGame_ObjectManager.instance.Ob_GOLD[0], transform.position + pos, transform.rotation);
        return null;
    }
    private IEnumerator Ins_Gold_10(Vector3 pos)
    {
        Instantiate(InGame_ObjectManager.instance.Ob_GOLD[1], transform.position + pos, transform.rotation);
        return null;
    }
    private IEnumerator Ins_Gold_100(Vector3 pos)
    {
        Instantiate(InGame_ObjectManager.instance.Ob_GOLD[2], transform.position + pos, transform.rotation);
        return null;

    }
    /// <summary>
    /// Skill damage path. The roll is 1 to 100 with &lt;=, so a Persent_Critical_magic of p hits on
    /// exactly p in 100, and only enemies can take a critical. Integer math truncates: DAM 80 with
    /// Damage_Critical_magic 50 gives 80 + 4000/100 = 120.
    /// </summary>
    public void HIT_SKILL(int DAM_INT)
    {

        if (!Death_Bool)
        {
            StartCoroutine("DamageRgb");
            Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);

            int Check_Ran = Random.Range(1, 101);
            if (Check_Ran <= Gamescript_Boss.instance.Persent_Critical_magic && !PlayerBool)
            {
                DAM_INT = DAM_INT + ((DAM_INT * Gamescript_Boss.instance.Damage_Critical_magic) / 100);
                // GetInt returns 0 for a missing key, so damage popups show by default and any
                // other stored value hides them; EF_TEXT 6 is used for criticals and 3 for normal
                // skill hits.
                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[6], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[3], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }

            }

            HP -= DAM_INT;
            SetHpBar();
            // Clamping keeps HP from going below zero, and DEATH sets Death_Bool, so later hits on
            // the same unit do nothing.
            if (HP <= 0)
            {
                HP = 0;
                DEATH();
            }
        }
    }

    /// <summary>
    /// Same as HIT_SKILL, but element 4 of the attacking hero's GET_PLUS_DATA_END result is added
    /// to the critical bonus percent; 50 + 10 turns DAM 80 into 128. The lookup runs even when this
    /// unit is already dead.
    /// </summary>
    public void HIT_SKILL_NEW(int DAM_INT,int HERO_NUM_)
    {
		int PLUS_MAGICAL_CRITICAL  = DataBaseScript.instance.GET_PLUS_DATA_END(Singleton<DataManager>.Instance.gameData.HeroPlus[HERO_NUM_])[4];

        if (!Death_Bool)
        {
            StartCoroutine("DamageRgb");
            Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);

            int Check_Ran = Random.Range(1, 101);
            if (Check_Ran <= Gamescript_Boss.instance.Persent_Critical_magic && !PlayerBool)
            {
                DAM_INT = DAM_INT + ((DAM_INT * (Gamescript_Boss.instance.Damage_Critical_magic+PLUS_MAGICAL_CRITICAL)/ 100));

                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[6], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[3], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }

            }

            HP -= DAM_INT;
            SetHpBar();
            if (HP <= 0)
            {
                HP = 0;
                DEATH();
            }
        }
    }
    /// <summary>
    /// Weapon hit. Hero passives are applied first, in this order, then the critical roll, then the
    /// subtraction. With SP_VALUE[2] at 30, a hit of 100 drops to 70.
    /// </summary>
    public void HIT(int DAM_INT)
    {
        if (!Death_Bool)
        {

            if (Num == 0 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[2])
            {
                DAM_INT = DAM_INT - ((DAM_INT * Gamescript_Boss.instance.SP_VALUE[2]) / 100);
                UIEF_W_Script.instance.Make_Text_Passive(1,0,DataBaseScript.instance.GetData_Speacial_Name(0,2));

            }

            if (Num == 3 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[13])
            {
                int Ran = Random.Range(0, 100);

                if (Ran <= Gamescript_Boss.instance.SP_VALUE[13])
                {
                    Gamescript_Boss.instance.Skill_No_Cost(3);
                    UIEF_W_Script.instance.Make_Text_Passive(1,3,DataBaseScript.instance.GetData_Speacial_Name(3,1));

                }
            }

            if (Num == 3 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[14])
            {
                int Ran = Random.Range(0, 100);

                if (Ran <= Gamescript_Boss.instance.SP_VALUE[14])
                {

                    // Damage becomes 0; the percentage cuts below keep it at 0, and the popup
                    // still shows 0.
                    DAM_INT = 0;
                    UIEF_W_Script.instance.Make_Text_Passive(1,3,DataBaseScript.instance.GetData_Speacial_Name(3,2));

                }
            }

            if (Num == 4 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[16])
            {
                int Ran = Random.Range(0, 100);

                if (Ran <= Gamescript_Boss.instance.SP_VALUE[16])
                {

                    DAM_INT = 0;
                    UIEF_W_Script.instance.Make_Text_Passive(1,4,DataBaseScript.instance.GetData_Speacial_Name(4,0));

                }
            }
            if (Num == 4 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[17])
            {
                DAM_INT = DAM_INT - ((DAM_INT * Gamescript_Boss.instance.SP_VALUE[17]) / 100);
                UIEF_W_Script.instance.Make_Text_Passive(1,4,DataBaseScript.instance.GetData_Speacial_Name(4,1));

            }

            if (Num == 4 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[18])
            {
                int Ran = Random.Range(0, 100);

                if (Ran <= Gamescript_Boss.instance.SP_VALUE[18])
                {

                    // The counterattack fires inside this call, before the incoming damage is
                    // subtracted.
                    ATTACK();
                    UIEF_W_Script.instance.Make_Text_Passive(1,4,DataBaseScript.instance.GetData_Speacial_Name(4,2));

                }
            }

            if (Num == 4 && PlayerBool && Gamescript_Boss.instance.SP_BOOL[19])
            {
                // Heals on every hit, with no roll. It runs before the damage is taken and HEAL
                // caps at MaxHP, so a unit at 100/100 hit for 30 ends at 70.
                HEAL(Gamescript_Boss.instance.SP_VALUE[19]);
                UIEF_W_Script.instance.Make_Text_Passive(1,4,DataBaseScript.instance.GetData_Speacial_Name(4,3));

            }

            StartCoroutine("DamageRgb");
            Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);

            // Here the test is <, so a Persent_Critical of p hits on exactly p in 100.
            int Check_Ran = Random.Range(0, 100);
            if (Check_Ran < Gamescript_Boss.instance.Persent_Critical && !PlayerBool)
            {
                DAM_INT = DAM_INT + ((DAM_INT * Gamescript_Boss.instance.Damage_Critical) / 100);

                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[5], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }
            }
            else
            {
                // Popup prefab index: 0 for heroes, 2 for enemies; criticals use 5 instead.
                int TextNum = 0;
                if (PlayerBool)
                {
                    TextNum = 0;
                }
                else
                {
                    TextNum = 2;
                }
                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[TextNum], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }
            }
            HP -= DAM_INT;


            SetHpBar();
            if (HP <= 0)
            {
                HP = 0;
                DEATH();
            }
        }

    }
    /// <summary>
    /// GET_INT packs the damage in element 0 and the hero index in element 1. Element 3 of that
    /// hero's GET_PLUS_DATA_END result is added to the critical damage percent. No hero passives
    /// run here, unlike HIT.
    /// </summary>
    public void HIT_NEW(int[] GET_INT)
    {
        int DAM_INT = GET_INT[0];
        int HERO_NUM = GET_INT[1];
        int TALENT_INT = DataBaseScript.instance.GET_PLUS_DATA_END(Singleton<DataManager>.Instance.gameData.HeroPlus[HERO_NUM])[3];


        if (!Death_Bool)
        {
            StartCoroutine("DamageRgb");
            Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);

            int Check_Ran = Random.Range(0, 100);
            if (Check_Ran < Gamescript_Boss.instance.Persent_Critical && !PlayerBool)
            {
                DAM_INT = DAM_INT + ((DAM_INT * (Gamescript_Boss.instance.Damage_Critical+TALENT_INT)) / 100);

                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[5], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }
            }
            else
            {
                int TextNum = 0;
                if (PlayerBool)
                {
                    TextNum = 0;
                }
                else
                {
                    TextNum = 2;
                }
                if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
                {
                    GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[TextNum], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                    OBEF.SendMessage("SetTextData", DAM_INT);
                }
            }
            HP -= DAM_INT;


            SetHpBar();
            if (HP <= 0)
            {
                HP = 0;
                DEATH();
            }
        }
    }



    /// <summary>
    /// Dead units are not healed; the popup shows the requested amount, not what remains after the
    /// cap.
    /// </summary>
    public void HEAL(int HEAL_INT)
    {
        if (!Death_Bool)
        {
            HP += HEAL_INT;


            if (PlayerPrefs.GetInt("Q_TEXTIMG") == 0)
            {
                GameObject OBEF = Instantiate(Manager_Effect.instance.EF_TEXT[4], transform.position + new Vector3(0f, 0.1f, 0f), transform.rotation) as GameObject;
                OBEF.SendMessage("SetTextData", HEAL_INT);
            }

            if (HP >= MaxHP)
            {
                HP = MaxHP;

            }

            SetHpBar();

        }
    }



    /// <summary>
    /// Restarts only the gauge; the bar catches up on the next SetAsBar.
    /// </summary>
    void RESETGAUGE()
    {
        StreamAS = 0f;
    }
    /// <summary>
    /// Flashes the sprite red for 0.25 s. Every hit starts a new flash, so an earlier one can set
    /// the colour back to white while a later one is still waiting.
    /// </summary>
    IEnumerator DamageRgb()
    {
        Sprite_This.color = Color.red;
        yield return new WaitForSeconds(0.25f);
        Sprite_This.color = Color.white;
    }
}
