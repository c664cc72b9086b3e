/*
 * Runs one hero skill against the five monster slots of the normal stage. USESKILL stores the
 * casting hero, computes Damage_Int from that hero's damage and the skill ability in
 * DataBaseScript, and then dispatches on Skill_Type to a single hit, a hit on all, or a taunt or
 * heal call on Game_Script and MonsterScript. Damage must be computed before dispatch, because the
 * attack methods read Damage_Int.
 */
using UnityEngine;

public class Skill_Script : MonoBehaviour
{

    // 스킬 넘버.
    public int Skill_Num;

    // 데미지
    int Damage_Int;

    // 쓰는 놈.
    [HideInInspector]
    public int USE_HERO_NUMB;

    // 추가 공격횟수.
    public int ADDED_NUMB;

    public enum SKILLTYPE { NORMALATTACK, ALLATTACK, ALLHEAL, NORMALHEAL, TAUNT, TAUNTALL, TAUNTHEAL }
    public SKILLTYPE Skill_Type;


    void SetSkillData()
    {
        // Damage is the hero's M_DAM plus ability percent of it, truncated: M_DAM 200 with ability
        // 50 gives 200 + 100 = 300. Skill 3 uses the ability value itself as damage. Any other
        // Skill_Num keeps the previous Damage_Int.
        switch (Skill_Num)
        {
            case 0:
                Damage_Int = Game_Script.instance.Player_Data[0].M_DAM +
                    ((int)(Game_Script.instance.Player_Data[0].M_DAM * DataBaseScript.instance.GetSkillAbility(0) * 0.01f));
                break;
            case 1:
                Damage_Int = Game_Script.instance.Player_Data[1].M_DAM +
                    ((int)(Game_Script.instance.Player_Data[1].M_DAM * DataBaseScript.instance.GetSkillAbility(1) * 0.01f));
                break;
            case 2:
                Damage_Int = Game_Script.instance.Player_Data[2].M_DAM +
                    ((int)(Game_Script.instance.Player_Data[2].M_DAM * DataBaseScript.instance.GetSkillAbility(2) * 0.01f));
                break;
            case 3:
                Damage_Int = DataBaseScript.instance.GetSkillAbility(3);
                break;
            case 4:
                Damage_Int = Game_Script.instance.Player_Data[4].M_DAM +
                   ((int)(Game_Script.instance.Player_Data[4].M_DAM * DataBaseScript.instance.GetSkillAbility(4) * 0.01f));
                break;
        }
    }



    void Start()
    {

    }

    // 유틸리티 함수
    public void USESKILL(int useheronumb_)
    {
        USE_HERO_NUMB = useheronumb_;

        SetSkillData();
        SetSkill();
    }


    // 스킬 종류에 따른분류.
    void SetSkill()
    {
        switch (Skill_Type)
        {
            case SKILLTYPE.NORMALATTACK:
                AttackOne();
                break;

            case SKILLTYPE.ALLATTACK:
                AttackAll();
                break;

            case SKILLTYPE.NORMALHEAL:

                break;

            case SKILLTYPE.ALLHEAL:
                HealAll();
                break;

			case SKILLTYPE.TAUNTALL:
				TauntAll ();
				break;

            case SKILLTYPE.TAUNTHEAL:
                Taunt_Heal();
                break;
        }
    }

    void AttackOne()
    {


        int AttackNumb = 0;
        bool DeathAllBool = true;
        bool NextAttackBool = true;

        // Five slots are read, so ENEMYOB must hold at least five objects that each carry a
        // MonsterScript.
        for (int i = 0; i < 5; i++)
        {
            if (!Game_Script.instance.ENEMYOB[i].GetComponent<MonsterScript>().Death_Bool)
            {
                DeathAllBool = false;
            }
        }

        // 전부 다 뒤지지 않았으면 무궁무진 돌림.
        if (DeathAllBool == false)
        {
            int TriesLeft = 1000;
            // Draws random slots until a living one comes up; when targeting is on, every draw is
            // replaced by TargettingNum. The counter caps the loop at 1001 passes.
            while (NextAttackBool)
            {
                int RandomNum = Random.Range(0, 5);

                // 타겟팅중 입니다.
                if (Game_Script.instance.Targetting)
                {
                    RandomNum = Game_Script.instance.TargettingNum;
                }

                if (!Game_Script.instance.ENEMYOB[RandomNum].GetComponent<MonsterScript>().Death_Bool)
                {
                    AttackNumb = RandomNum;
                    NextAttackBool = false;
                }

                // 무한루프 방지
                if (TriesLeft <= 0)
                {
                    NextAttackBool = false;
                }
                TriesLeft--;
            }
        }

        // AttackNumb starts at 0 and only changes when a living slot is drawn, so slot 0 is hit
        // when none was found. The skill object then moves to the struck monster's position.
        Game_Script.instance.ENEMYOB[AttackNumb].GetComponent<MonsterScript>().HIT_SKILL_NEW(Damage_Int, USE_HERO_NUMB);
        this.transform.position = Game_Script.instance.ENEMYOB[AttackNumb].transform.position;
    }


    void AttackAll()
    {
        // Dead monsters are skipped, and every living one takes the same Damage_Int.
        for (int rain = 0; rain < 5; rain++)
        {
            if (!Game_Script.instance.ENEMYOB[rain].GetComponent<MonsterScript>().Death_Bool)
            {
                Game_Script.instance.ENEMYOB[rain].GetComponent<MonsterScript>().HIT_SKILL_NEW(Damage_Int, USE_HERO_NUMB);
            }
            else
            {

            }
        }
    }

    void TauntAll()
    {
        // The duration always comes from ability 4, whatever Skill_Num is, and the int result is
        // widened to float.
        float Time_Numb = DataBaseScript.instance.GetSkillAbility(4);

        Game_Script.instance.Taunt_Skill(Time_Numb, USE_HERO_NUMB);
    }


    void Taunt_Heal()
    {
        float Time_Numb = DataBaseScript.instance.GetSkillAbility(4);
        int Heal_Numb = DataBaseScript.instance.GetSkillAbility_Heal(4);

        Game_Script.instance.Taunt_Heal(Time_Numb, Heal_Numb, USE_HERO_NUMB);
    }

    void HealAll()
    {
        Game_Script.instance.CheckAttack_Player(0, 4);
        UIEF_W_Script.instance.PlaySfx(0);
    }

}
