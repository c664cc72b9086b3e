/*
 * Drives one dungeon entry in a list: it fills its labels from the dungeon tables and the saved
 * clear progress, chooses between two panels, and dims its button when the player holds fewer raid
 * tickets than the fixed price of one. SetUI runs once from Start and again on each later enable,
 * and Update rechecks affordability about twice a second.
 */
using UnityEngine;

public class Btn_Dungeon : MonoBehaviour {

    public int Numb;
    public int Dungeon_Numb;

    /// <summary>
    /// Stays false until Start has run, so the OnEnable that Unity calls before the first Start
    /// does not fill the UI a second time.
    /// </summary>
    bool StartBool = false;

    public UILabel Label_Lv;
    public UILabel Label_Name;
    public UILabel Label_Text;
    public UILabel Label_Price;

    public UISprite Sprite_Item;
    public UISprite Sprite_Glow;
    public UISprite Sprite_Flame;
    public UISprite Sprite_Bg;
    public UISprite Sprite_UpgradeBtn;

    public GameObject OB_UPGRADE;
    public GameObject OB_MAXLV;
    
    int Price_This = 1;

    float Time_Repeat = 0.5f;
    float Stream_Time;

    //Btn_ State
    public bool ACTIVE_ON_RED = false;

    // Use this for initialization
    void Start()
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
        int MyLv = Dungeon_Numb;
        
        Price_This = 1;

        Label_Lv.text = ""+ MyLv;
        Label_Name.text = "" + DataBaseScript.instance.GetData_Dungeon_Name(Numb) + " "+ Dungeon_Numb + DataTableManager.Instance.GetLanguageData(249);
        Label_Text.text = "";
        Label_Price.text = "" + Price_This;

        // Entries up to one past the saved clear count show OB_UPGRADE: with Dungeon_Clear[Numb]
        // at 2, Dungeon_Numb 1 to 3 show it and 4 onward show OB_MAXLV.
        if (Dungeon_Numb  <= Singleton<DataManager>.Instance.gameData.Dungeon_Clear[Numb] + 1)
        {
            OB_UPGRADE.SetActive(true);
            OB_MAXLV.SetActive(false);
        }
        else
        {
            OB_UPGRADE.SetActive(false);
            OB_MAXLV.SetActive(true);
        }

        CheckBtn();
    }

    // Update is called once per frame
    void Update()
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
        if (Price_This <= Game_Script.instance.RAIDTICKET)
        {
            Sprite_UpgradeBtn.alpha = 1f;
            ACTIVE_ON_RED = true;
        }
        else
        {
            Sprite_UpgradeBtn.alpha = 0.5f;
            ACTIVE_ON_RED = false;
        }
    }
}
