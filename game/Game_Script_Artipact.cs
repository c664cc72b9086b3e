/*
 * Runs the upgrade panel for up to 18 item slots, each bought with keys or gems, plus a power-up
 * bought with bones. Awake caches each slot's level cap. Start fills the fixed names and
 * descriptions, then Set_ArtiUI redraws prices, levels, values and button states, and SetTimeScale
 * speeds the game by slot 0's bonus. Each successful purchase takes the currency, raises the
 * stored level in DataManager's gameData, saves, and calls Set_ArtiUI again. That call also
 * reloads the bonus fields and has Game_Script re-read its skill data. Update polls a red-dot
 * marker about every half second.
 */
using UnityEngine;
using DG.Tweening;
using Prime31;
using IgaworksUnityAOS;

public class Game_Script_Artipact : MonoBehaviour
{

    /// <summary>
    /// Assigned in Awake, and each newly awakened copy overwrites it.
    /// </summary>
    public static Game_Script_Artipact instance;

    public GameObject UI_POWERUP_ALL;

    public UILabel[] Label_Artipact_Name;
    public UILabel[] Label_Artipact_Text;
    public UILabel[] Label_Artipact_Value;
    public UILabel[] Label_Artipact_Lv;
    public UILabel[] Label_Artipact_Price;
    public UISprite[] Sprite_Artipact_Btn_Alpha;
    /// <summary>
    /// Per-slot currency code: 0 for keys, 1 for gems. Only Set_ArtiUI reads it, to dim buttons,
    /// while Buy_Artipact picks the currency from its own index list, so the two must agree slot by
    /// slot.
    /// </summary>
    public int[] Artipact_Type;

    /// <summary>
    /// Prices at each slot's current level, written by Set_ArtiUI and charged by Buy_Artipact. Its
    /// fixed size of 18 means Label_Artipact_Lv may hold at most 18 labels.
    /// </summary>
    int[] Artipact_Price = new int[18];

    public GameObject[] Btn_Upgrade_Artipact;
    public GameObject[] Btn_Upgrade_Artipact_Lock;

    /// <summary>
    /// These totals are copied by position from GetAdded_Data in SetDataEtc, entries 0 to 12.
    /// TimeSpeed is the exception and is set in SetTimeScale.
    /// </summary>
    public int Addkey;
    public int AddDam;
    public int AddHp;
    public int AddAS;
    public int AddCT;
    public int AddSDAM;
    public int GetGoldPlus;
    public int GetBonePlus;
    public int ReduceUP;
    public int TimeSpeed;
    public int Persent_Critical;
    public int Damage_Critical;
    public int Persent_Critical_magic;
    public int Damage_Critical_magic;

    public GameObject RedPoint_PU;
    public GameObject RedPoint_PU_inbtn;

    bool RedPoint_PU_On;

    /// <summary>
    /// Holds 100 caps filled in Awake and indexed by slot number. A slot whose level is at or above
    /// its cap counts as maxed.
    /// </summary>
    public int[] MAXLV_ARTIPACT = new int[100];

    public Btn_Powerup[] BTN_POWERUP_SCRIPT;

    /// <summary>
    /// Stream_Time collects frame time until it passes Time_Repeat, then the red-dot check runs.
    /// </summary>
    float Time_Repeat = 0.5f;
    float Stream_Time;

    void Awake()
    {
        instance = this;

        // Reads DataBaseScript.instance, so that object must already be assigned when this Awake
        // runs. All 100 entries are filled, whatever the number of slots.
        for (int i = 0; i < MAXLV_ARTIPACT.Length; i++)
        {
            MAXLV_ARTIPACT[i] = DataBaseScript.instance.Get_Artipact_MAXLV(i);
        }
    }
    void Update()
    {
        // Time.deltaTime is scaled, so a timeScale raised by SetTimeScale makes this poll come
        // more often in real time. For example, at 1.25 the poll comes about every 0.4 s.
        if (Time_Repeat < Stream_Time)
        {
            SetUI_Stream();

            Stream_Time = 0;
        }
        else
            Stream_Time += Time.deltaTime;

    }
    void SetUI_Stream()
    {
        RedPoint_PU_On = false;
        RedPoint_PU_On = DataBaseScript.instance.Check_Powerup_Red();

        // Both red-dot objects always show the same state.
        if (RedPoint_PU_On)
        {
            RedPoint_PU.SetActive(true);
            RedPoint_PU_inbtn.SetActive(true);
        }
        else
        {
            RedPoint_PU.SetActive(false);
            RedPoint_PU_inbtn.SetActive(false);
        }
    }
    public void SetDataEtc()
    {
        // The returned array needs at least 13 entries, or the reads below go out of bounds.
        int[] temp_num = DataBaseScript.instance.GetAdded_Data();

        Addkey = temp_num[0];
        AddDam = temp_num[1];
        AddHp = temp_num[2];
        AddAS = temp_num[3];
        AddCT = temp_num[4];
        AddSDAM = temp_num[5];
        GetGoldPlus = temp_num[6];
        GetBonePlus = temp_num[7];
        ReduceUP = temp_num[8];

        Persent_Critical = temp_num[9];
        Damage_Critical = temp_num[10];
        Persent_Critical_magic = temp_num[11];
        Damage_Critical_magic = temp_num[12];

    }
    void Start()
    {     
        SetUI_Once();
        Set_ArtiUI();
        SetTimeScale();

        // GetInt returns 0 for a missing key, so help opens on any run where HELP has never been
        // set to a nonzero value.
        if (PlayerPrefs.GetInt("HELP") == 0)
            Game_Script_UI.instance.tohelp();
    }
    public void SetTimeScale()
    {
        // Slot 0's value is a percentage added to normal speed. A value of 25 gives 1 + 0.25 =
        // 1.25, and TimeSpeed keeps the raw 25.
        int lv_ = Singleton<DataManager>.Instance.gameData.ArtipactLv[0];
        Time.timeScale = 1 + (0.01f * DataBaseScript.instance.GetArtipactValue(0, lv_));
        Debug.Log("TIME SCALE = " + Time.timeScale);

        TimeSpeed = DataBaseScript.instance.GetArtipactValue(0, lv_);
    }
    void SetUI_Once()
    {
        // Slots 0–13 take name ids 26 upward and description ids 50 upward. Slots 14–17 take names
        // 40–43 but reuse description ids 60–63, the same as slots 10–13.
        Label_Artipact_Name[0].text = DataTableManager.Instance.GetLanguageData_Data(26);
        Label_Artipact_Text[0].text = DataTableManager.Instance.GetLanguageData_Data(50);

        Label_Artipact_Name[1].text = DataTableManager.Instance.GetLanguageData_Data(27);
        Label_Artipact_Text[1].text = DataTableManager.Instance.GetLanguageData_Data(51);

        Label_Artipact_Name[2].text = DataTableManager.Instance.GetLanguageData_Data(28);
        Label_Artipact_Text[2].text = DataTableManager.Instance.GetLanguageData_Data(52);

        Label_Artipact_Name[3].text = DataTableManager.Instance.GetLanguageData_Data(29);
        Label_Artipact_Text[3].text = DataTableManager.Instance.GetLanguageData_Data(53);

        Label_Artipact_Name[4].text = DataTableManager.Instance.GetLanguageData_Data(30);
        Label_Artipact_Text[4].text = DataTableManager.Instance.GetLanguageData_Data(54);

        Label_Artipact_Name[5].text = DataTableManager.Instance.GetLanguageData_Data(31);
        Label_Artipact_Text[5].text = DataTableManager.Instance.GetLanguageData_Data(55);

        Label_Artipact_Name[6].text = DataTableManager.Instance.GetLanguageData_Data(32);
        Label_Artipact_Text[6].text = DataTableManager.Instance.GetLanguageData_Data(56);

        Label_Artipact_Name[7].text = DataTableManager.Instance.GetLanguageData_Data(33);
        Label_Artipact_Text[7].text = DataTableManager.Instance.GetLanguageData_Data(57);

        Label_Artipact_Name[8].text = DataTableManager.Instance.GetLanguageData_Data(34);
        Label_Artipact_Text[8].text = DataTableManager.Instance.GetLanguageData_Data(58);

        Label_Artipact_Name[9].text = DataTableManager.Instance.GetLanguageData_Data(35);
        Label_Artipact_Text[9].text = DataTableManager.Instance.GetLanguageData_Data(59);

        Label_Artipact_Name[10].text = DataTableManager.Instance.GetLanguageData_Data(36);
        Label_Artipact_Text[10].text = DataTableManager.Instance.GetLanguageData_Data(60);

        Label_Artipact_Name[11].text = DataTableManager.Instance.GetLanguageData_Data(37);
        Label_Artipact_Text[11].text = DataTableManager.Instance.GetLanguageData_Data(61);

        Label_Artipact_Name[12].text = DataTableManager.Instance.GetLanguageData_Data(38);
        Label_Artipact_Text[12].text = DataTableManager.Instance.GetLanguageData_Data(62);

        Label_Artipact_Name[13].text = DataTableManager.Instance.GetLanguageData_Data(39);
        Label_Artipact_Text[13].text = DataTableManager.Instance.GetLanguageData_Data(63);

        Label_Artipact_Name[14].text = DataTableManager.Instance.GetLanguageData_Data(40);
        Label_Artipact_Text[14].text = DataTableManager.Instance.GetLanguageData_Data(60);

        Label_Artipact_Name[15].text = DataTableManager.Instance.GetLanguageData_Data(41);
        Label_Artipact_Text[15].text = DataTableManager.Instance.GetLanguageData_Data(61);

        Label_Artipact_Name[16].text = DataTableManager.Instance.GetLanguageData_Data(42);
        Label_Artipact_Text[16].text = DataTableManager.Instance.GetLanguageData_Data(62);

        Label_Artipact_Name[17].text = DataTableManager.Instance.GetLanguageData_Data(43);
        Label_Artipact_Text[17].text = DataTableManager.Instance.GetLanguageData_Data(63);

    }

    /// <summary>
    /// Turning the panel off and back on runs OnDisable then OnEnable on it and its children, so
    /// those components rebuild themselves.
    /// </summary>
    void SetPOWERUP_UI_ONOFF()
    {
        UI_POWERUP_ALL.SetActive(false);
        UI_POWERUP_ALL.SetActive(true);
    }

    public void Set_ArtiUI()
    {
        // The loop length comes from Label_Artipact_Lv, so every parallel array used here must be
        // at least that long.
        for (int i = 0; i < Label_Artipact_Lv.Length; i++)
        {
            Artipact_Price[i] = DataBaseScript.instance.GetArtipactPrice(i, Singleton<DataManager>.Instance.gameData.ArtipactLv[i]);
            Label_Artipact_Price[i].text = "" + DataBaseScript.instance.Get_String_Number_Gold(Artipact_Price[i]);
            Label_Artipact_Lv[i].text = "LV." + Singleton<DataManager>.Instance.gameData.ArtipactLv[i];
            // Shows the current and next-level values, with the next value tinted by the NGUI
            // colour tags. Values 6 and 8 give "+6% -> [99ff00]+8[-]%".
            Label_Artipact_Value[i].text = "+" + DataBaseScript.instance.GetArtipactValue(i, Singleton<DataManager>.Instance.gameData.ArtipactLv[i]) +
                                            "% -> [99ff00]+" + DataBaseScript.instance.GetArtipactValue(i, Singleton<DataManager>.Instance.gameData.ArtipactLv[i] + 1) + "[-]%";

            // At or past the cap there is no next level, so only the current value is shown,
            // tinted.
            if (MAXLV_ARTIPACT[i] <= Singleton<DataManager>.Instance.gameData.ArtipactLv[i])
            {
                Label_Artipact_Value[i].text = "[99ff00]+" + DataBaseScript.instance.GetArtipactValue(i, Singleton<DataManager>.Instance.gameData.ArtipactLv[i]) + "[-]%";
            }

            // A button is dimmed to 0.3 alpha when its price is above the player's balance. A type
            // other than 0 or 1 leaves the alpha as it was.
            if (Artipact_Type[i] == 0)//KEY 
            {
                if (Artipact_Price[i] <= Game_Script.instance.KEY)
                    Sprite_Artipact_Btn_Alpha[i].alpha = 1;
                else
                    Sprite_Artipact_Btn_Alpha[i].alpha = 0.3f;
            }
            else if (Artipact_Type[i] == 1)//GEM
            {
                if (Artipact_Price[i] <= Game_Script.instance.GEM)
                    Sprite_Artipact_Btn_Alpha[i].alpha = 1;
                else
                    Sprite_Artipact_Btn_Alpha[i].alpha = 0.3f;
            }
        }

        // Every redraw, including the one after each purchase, reloads the bonus fields and has
        // Game_Script refresh its skill data.
        SetDataEtc();
        Game_Script.instance.DataGetSkill();

        CheckBtn_MaxLv();
    }    
    /// <summary>
    /// The price depends only on pu_num_ through Get_Price_POWERUP. If BONE is short, nothing
    /// changes and no message is shown.
    /// </summary>
    void upgrade_powerup(int pu_num_)
    {
        int _price = DataBaseScript.instance.Get_Price_POWERUP(pu_num_);
        if (Game_Script.instance.BONE >= _price)
        {
            Game_Script.instance.BONE -= _price;
            Singleton<DataManager>.Instance.gameData.UpgradeLv_PowerUp[pu_num_]++;

            // The save comes first, then Set_ArtiUI recomputes prices from the new levels. After
            // that, time scale and hero data are refreshed and the panel is toggled so its
            // children rebuild.
            Game_Script.instance.PLAYDATASAVE();
            Set_ArtiUI();
            SetTimeScale();
            EffectManager.instance.AudioPlay(1);
            Game_Script.instance.SetHeroData_NotReset();
            SetPOWERUP_UI_ONOFF();

            UIEF_W_Script.instance.Make_UI_Effect(0);
        }
    }
    /// <summary>
    /// Slots 0, 1, 9 and 14–17 are charged in gems, and all others in keys. The cached
    /// Artipact_Price is charged, which is why Set_ArtiUI runs in Start and after every level
    /// change.
    /// </summary>
    void Buy_Artipact(int artipactnum_)
    {
        if (MAXLV_ARTIPACT[artipactnum_] > Singleton<DataManager>.Instance.gameData.ArtipactLv[artipactnum_])
        {
            //GEM
            if (artipactnum_ == 0 || artipactnum_ == 1 || artipactnum_ == 9
                || artipactnum_ == 14 || artipactnum_ == 15 || artipactnum_ == 16 || artipactnum_ == 17)
            {
                if (Game_Script.instance.GEM >= Artipact_Price[artipactnum_])
                {
                    Game_Script.instance.GEM -= Artipact_Price[artipactnum_];
                    Singleton<DataManager>.Instance.gameData.ArtipactLv[artipactnum_]++;

                    Game_Script.instance.PLAYDATASAVE();
                    Set_ArtiUI();
                    // Only the gem branch resets the time scale. SetTimeScale reads slot 0's
                    // level, and slot 0 is a gem slot.
                    SetTimeScale();
                    EffectManager.instance.AudioPlay(1);
                    Game_Script.instance.SetHeroData_NotReset();

                    UIEF_W_Script.instance.Make_UI_Effect(0);
                }
            }
            else//KEY
            {
                if (Game_Script.instance.KEY >= Artipact_Price[artipactnum_])
                {
                    Game_Script.instance.KEY -= Artipact_Price[artipactnum_];
                    Singleton<DataManager>.Instance.gameData.ArtipactLv[artipactnum_]++;

                    Game_Script.instance.PLAYDATASAVE();
                    Set_ArtiUI();
                    EffectManager.instance.AudioPlay(1);
                    Game_Script.instance.SetHeroData_NotReset();

                    UIEF_W_Script.instance.Make_UI_Effect(0);
                }
            }
        }
        else
        {
            // Reached only when the slot's level has reached its cap.
            EffectManager.instance.SystemMessage("MAX LV", 1);
        }

    }

    
    /// <summary>
    /// Swaps each upgrade button for its lock object once the slot reaches its cap, and back if it
    /// drops below.
    /// </summary>
    void CheckBtn_MaxLv()
    {
        for (int i = 0; i < Btn_Upgrade_Artipact.Length; i++)
        {
            if (MAXLV_ARTIPACT[i] > Singleton<DataManager>.Instance.gameData.ArtipactLv[i])
            {
                Btn_Upgrade_Artipact[i].SetActive(true);
                Btn_Upgrade_Artipact_Lock[i].SetActive(false);
            }
            else
            {
                Btn_Upgrade_Artipact[i].SetActive(false);
                Btn_Upgrade_Artipact_Lock[i].SetActive(true);
            }
        }

    }
}
