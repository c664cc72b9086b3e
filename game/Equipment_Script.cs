/*
 * Spends per-slot armor materials to raise one entry of a hero's armor level arrays, with one
 * method per array. Each upgrade method reads the current level at the given index and prices it
 * through DataBaseScript. Only when the matching Material_Armor stock covers the price does it
 * deduct the price, increment the level, save, play feedback and refresh the armor panel. Hero_A_1
 * through Hero_A_5 pair in order with Material_Armor indices 0 through 4.
 */
using UnityEngine;

public class Equipment_Script : MonoBehaviour
{
    /// <summary>
    /// Panel root that is switched off and on to refresh its children after an upgrade.
    /// </summary>
    public GameObject BTN_ALL_ARMOR;

    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// Deactivating and then reactivating the panel makes Unity call OnDisable and OnEnable on its
    /// components, so anything that redraws there picks up the new levels; DataGetSkill on
    /// Game_Script is called afterwards.
    /// </summary>
    void SetUI_Inven_On_Off()
    {
        BTN_ALL_ARMOR.SetActive(false);
        BTN_ALL_ARMOR.SetActive(true);
        Game_Script.instance.DataGetSkill();
    }

    /// <summary>
    /// Example: if Hero_A_1[2] is 4, the price is Get_Price_Armor(4); when Material_Armor[0] is at
    /// least that, it drops by the price and Hero_A_1[2] becomes 5.
    /// </summary>
    void upgrade_armor_1_hero(int numb_)
    {
        int Next_Armor = DataManager.Instance.gameData.Hero_A_1[numb_];
        int Setprice = DataBaseScript.instance.Get_Price_Armor(Next_Armor);
        if (Game_Script.instance.Material_Armor[0] >= Setprice)
        {
            Game_Script.instance.Material_Armor[0] -= Setprice;
            DataManager.Instance.gameData.Hero_A_1[numb_]++;
            // Saving comes after both the deduction and the increment, so the stored data holds
            // the two changes together.
            Game_Script.instance.PLAYDATASAVE();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(1);
            SetUI_Inven_On_Off();
        }
        else
        {
        }
    }

    /// <summary>
    /// Same steps as upgrade_armor_1_hero; this method and the next three use Hero_A_2 to Hero_A_5
    /// with Material_Armor[1] to [4].
    /// </summary>
    void upgrade_armor_2_hero(int numb_)
    {
        int Next_Armor = DataManager.Instance.gameData.Hero_A_2[numb_];
        int Setprice = DataBaseScript.instance.Get_Price_Armor(Next_Armor);
        if (Game_Script.instance.Material_Armor[1] >= Setprice)
        {
            Game_Script.instance.Material_Armor[1] -= Setprice;
            DataManager.Instance.gameData.Hero_A_2[numb_]++;
            Game_Script.instance.PLAYDATASAVE();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(1);
            SetUI_Inven_On_Off();
        }
        else
        {
        }
    }

    void upgrade_armor_3_hero(int numb_)
    {
        int Next_Armor = DataManager.Instance.gameData.Hero_A_3[numb_];
        int Setprice = DataBaseScript.instance.Get_Price_Armor(Next_Armor);
        if (Game_Script.instance.Material_Armor[2] >= Setprice)
        {
            Game_Script.instance.Material_Armor[2] -= Setprice;
            DataManager.Instance.gameData.Hero_A_3[numb_]++;
            Game_Script.instance.PLAYDATASAVE();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(1);
            SetUI_Inven_On_Off();
        }
        else
        {
        }
    }

    void upgrade_armor_4_hero(int numb_)
    {
        int Next_Armor = DataManager.Instance.gameData.Hero_A_4[numb_];
        int Setprice = DataBaseScript.instance.Get_Price_Armor(Next_Armor);
        if (Game_Script.instance.Material_Armor[3] >= Setprice)
        {
            Game_Script.instance.Material_Armor[3] -= Setprice;
            DataManager.Instance.gameData.Hero_A_4[numb_]++;
            Game_Script.instance.PLAYDATASAVE();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(1);
            SetUI_Inven_On_Off();
        }
        else
        {
        }
    }

    void upgrade_armor_5_hero(int numb_)
    {
        int Next_Armor = DataManager.Instance.gameData.Hero_A_5[numb_];
        int Setprice = DataBaseScript.instance.Get_Price_Armor(Next_Armor);
        if (Game_Script.instance.Material_Armor[4] >= Setprice)
        {
            Game_Script.instance.Material_Armor[4] -= Setprice;
            DataManager.Instance.gameData.Hero_A_5[numb_]++;
            Game_Script.instance.PLAYDATASAVE();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(1);
            SetUI_Inven_On_Off();
        }
        else
        {
        }
    }

}
