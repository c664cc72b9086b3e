/*
 * Boss-mode twin of the normal skill runner. It uses the same damage formula and Skill_Type
 * dispatch, but hero data, targeting, taunts and heals go through Gamescript_Boss, and the
 * monsters are MonsterScript_bossmode components. USESKILL sets the casting hero first, then
 * SetSkillData fills Damage_Int, then SetSkill picks the action; the attack methods depend on that
 * order.
 */
using UnityEngine;

public class Skill_Script_boss : MonoBehaviour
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
        // Example: M_DAM 150 and ability 20 give 150 + (int)30.0 = 180, since the int cast drops
        // fractions before adding. Skill 3 takes the ability value as a flat amount, with no hero
        // damage.
        switch (Skill_Num)
        {
            case 0:
                Damage_Int = Gamescript_Boss.instance.Player_Data[0].M_DAM +
                    ((int)(Gamescript_Boss.instance.Player_Data[0].M_DAM * DataBaseScript.instance.GetSkillAbility(0) * 0.01f));
                break;
            case 1:
                Damage_Int = Gamescript_Boss.instance.Player_Data[1].M_DAM +
                    ((int)(Gamescript_Boss.instance.Player_Data[1].M_DAM * DataBaseScript.instance.GetSkillAbility(1) * 0.01f));
                break;
            case 2:
                Damage_Int = Gamescript_Boss.instance.Player_Data[2].M_DAM +
                    ((int)(Gamescript_Boss.instance.Player_Data[2].M_DAM * DataBaseScript.instance.GetSkillAbility(2) * 0.01f));
                break;
            case 3:
                Damage_Int = DataBaseScript.instance.GetSkillAbility(3);
                break;
            case 4:
                Damage_Int = Gamescript_Boss.instance.Player_Data[4].M_DAM +
                   ((int)(Gamescript_Boss.instance.Player_Data[4].M_DAM * DataBaseScript.instance.GetSkillAbility(4) * 0.01f));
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
        // TAUNTALL routes to TauntAll, which passes a duration and the casting hero; TAUNTHEAL to
        // Taunt_Heal, which also heals the caster.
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
                TauntAll();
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

        // DeathAllBool stays true only if all five bossmode monsters report Death_Bool, and in
        // that case the random search is skipped.
        for (int i = 0; i < 5; i++)
        {
            if (!Gamescript_Boss.instance.ENEMYOB[i].GetComponent<MonsterScript_bossmode>().Death_Bool)
            {
                DeathAllBool = false;
            }
        }

        // 전부 다 뒤지지 않았으면 무궁무진 돌림.
        if (DeathAllBool == false)
        {
            int TriesLeft = 1000;
            // Each pass draws a slot from 0 to 4, or takes TargettingNum while targeting is on,
            // and stops at the first living monster. TriesLeft bounds the search to 1001 passes.
            while (NextAttackBool)
            {
                int RandomNum = Random.Range(0, 5);

                // 타겟팅중 입니다.
                if (Gamescript_Boss.instance.Targetting)
                {
                    RandomNum = Gamescript_Boss.instance.TargettingNum;
                }

                if (!Gamescript_Boss.instance.ENEMYOB[RandomNum].GetComponent<MonsterScript_bossmode>().Death_Bool)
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

        // When no living slot was picked, AttackNumb is still 0 and slot 0 is hit. Moving the
        // skill object onto the target places it at the struck monster.
        Gamescript_Boss.instance.ENEMYOB[AttackNumb].GetComponent<MonsterScript_bossmode>().HIT_SKILL_NEW(Damage_Int, USE_HERO_NUMB);
        this.transform.position = Gamescript_Boss.instance.ENEMYOB[AttackNumb].transform.position;
    }


    void AttackAll()
    {
        for (int rain = 0; rain < 5; rain++)
        {
            // Only living bossmode monsters are hit, and each takes the full Damage_Int.
            if (!Gamescript_Boss.instance.ENEMYOB[rain].GetComponent<MonsterScript_bossmode>().Death_Bool)
            {
                Gamescript_Boss.instance.ENEMYOB[rain].GetComponent<MonsterScript_bossmode>().HIT_SKILL_NEW(Damage_Int, USE_HERO_NUMB);
            }
            else
            {

            }
        }
    }

    void TauntAll()
    {
        float Time_Numb = DataBaseScript.instance.GetSkillAbility(4);

        Gamescript_Boss.instance.Taunt_Skill(Time_Numb, USE_HERO_NUMB);
    }


    void Taunt_Heal()
    {
        // Reads the duration and the heal amount from ability 4 and hands both, with the caster,
        // to Gamescript_Boss.
        float Time_Numb = DataBaseScript.instance.GetSkillAbility(4);
        int Heal_Numb = DataBaseScript.instance.GetSkillAbility_Heal(4);

        Gamescript_Boss.instance.Taunt_Heal(Time_Numb, Heal_Numb, USE_HERO_NUMB);
    }

    void HealAll()
    {
        // Calls CheckAttack_Player with 0 and 4 on the boss game, then plays UI sound 0.
        Gamescript_Boss.instance.CheckAttack_Player(0, 4);
        UIEF_W_Script.instance.PlaySfx(0);
    }

}
