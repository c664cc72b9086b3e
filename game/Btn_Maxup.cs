/*
 * Shows one upgrade's level, its current and next value and its gem price, and switches to a
 * max-level panel once the saved level reaches the table's cap for Numb. SetUI fills it on Start
 * and on each re-enable. Update rechecks about every half second whether the stored price exceeds
 * the player's GEM and dims the button to half opacity if so.
 */
using UnityEngine;

public class Btn_Maxup : MonoBehaviour {
	
	public int Numb;

    bool StartBool = false;

    public UILabel Label_Lv;
    public UILabel Label_Value;
    public UILabel Label_Price;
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
        int MyLv = Singleton<DataManager>.Instance.gameData.UpgradeLv[Numb];

        // The price is looked up by Numb alone, not by the current level, and is formatted for
        // display with Get_String_Number_Gold.
        Price_This = DataBaseScript.instance.Get_Price_MAXUP(Numb);

        Label_Lv.text = "LV." + MyLv;
        Label_Price.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Price_This);

        // At the cap no next-level value is fetched; only the current one is shown, tinted with
        // NGUI colour markup.
        if(MyLv < DataBaseScript.instance.Get_MAXUP_MaxLv(Numb))
        {
            OB_UPGRADE.SetActive(true);
            OB_MAXLV.SetActive(false);
            Label_Value.text = ""+ DataBaseScript.instance.Get_MAXUP_Data(Numb, MyLv) + " -> [99ff00]"+ DataBaseScript.instance.Get_MAXUP_Data(Numb, MyLv+1) + "[-]";
        }
        else
        {
            OB_UPGRADE.SetActive(false);
            OB_MAXLV.SetActive(true);
            Label_Value.text = "[99ff00]" + DataBaseScript.instance.Get_MAXUP_Data(Numb, MyLv) + "[-]";
        }

        CheckBtn();
    }

    // Update is called once per frame
    void Update ()
    {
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
        if (Price_This <= Game_Script.instance.GEM)
        {
            Sprite_UpgradeBtn.alpha = 1f;
        }
        else
        {
            Sprite_UpgradeBtn.alpha = 0.5f;
        }
    }
}
