/*
 * Spends GEM to raise an UpgradeLv entry and refreshes the related panels.
 */
using UnityEngine;

public class Max_up_script : MonoBehaviour
{

    public GameObject MAXUP_ALL;

    // Use this for initialization
    void Start()
    {
        on_off_maxup();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The price is looked up by the entry index. With enough GEM, the price is deducted,
    /// UpgradeLv[maxnumb_] rises by one, the data is saved and MAXUP_ALL is toggled so its children
    /// run OnEnable again.
    /// </summary>
    void upgrade_maxup(int maxnumb_)
    {
        int Setprce = DataBaseScript.instance.Get_Price_MAXUP(maxnumb_);
        if (Game_Script.instance.GEM >= Setprce)
        {
            Game_Script.instance.GEM -= Setprce;
            DataManager.Instance.gameData.UpgradeLv[maxnumb_]++;
            Game_Script.instance.PLAYDATASAVE();
            on_off_maxup();
            Game_Script_UI.instance.SetUI_MAX_potion_soulstone();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(1);
        }
        else
        {
        }
    }

    void on_off_maxup()
    {
        MAXUP_ALL.SetActive(false);
        MAXUP_ALL.SetActive(true);
    }
}
