/*
 * Mirrors the health of the five hero units in PlayerSc onto the HUD and handles potion use. While
 * Game_State is 0, Update redraws each slot: one slider for current HP, a second whose AfterHp
 * value eases toward HP at Speed_Afterbar per second, a coloured label, a potion button dimmed
 * unless a potion would be accepted, and a grave when the hero is dead. eat_potion spends one
 * Gamescript_Boss POTION and heals that hero through HealOne.
 */
using UnityEngine;

public class Potion_Boss_Script : MonoBehaviour
{
    public static Potion_Boss_Script instance;
    public UILabel[] Label_Hp;

    public MonsterScript_bossmode[] PlayerSc;
    public UISlider[] BAR_HP = new UISlider[5];
    public UISlider[] BAR_HP_after = new UISlider[5];
    public float[] AfterHp = new float[5];
    public GameObject[] UI_OB_GRAVE;

    public float Speed_Afterbar;

    public UISprite[] Sprite_P_Btn;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
    }

    void Update()
    {

        if (Gamescript_Boss.instance.Game_State == 0)
        {
            SetHPBAR();
        }


    }
    /// <summary>
    /// Snaps the trailing values to current HP so the second bar does not sweep from old numbers;
    /// the loop is fixed at 5, so PlayerSc and AfterHp need five entries.
    /// </summary>
    public void sethp_after()
    {
        for (int i = 0; i < 5; i++)
        {
            AfterHp[i] = PlayerSc[i].HP;
        }
    }
    void SetHPBAR()
    {
        for (int i = 0; i < BAR_HP.Length; i++)
        {
            if (!PlayerSc[i].Death_Bool)
            {

                // Moves at most Time.deltaTime times Speed_Afterbar per frame; at 40 per second
                // and 60 frames per second that is about 0.67 HP each frame.
                if (AfterHp[i] < PlayerSc[i].HP)
                {
                    AfterHp[i] += Time.deltaTime * Speed_Afterbar;
                }
                else if (AfterHp[i] > PlayerSc[i].HP)
                {
                    AfterHp[i] -= Time.deltaTime * Speed_Afterbar;
                }


                BAR_HP[i].value = (float)PlayerSc[i].HP / (float)PlayerSc[i].MaxHP;
                BAR_HP_after[i].value = AfterHp[i] / (float)PlayerSc[i].MaxHP;


                if (PlayerSc[i].HP == PlayerSc[i].MaxHP)
                {


                    // The bracketed hex code colours the HP number and [-] ends it; at full health
                    // the button is dimmed because eat_potion would refuse.
                    Label_Hp[i].text = "[99ff00]" + PlayerSc[i].HP + "[-] / " + PlayerSc[i].MaxHP;
                    Sprite_P_Btn[i].alpha = 0.5f;

                }
                else
                {


                    Label_Hp[i].text = "[6699FF]" + PlayerSc[i].HP + "[-] / " + PlayerSc[i].MaxHP;
                    if (Gamescript_Boss.instance.POTION > 0)
                    {
                        Sprite_P_Btn[i].alpha = 1f;

                    }
                    else
                    {
                        Sprite_P_Btn[i].alpha = 0.5f;

                    }
                }
                UI_OB_GRAVE[i].SetActive(false);

            }
            else
            {

                BAR_HP[i].value = 0f;
                BAR_HP_after[i].value = 0f;

                Label_Hp[i].text = "[99ff00]0[-] / " + PlayerSc[i].MaxHP;
                Sprite_P_Btn[i].alpha = 0.5f;


                UI_OB_GRAVE[i].SetActive(true);





            }

        }

    }

    /// <summary>
    /// These are the same conditions the button alpha reflects: potions left, state 0, hero alive
    /// and below max. Each use costs one potion and heals 25.
    /// </summary>
    void eat_potion(int h_num_)
    {
        if (Gamescript_Boss.instance.POTION > 0 && Gamescript_Boss.instance.Game_State == 0 && !PlayerSc[h_num_].Death_Bool && PlayerSc[h_num_].HP != PlayerSc[h_num_].MaxHP)
        {
            Gamescript_Boss.instance.POTION -= 1;
            int hPLUS = 25;

            Gamescript_Boss.instance.HealOne(h_num_, hPLUS);

            Instantiate(Manager_Effect.instance.EF_ETC[7], PlayerSc[h_num_].transform.position, transform.rotation);

            Instantiate(Manager_Effect.instance.EF_ETC[3], Sprite_P_Btn[(h_num_)].gameObject.transform.position, transform.rotation);
        }
    }
}
