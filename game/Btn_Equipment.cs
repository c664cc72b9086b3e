/*
 * Shows one armor item for one hero: its level, name, text, current and next bonus and an upgrade
 * price, and dims the upgrade sprite when that hero's armor material count is below the price. The
 * level comes from one of five saved per-hero arrays chosen by HeroNum. The price is set by that
 * level and kept for the affordability check that Update repeats about every half second.
 */
using UnityEngine;

public class Btn_Equipment : MonoBehaviour {

    public int HeroNum;
    public int Numb;

    bool StartBool = false;

    public UILabel Label_Lv;
    public UILabel Label_Name;
    public UILabel Label_Value;
    public UILabel Label_Text;
    public UILabel Label_Price;

    public UISprite Sprite_Item;
    public UISprite Sprite_Glow;
    public UISprite Sprite_Flame;
    public UISprite Sprite_Bg;
    public UISprite Sprite_UpgradeBtn;

    public GameObject OB_UPGRADE;
    public GameObject OB_MAXLV;

    int Price_This;

    float Time_Repeat = 0.5f;
    float Stream_Time;

    // Use this for initialization
    void Start ()
    {
        if (!StartBool)
        {
            SetUI();
            StartBool = true;
        }
    }

    void OnEnable()
    {
        if (StartBool == true)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        int MyLv =0;
        // A HeroNum outside 0 to 4 matches no case and leaves the level at 0.
        switch (HeroNum)
        {
            case 0: MyLv = Singleton<DataManager>.Instance.gameData.Hero_A_1[Numb];
                break;
            case 1: MyLv = Singleton<DataManager>.Instance.gameData.Hero_A_2[Numb];
                break;
            case 2: MyLv = Singleton<DataManager>.Instance.gameData.Hero_A_3[Numb];
                break;
            case 3: MyLv = Singleton<DataManager>.Instance.gameData.Hero_A_4[Numb];
                break;
            case 4: MyLv = Singleton<DataManager>.Instance.gameData.Hero_A_5[Numb];
                break;
        }
        // The price depends only on the level, so every item at the same level costs the same, and
        // it is not recomputed until the next SetUI.
        Price_This = DataBaseScript.instance.Get_Price_Armor(MyLv);
        Label_Price.text = "" + Price_This;

        Label_Lv.text = "LV." + MyLv;
        Label_Name.text = ""+ DataBaseScript.instance.Get_Armor_NAME(Numb);
        Label_Text.text = "" + DataBaseScript.instance.Get_Armor_TEXT(Numb);
        if (MyLv < DataBaseScript.instance.MAX_ARMOR_LV)
        {
            OB_UPGRADE.SetActive(true);
            OB_MAXLV.SetActive(false);
            // The [99ff00] and [-] pair is NGUI colour markup, so only the next-level part is
            // tinted, e.g. "+5% -> +6%" with the second value green.
            Label_Value.text = "+" + DataBaseScript.instance.Get_Armor_Value(Numb, MyLv) + "% -> [99ff00]+" + DataBaseScript.instance.Get_Armor_Value(Numb, MyLv + 1)+"[-]%";
        }
        else
        {
            OB_UPGRADE.SetActive(false);
            OB_MAXLV.SetActive(true);
            Label_Value.text = "[99ff00]+" + DataBaseScript.instance.Get_Armor_Value(Numb, MyLv) + "[-]%";
        }

        CheckBtn();
    }

    // Update is called once per frame
    void Update ()
    {
        // Stream_Time builds up from deltaTime and the check runs on the first frame after it
        // passes 0.5 seconds; resetting it to 0 drops any overshoot.
        if (Time_Repeat < Stream_Time)
        {
            CheckBtn();
            Stream_Time = 0f;
        }
        else
        {
            Stream_Time += Time.deltaTime;
        }
    }

    void CheckBtn()
    {
        if (Price_This <= Game_Script.instance.Material_Armor[HeroNum])
        {
            Sprite_UpgradeBtn.alpha = 1f;
        }
        else
        {
            Sprite_UpgradeBtn.alpha = 0.5f;
        }
    }
}
