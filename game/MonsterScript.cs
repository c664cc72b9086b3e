/*
 * Drives one battle unit each frame. While Game_Script.Game_State is 0, Update fills a gauge at AS
 * per second. When the gauge reaches Game_Script.instance.ATTIME it resets, sends DAM to
 * Game_Script, and rolls chance-based follow-ups from Plus_Script for certain Num and PlayerBool
 * combinations. Stats are read from Game_Script's Player_Data or Enemy_Data at index Num, with
 * PlayerBool choosing the table. Incoming damage goes through the HIT variants, which lower HP,
 * redraw the bar and call DEATH at zero, and DEATH pays out gold and bones for enemies. Death_Bool
 * is the shared gate: while it is set, the gauge, hits and heals do nothing until RESETPLAYER or
 * RESETMON clears it.
 */
using UnityEngine;
using System.Collections;

public class MonsterScript : MonoBehaviour {

	/// <summary>
	/// Selects the side of this unit. It picks Player_Data over Enemy_Data, routes attacks through
	/// ATTACK_PLAYER, turns off the critical bonus on incoming hits and skips drops on death.
	/// </summary>
	public bool PlayerBool;
	/// <summary>
	/// Read only for enemy units. ATTACK then passes 1 instead of 0 as the second argument of
	/// Game_Script.ATTACK_.
	/// </summary>
	public bool EnemyAttackALL;
	/// <summary>
	/// Index into Player_Data or Enemy_Data. For player units it also decides which Plus_Script
	/// entries apply: Num 0, 2, 3 and 4 each check their own SP_BOOL slots.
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
	public GameObject Bar_S;
	public GameObject Bar_Red_S;
	
	public int DAM;
	public int AS;
	public int HP;
	public int DEF;

	/// <summary>
	/// GOLD and KEY are loaded only by RESETMON and read by DROPITEM. GetData and GetData_NotReset
	/// leave them unchanged.
	/// </summary>
	public int GOLD;
	public int GEM;
	public int KEY;

	/// <summary>
	/// True while the unit is dead or emptied. INGAME_, every HIT variant and HEAL check it first
	/// and do nothing while it is set.
	/// </summary>
	public bool Death_Bool = false;

	/// <summary>
	/// Gauge progress, raised by AS per second toward ATTIME. It is zeroed on every attack and on
	/// every data load.
	/// </summary>
	private float StreamAS = 0f;

	/// <summary>
	/// Denominator of the HP bar and the ceiling for HEAL. GetData_NotReset reads the old value
	/// before replacing it, so damage already taken carries over.
	/// </summary>
	public int MaxHP;

	private float HpBarValue;
	private float AsBarValue;


	void Start () {

		GetData ();
	}
	/// <summary>
	/// Puts the slot into the dead state without showing the grave. Unlike DEATH, it calls neither
	/// CheckAllDeath nor DROPITEM, and it shows the skill bar for players instead of hiding it.
	/// </summary>
	void EMPTY(){

		PLAYEROB.SetActive (false);
		GRAVEOB.SetActive (false);
		Bar_Hp.SetActive (false);
		Bar_AS.SetActive (false);
		
		Death_Bool = true;

		Bar_Lv.SetActive (false);

		if (PlayerBool) {

			Bar_Skill.SetActive(true);

		}

		
	}

	void SetSkillBar(){

	}


	/// <summary>
	/// Scales the red gauge bar along X by StreamAS / ATTIME, so StreamAS 1.5 with ATTIME 3 draws
	/// half a bar. INGAME_ zeroes StreamAS before calling this, so the drawn ratio stays below 1.
	/// </summary>
	void SetAsBar(){
	

			AsBarValue = StreamAS / Game_Script.instance.ATTIME;
			Bar_Red_AS.transform.localScale = new Vector3 (AsBarValue, 1f, 1f);

	
	}

	/// <summary>
	/// Computes the ratio in floats, so HP 30 of MaxHP 120 gives 0.25 rather than the integer
	/// result 0. A negative ratio draws an empty bar instead of a flipped one.
	/// </summary>
	void SetHpBar(){


			HpBarValue = (float)HP / (float)MaxHP;

		if (HpBarValue >= 0) {
			Bar_Red.transform.localScale = new Vector3 (HpBarValue, 1f, 1f);
		} else {
			Bar_Red.transform.localScale = new Vector3 (0.0f, 1f, 1f);
		}

		
	}


	/// <summary>
	/// Uses Enemy_Data[Num].MonsterNum as an index into Enemy_Ani and swaps the controller on
	/// Mon_Ani_Img only. Only the enemy branches call it.
	/// </summary>
	void ChangeAnimation(){
		
			int AniNum = Game_Script.instance.Enemy_Data[Num].MonsterNum;
			
			Mon_Ani_Img.runtimeAnimatorController = InGame_ObjectManager.instance.Enemy_Ani[AniNum];

	}

	/// <summary>
	/// Reloads stats without healing a player. Player HP shifts by the change in max HP, while an
	/// enemy is refilled to its new maximum. Both reset the gauge.
	/// </summary>
	public void GetData_NotReset(){

		AsBarValue = 0f;
		StreamAS = 0f;

		if (PlayerBool) {
			
			Bar_Lv.SetActive (true);
			Bar_Lv.SendMessage ("SetTextData", Game_Script.instance.Player_Data [Num].M_Lv, SendMessageOptions.DontRequireReceiver);


			DAM = Game_Script.instance.Player_Data [Num].M_DAM;
			AS = Game_Script.instance.Player_Data [Num].M_AS;
			DEF = Game_Script.instance.Player_Data [Num].M_DEF;
			
			HP = HP + (Game_Script.instance.Player_Data [Num].M_HP - MaxHP);
			MaxHP = Game_Script.instance.Player_Data [Num].M_HP;


		} else {
			
			Bar_Lv.SetActive (true);
			Bar_Lv.SendMessage ("SetTextData", Game_Script.instance.Enemy_Data [Num].M_Lv, SendMessageOptions.DontRequireReceiver);

			HP = Game_Script.instance.Enemy_Data [Num].M_HP;
			DAM = Game_Script.instance.Enemy_Data [Num].M_DAM;
			AS = Game_Script.instance.Enemy_Data [Num].M_AS;
			DEF = Game_Script.instance.Enemy_Data [Num].M_DEF;

			ChangeAnimation();

			MaxHP = HP;
			
		}
		
		
		SetHpBar ();

	}
	/// <summary>
	/// Full load at full health, called from Start and RESETPLAYER. The gauge restarts at 0.
	/// </summary>
	public void GetData(){
		
		AsBarValue = 0f;
		StreamAS = 0f;

		if (PlayerBool) {
			
			Bar_Lv.SetActive (true);
			Bar_Lv.SendMessage ("SetTextData", Game_Script.instance.Player_Data [Num].M_Lv, SendMessageOptions.DontRequireReceiver);
			
			HP = Game_Script.instance.Player_Data [Num].M_HP;
			DAM = Game_Script.instance.Player_Data [Num].M_DAM;
			AS = Game_Script.instance.Player_Data [Num].M_AS;
			DEF = Game_Script.instance.Player_Data [Num].M_DEF;
			
		} else {
			
			Bar_Lv.SetActive (true);
			Bar_Lv.SendMessage ("SetTextData", Game_Script.instance.Enemy_Data [Num].M_Lv, SendMessageOptions.DontRequireReceiver);

			HP = Game_Script.instance.Enemy_Data [Num].M_HP;
			DAM = Game_Script.instance.Enemy_Data [Num].M_DAM;
			AS = Game_Script.instance.Enemy_Data [Num].M_AS;
			DEF = Game_Script.instance.Enemy_Data [Num].M_DEF;


			ChangeAnimation();
			
		}
		
		
		// Shared by both branches. The freshly loaded HP becomes the maximum, so the unit always
		// starts full.
		MaxHP = HP;
		SetHpBar ();
		
	}
	/// <summary>
	/// Revives a unit. Stats are reloaded through GetData first, then the body, bars and level
	/// label are shown again and the grave is hidden.
	/// </summary>
	void RESETPLAYER(){

		GetData ();


		PLAYEROB.SetActive (true);
		GRAVEOB.SetActive (false);
		
		Death_Bool = false;

		Bar_Hp.SetActive (true);
		Bar_AS.SetActive (true);

		Bar_Lv.SetActive (true);
		
		if (PlayerBool) {
			
			Bar_Skill.SetActive(true);
			
		}
		
		AsBarValue = 0f;
		StreamAS = 0f;

	}
	/// <summary>
	/// Refills the enemy slot from Enemy_Data[Num]. If MonsterNum is 0 nothing changes, and the
	/// slot keeps its previous visibility, stats and Death_Bool.
	/// </summary>
	void RESETMON(){
		
		if(Game_Script.instance.Enemy_Data[Num].MonsterNum != 0){
			
			PLAYEROB.SetActive(true);
			GRAVEOB.SetActive(false);
			
			Death_Bool = false;
			
			Bar_Hp.SetActive(true);
			Bar_AS.SetActive(true);

			Bar_Lv.SetActive(true);

			Bar_Lv.SendMessage("SetTextData", Game_Script.instance.Enemy_Data[Num].M_Lv);
			
			AsBarValue = 0f;
			StreamAS = 0f;
			
			HP = Game_Script.instance.Enemy_Data[Num].M_HP;
			DAM = Game_Script.instance.Enemy_Data[Num].M_DAM;
			AS = Game_Script.instance.Enemy_Data[Num].M_AS;
			DEF = Game_Script.instance.Enemy_Data[Num].M_DEF;
			// These are the only assignments of GOLD and KEY, which DROPITEM turns into pickups
			// when this monster dies.
			GOLD = Game_Script.instance.Enemy_Data[Num].M_GOLD;
			GEM = Game_Script.instance.Enemy_Data[Num].M_GEM;
			KEY = Game_Script.instance.Enemy_Data[Num].M_KEY;


			MaxHP = HP;
			
			SetHpBar();


			ChangeAnimation ();
			
		}
		
	}

	
	/// <summary>
	/// Runs once per frame from Update. The passive rolls run only on a frame in which the gauge
	/// filled, and always after the main ATTACK.
	/// </summary>
	void INGAME_(){

		if (Death_Bool == false) {


			// Scaled by frame time, so AS is gauge units per second. With AS 2 and ATTIME 10, the
			// unit attacks about every 5 seconds.
			StreamAS = StreamAS + Time.deltaTime * AS;

			if (StreamAS >= Game_Script.instance.ATTIME) {
				// Set to 0 rather than reduced by ATTIME, so any overshoot from the last frame is
				// dropped.
				StreamAS = 0;
				ATTACK ();

				if(Num == 0 && PlayerBool && Plus_Script.instance.SP_BOOL[0]){

					// Random.Range(0,100) returns 0 to 99, and the test is <=. A value v therefore
					// triggers on v + 1 outcomes in 100, so v = 0 still fires 1% of the time and v
					// = 99 always fires.
					int ReRandom = Random.Range(0,100);

					if(ReRandom <= Plus_Script.instance.SP_VALUE[0]){

						// Started by name so the extra action lands after the coroutine's delay
						// instead of on the same frame as the main attack.
						StartCoroutine("WaitAdded_Attack");

					}
				}

				if(Num == 0 && PlayerBool && Plus_Script.instance.SP_BOOL[3]){
					
					int ReRandom = Random.Range(0,100);
					
					if(ReRandom <= Plus_Script.instance.SP_VALUE[3]){
						
						StartCoroutine("WaitAdded_Attack_Skill");
						
					}
				}

				if(Num == 2 && PlayerBool && Plus_Script.instance.SP_BOOL[11]){
					
					int ReRandom = Random.Range(0,100);
					
					if(ReRandom <= Plus_Script.instance.SP_VALUE[11]){
						
						StartCoroutine("WaitAdded_Attack_Coldtimedown");
						
					}
				}


				if(Num == 3 && PlayerBool && Plus_Script.instance.SP_BOOL[15]){
					
					int ReRandom = Random.Range(0,100);
					
					if(ReRandom <= Plus_Script.instance.SP_VALUE[15]){
						
						StartCoroutine("WaitAdded_Attack_Healer");
						
					}
				}


			}
			
			SetAsBar ();
			
		}
		
	}

	/// <summary>
	/// After 0.5 seconds, if the unit still lives and the battle still runs, shows the passive
	/// label and performs one more full ATTACK with the current DAM.
	/// </summary>
	IEnumerator WaitAdded_Attack(){

		yield return new WaitForSeconds (0.5f);

		if (Death_Bool == false && Game_Script.Game_State == 0) {
			UIEF_W_Script.instance.Make_Text_Passive (2, 0, DataBaseScript.instance.GetData_Speacial_Name(0, 0));

			ATTACK ();
		}

	}


	/// <summary>
	/// After 0.7 seconds, shows the label and asks Game_Script for a no-cost skill 0.
	/// </summary>
	IEnumerator WaitAdded_Attack_Skill(){

		yield return new WaitForSeconds (0.7f);

		UIEF_W_Script.instance.Make_Text_Passive (2, 0, DataBaseScript.instance.GetData_Speacial_Name(0, 3));
		
		Game_Script.instance.Skill_No_Cost (0);

	}


	/// <summary>
	/// After 0.5 seconds, shows the label and calls Game_Script.Skill_Coldtime_Down(2, 2f).
	/// </summary>
	IEnumerator WaitAdded_Attack_Coldtimedown(){
		
		yield return new WaitForSeconds (0.5f);
		
		UIEF_W_Script.instance.Make_Text_Passive (2, 2, DataBaseScript.instance.GetData_Speacial_Name (2, 3));

		Game_Script.instance.Skill_Coldtime_Down (2, 2f);

	}

	IEnumerator WaitAdded_Attack_Healer(){

		yield return new WaitForSeconds (0.5f);
		
		UIEF_W_Script.instance.Make_Text_Passive (2, 3, DataBaseScript.instance.GetData_Speacial_Name (3, 3));

		// The first argument comes from Random.Range(0, 5), which returns 0 to 4. The amount of 20
		// is fixed here.
		Game_Script.instance.HealOne(Random.Range(0, 5), 20);

	}

	void Update () {


		// Game_State is a static on Game_Script. Any value other than 0 freezes the gauge and the
		// passive rolls.
		if(Game_Script.Game_State == 0){
			
			INGAME_ ();			

		}

	}

	/// <summary>
	/// Spawns EF_HIT[0] at Skill_Pos and fires the ATTACK trigger, then hands DAM to Game_Script.
	/// Players call ATTACK_PLAYER with their Num, enemies with EnemyAttackALL pass 1, and other
	/// enemies pass 0.
	/// </summary>
	void ATTACK(){

		GameObject EF_ATTA = (GameObject)Instantiate (Manager_Effect.instance.EF_HIT[0], Skill_Pos.transform.position, transform.rotation);

		if (!PlayerBool) {
			// Enemy effects are mirrored on X so they face the opposite way to player effects.
			EF_ATTA.transform.localScale = new Vector3 (-1, 1, 1);
		} else {

		}

		Mon_Ani.SetTrigger ("ATTACK");

		if (EnemyAttackALL && !PlayerBool) {

			Game_Script.instance.ATTACK_ (DAM, 1, PlayerBool);

		} else {
			
			if (PlayerBool) {
				
				Game_Script.instance.ATTACK_PLAYER (DAM, 0, Num);
				
			} else {
				
				Game_Script.instance.ATTACK_ (DAM, 0, PlayerBool);
				
			}
			
		}

	}

	/// <summary>
	/// Order matters here. Death_Bool is set before CheckAllDeath runs, and DROPITEM runs last.
	/// </summary>
	void DEATH(){
		
		PLAYEROB.SetActive (false);
		GRAVEOB.SetActive (true);
		
		Death_Bool = true;

		Bar_Hp.SetActive (false);
		Bar_AS.SetActive (false);

		if (PlayerBool) {
			
			Bar_Skill.SetActive(false);

		} else {
						
			// Clears Game_Script's targeting only when it points at this enemy's Num, so other
			// targets are left alone.
			if(Game_Script.instance.Targetting && Game_Script.instance.TargettingNum == Num){
				
				Game_Script.instance.Targetting = false;
			}
			
			Bar_Lv.SetActive(false);
		}
		
		Game_Script.instance.CheckAllDeath (PlayerBool);
		
		Instantiate (Manager_Effect.instance.EF_ETC [10], transform.position, transform.rotation);
		
		DROPITEM ();
		
	}

	/// <summary>
	/// Only enemies drop anything. The kill counter, gold and bones are all inside the !PlayerBool
	/// branch.
	/// </summary>
	void DROPITEM(){
	

		if (!PlayerBool) {

			Game_Script.instance.Q_KILLMONSTER++;

			int MakeGold1 = 0;

			int MakeGold2 = 0;

			if(DataStreamManager.instance.BuffBool[0]){

				// Buffs 0 and 3 each add the base GOLD once more. The artifact percent is
				// truncated to an integer. Example: GOLD 250 with both buffs and GetGoldPlus 20
				// gives 250 + 50 + 250 + 250 = 800.
				MakeGold1 = GOLD;

			}

			if(DataStreamManager.instance.BuffBool[3]){
				
				MakeGold2 = GOLD;
				
			}

			int MakeGold3 = (int)(GOLD * Game_Script_Artipact.instance.GetGoldPlus * 0.01f);

			// GOLD is overwritten with the boosted total and keeps that value until RESETMON
			// reloads it.
			GOLD = GOLD + MakeGold3 + MakeGold1 + MakeGold2;

			// Splits the total into decimal digits. Example: 2345 gives 2 thousands, 3 hundreds, 4
			// tens and 5 ones, and each unit becomes one coin of that size.
			int g_1000= GOLD / 1000;
			int g_100 = (GOLD - g_1000 * 1000) / 100;
			int g_10 = (GOLD - g_1000 * 1000 - g_100 * 100) / 10;
			int g_1 = GOLD - g_1000 * 1000 - g_100 * 100 - g_10 * 10;

			// When the Q_GOLD preference is 0, coin objects are spawned. Any other value credits
			// Game_Script.GOLD directly with no pickups.
			if(PlayerPrefs.GetInt("Q_GOLD") == 0){

			for (int i = 0; i < g_1000; ++i) {
				
				// Each coin is offset up to 0.2 in X and Y so the coins do not stack exactly.
				Vector3 ReRandomPos = new Vector3 (Random.Range (-0.2f, 0.2f), Random.Range (-0.2f, 0.2f), 0);
				
				// Only the thousands count can exceed 9, once GOLD reaches 10000. The hundreds,
				// tens and ones counts are remainders in 0 to 9, so their else branches never run.
				if (g_1000 <= 9) {
					StartCoroutine ("Ins_Gold_1000", ReRandomPos);
				} else {
					
					Game_Script.instance.GOLD += 1000;
				}
				
			}
			
			for (int i = 0; i < g_100; ++i) {
				
				Vector3 ReRandomPos = new Vector3 (Random.Range (-0.2f, 0.2f), Random.Range (-0.2f, 0.2f), 0);
				
				if (g_100 <= 9) {
					StartCoroutine ("Ins_Gold_100", ReRandomPos);
				} else {
					
					Game_Script.instance.GOLD += 100;
				}
			}
			
			for (int i = 0; i < g_10; ++i) {
				
				Vector3 ReRandomPos = new Vector3 (Random.Range (-0.2f, 0.2f), Random.Range (-0.2f, 0.2f), 0);
				
				if (g_10 <= 9) {
					StartCoroutine ("Ins_Gold_10", ReRandomPos);
				} else {
					
					Game_Script.instance.GOLD += 10;
				}
			}
			
			for (int i = 0; i < g_1; ++i) {
				
				Vector3 ReRandomPos = new Vector3 (Random.Range (-0.2f, 0.2f), Random.Range (-0.2f, 0.2f), 0);
				
				if (g_1 <= 9) {
					StartCoroutine ("Ins_Gold_1", ReRandomPos);
				} else {
					
					Game_Script.instance.GOLD += 1;
				}
			}
				
	
			}else{
		
					Game_Script.instance.GOLD += GOLD;

			}

			if (KEY > 0) {
				
				// Bones are built like gold. Example: KEY 10 with buff 1 and GetBonePlus 50 gives
				// 10 + 10 + 5 = 25.
				int MakeBonePlus = (int)(KEY * Game_Script_Artipact.instance.GetBonePlus * 0.01f);

				int MakeBone = 0;

				if(DataStreamManager.instance.BuffBool[1]){
					
					MakeBone = KEY;
					
				}

				int ReKey = KEY + MakeBone + MakeBonePlus;

				if(PlayerPrefs.GetInt("Q_GOLD") == 0){
					
					Vector3 ReRandomPos = new Vector3 (Random.Range (-0.2f, 0.2f), Random.Range (-0.2f, 0.2f), 0);
					
					// A single bone object carries the whole count through SetNumber, instead of
					// one object per unit.
					GameObject Clone = (GameObject)Instantiate (InGame_ObjectManager.instance.Ob_BONE, transform.position + ReRandomPos, this.transform.rotation);
					
					Clone.SendMessage ("SetNumber", ReKey, SendMessageOptions.DontRequireReceiver);

				}else{
					
					Game_Script.instance.GetBone_InGame (ReKey);


				}
				
			}
		
		}

	}
	/// <summary>
	/// Contains no yield, so it runs as an ordinary method. The coin is instantiated as soon as
	/// StartCoroutine invokes it by name. Ob_GOLD indexes 0 to 3 hold the 1, 10, 100 and 1000
	/// coins.
	/// </summary>
	IEnumerator Ins_Gold_1(Vector3 pos) {

		Instantiate (InGame_ObjectManager.instance.Ob_GOLD[0], transform.position + pos, this.transform.rotation);
		return null;
	}
	IEnumerator Ins_Gold_10(Vector3 pos) {
		
		Instantiate (InGame_ObjectManager.instance.Ob_GOLD[1], transform.position + pos, transform.rotation);
		return null;
	}

	IEnumerator Ins_Gold_100(Vector3 pos) {
		
		Instantiate (InGame_ObjectManager.instance.Ob_GOLD[2], transform.position + pos, transform.rotation);
		return null;
	}

	IEnumerator Ins_Gold_1000(Vector3 pos) {
		
		Instantiate (InGame_ObjectManager.instance.Ob_GOLD[3], transform.position + pos, transform.rotation);
		return null;
	}
	/// <summary>
	/// Magic damage path. DEF is never applied. The roll uses Random.Range(1,101), which returns 1
	/// to 100, so a Persent_Critical_magic of 100 always crits and one of 0 never does.
	/// </summary>
	public void HIT_SKILL(int DAM_INT){

		if(Death_Bool == false){

			StartCoroutine("DamageRgb");

			Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);



			int ReRandom = Random.Range(1,101);

			if(ReRandom <= Game_Script_Artipact.instance.Persent_Critical_magic && !PlayerBool){

				// Integer percent bonus. Example: 200 damage with Damage_Critical_magic 50 gives
				// 200 + 100 = 300.
				DAM_INT = DAM_INT + ((DAM_INT * Game_Script_Artipact.instance.Damage_Critical_magic) / 100);

			if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
				GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[6], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
				TextBase.SendMessage("SetTextData", DAM_INT);

			}

			}else{

				if (PlayerBool){
				if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
					GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[3], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
					TextBase.SendMessage("SetTextData", DAM_INT);

				}
				}else{
				if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
					GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[3], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
					TextBase.SendMessage("SetTextData", DAM_INT);

				}
				}

			}
			


			// HP can go negative here. It is clamped to 0 only after SetHpBar has drawn, which is
			// why SetHpBar handles negative ratios.
			HP = HP - DAM_INT;
			
			SetHpBar ();
			
			if (HP <= 0) {
				
				HP = 0;
				
				DEATH ();
				
				Game_Script.instance.CheckSkillButton();


			}
		}
	}

	/// <summary>
	/// Same as HIT_SKILL, except element 4 of the hero's plus data is added to the critical damage
	/// percent.
	/// </summary>
	public void HIT_SKILL_NEW(int DAM_INT, int HERO_NUM_){


		// Looked up before the Death_Bool check, so HeroPlus[HERO_NUM_] is read even when the
		// target is already dead.
		int PLUS_MAGICAL_CRITICAL = DataBaseScript.instance.GET_PLUS_DATA_END(Singleton<DataManager>.Instance.gameData.HeroPlus [HERO_NUM_])[4];


		if(Death_Bool == false){
			
			StartCoroutine("DamageRgb");


			Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);
			
			
			
			int ReRandom = Random.Range(1,101);
			
			if(ReRandom <= Game_Script_Artipact.instance.Persent_Critical_magic && !PlayerBool){
				
				DAM_INT = DAM_INT + ((DAM_INT * (Game_Script_Artipact.instance.Damage_Critical_magic + PLUS_MAGICAL_CRITICAL)) / 100);


				if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
				GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[6], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
				TextBase.SendMessage("SetTextData", DAM_INT);

				}
				
			}else{
				
				if (PlayerBool){
					
					if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
						GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[3], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
						TextBase.SendMessage("SetTextData", DAM_INT);

					}
				}else{
					if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
						GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[3], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
						TextBase.SendMessage("SetTextData", DAM_INT);

					}
				}
				
			}
			
			
			
			HP = HP - DAM_INT;
			
			SetHpBar ();
			
			if (HP <= 0) {
				
				HP = 0;
				
				DEATH ();
				
				Game_Script.instance.CheckSkillButton();
				
				
			}
			
			
		}
	}

	/// <summary>
	/// Physical damage path. Player passives adjust DAM_INT in a fixed order before the critical
	/// roll. Once a block sets it to 0, later percentage reductions keep it at 0.
	/// </summary>
	public void HIT(int DAM_INT){

		if(Death_Bool == false){


			if(Num == 0 && PlayerBool && Plus_Script.instance.SP_BOOL[2]){

				// Integer reduction. Example: 150 damage with value 20 gives 150 - 30 = 120.
				DAM_INT = DAM_INT - ((DAM_INT * Plus_Script.instance.SP_VALUE[2]) / 100);

				UIEF_W_Script.instance.Make_Text_Passive (1, 0, DataBaseScript.instance.GetData_Speacial_Name (0, 2));
			}

			if(Num == 3 && PlayerBool && Plus_Script.instance.SP_BOOL[13]){
				
				int ReRandom = Random.Range (0, 100);
				
				if (ReRandom <= Plus_Script.instance.SP_VALUE [13]) {
					
					Game_Script.instance.Skill_No_Cost (3);
					
					UIEF_W_Script.instance.Make_Text_Passive (1, 3, DataBaseScript.instance.GetData_Speacial_Name (3, 1));
				}
			}

			if(Num == 3 && PlayerBool && Plus_Script.instance.SP_BOOL[14]){
				
				int ReRandom = Random.Range (0, 100);
				
				if (ReRandom <= Plus_Script.instance.SP_VALUE [14]) {

					DAM_INT = 0;

					UIEF_W_Script.instance.Make_Text_Passive (1, 3, DataBaseScript.instance.GetData_Speacial_Name (3, 2));
				}
			}


			if(Num == 4 && PlayerBool && Plus_Script.instance.SP_BOOL[16]){
				
				int ReRandom = Random.Range (0, 100);
				
				if (ReRandom <= Plus_Script.instance.SP_VALUE [16]) {
					
					DAM_INT = 0;
					
					UIEF_W_Script.instance.Make_Text_Passive (1, 4, DataBaseScript.instance.GetData_Speacial_Name (4, 0));
				}
			}

			if(Num == 4 && PlayerBool && Plus_Script.instance.SP_BOOL[17]){
				
				DAM_INT = DAM_INT - ((DAM_INT * Plus_Script.instance.SP_VALUE[17]) / 100);
				
				UIEF_W_Script.instance.Make_Text_Passive (1, 4, DataBaseScript.instance.GetData_Speacial_Name (4, 1));
			}

			if(Num == 4 && PlayerBool && Plus_Script.instance.SP_BOOL[18]){

				int ReRandom = Random.Range (0, 100);
			
				if (ReRandom <= Plus_Script.instance.SP_VALUE [18]) {
					
					// A counterattack through ATTACK, which leaves StreamAS untouched, so the
					// normal gauge keeps filling.
					ATTACK();
						
					UIEF_W_Script.instance.Make_Text_Passive (1, 4, DataBaseScript.instance.GetData_Speacial_Name (4, 2));
				}
			}

			if(Num == 4 && PlayerBool && Plus_Script.instance.SP_BOOL[19]){
				
				// Heals on every hit before the damage is subtracted. HEAL clamps at MaxHP, so any
				// healing above the cap is lost before the hit lands.
				HEAL(Plus_Script.instance.SP_VALUE[19]);
				
				UIEF_W_Script.instance.Make_Text_Passive (1, 4, DataBaseScript.instance.GetData_Speacial_Name (4, 3));
				
			}
			


			StartCoroutine("DamageRgb");

			Instantiate(Manager_Effect.instance.EF_HIT[1], transform.position, transform.rotation);

			
			// Random.Range(0,100) here returns 0 to 99, unlike the 1 to 100 range in the magic
			// paths, so the test is <. Only non-player units can be critically hit.
			int ReRandom_Critical = Random.Range(0,100);

			if(ReRandom_Critical < Game_Script_Artipact.instance.Persent_Critical && !PlayerBool){

				DAM_INT = DAM_INT + ((DAM_INT * Game_Script_Artipact.instance.Damage_Critical) / 100);

				if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
					GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[5], transform.position + new Vector3(0,0.1f,0), transform.rotation);	
					TextBase.SendMessage("SetTextData", DAM_INT);

				}

			}else{
				
				// Chooses which EF_TEXT prefab shows a normal hit: 0 for players, 2 for enemies.
				int TextNum = 0;
				
				if (PlayerBool){
				
					TextNum = 0;
				
				}else{
					
					TextNum = 2;
				}

				if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
					GameObject TextBase = (GameObject)Instantiate(Manager_Effect.instance.EF_TEXT[TextNum], transform.position + new Vector3(0,0.1f,0), transform.rotation);		
					
					TextBase.SendMessage("SetTextData", DAM_INT);

				}
			}
			

			
			HP = HP - DAM_INT;

			SetHpBar ();
			
			if (HP <= 0) {
				
				HP = 0;
				
				DEATH ();

				Game_Script.instance.CheckSkillButton();


			}
			
		}
	}

	
	/// <summary>
	/// Takes two values packed into one array: element 0 is the damage and element 1 is the hero
	/// index. Critical damage adds element 3 of that hero's plus data. No player passives are
	/// applied on this path.
	/// </summary>
	public void HIT_NEW(int[] GET_INT){

		int DAM_INT = GET_INT [0];
		int HERO_NUM_ = GET_INT [1];

		int PLUS_CRITICAL = DataBaseScript.instance.GET_PLUS_DATA_END(Singleton<DataManager>.Instance.gameData.HeroPlus [HERO_NUM_])[3];
				

		if (Death_Bool == false) {
			

			StartCoroutine ("DamageRgb");
		
			Instantiate (Manager_Effect.instance.EF_HIT [1], transform.position, transform.rotation);
		
			
			int ReRandom = Random.Range (0, 100);
		
			if (ReRandom < Game_Script_Artipact.instance.Persent_Critical && !PlayerBool) {
			
				DAM_INT = DAM_INT + ((DAM_INT * (Game_Script_Artipact.instance.Damage_Critical + PLUS_CRITICAL)) / 100);
		
				if (PlayerPrefs.GetInt ("Q_TEXTIMG") == 0) {
					
					GameObject TextBase = (GameObject)Instantiate (Manager_Effect.instance.EF_TEXT [5], transform.position + new Vector3 (0, 0.1f, 0), transform.rotation);	
					
					TextBase.SendMessage ("SetTextData", DAM_INT);
				}
			
			} else {
			
				int TextNum = 0;
			
				if (PlayerBool) {
				
					TextNum = 0;
				
				} else {
				
					TextNum = 2;
				}
			
				if (PlayerPrefs.GetInt ("Q_TEXTIMG") == 0) {
				
					GameObject TextBase = (GameObject)Instantiate (Manager_Effect.instance.EF_TEXT [TextNum], transform.position + new Vector3 (0, 0.1f, 0), transform.rotation);		
				
					TextBase.SendMessage ("SetTextData", DAM_INT);
				}
			}
		
		
		
			HP = HP - DAM_INT;
		
			SetHpBar ();
		
			if (HP <= 0) {
			
				HP = 0;
			
				DEATH ();
			
				Game_Script.instance.CheckSkillButton ();
			
			
			}
		
		}
	}	

	
	/// <summary>
	/// The floating text shows the requested amount, not the amount actually applied. Example:
	/// MaxHP 100, HP 90, heal 20 shows 20 but ends at HP 100.
	/// </summary>
	public void HEAL(int HEAL_INT){
		
		if(Death_Bool == false){
			
			HP = HP + HEAL_INT;
			
			if(PlayerPrefs.GetInt("Q_TEXTIMG")==0){
				GameObject HEALEF = (GameObject)Instantiate (Manager_Effect.instance.EF_TEXT [4], transform.position + new Vector3 (0, 0.1f, 0), transform.rotation);
				HEALEF.SendMessage ("SetTextData", HEAL_INT);

			}

			
			if (HP >= MaxHP) {
				
				HP = MaxHP;
				
			}
			
			SetHpBar ();
		}
	}



	/// <summary>
	/// Restarts only the gauge. The bar catches up on the next INGAME_ frame, and stats and HP are
	/// left as they are.
	/// </summary>
	void RESETGAUGE(){

		StreamAS = 0f;
	}


	/// <summary>
	/// Tints the sprite red for 0.25 seconds and then restores white. When hits overlap, an earlier
	/// coroutine's restore can end a later hit's tint early.
	/// </summary>
	IEnumerator DamageRgb() {
		

		Sprite_This.color = Color.red;
		
		yield return new WaitForSeconds (0.25f);
				
		Sprite_This.color = Color.white;
		
	}

}
