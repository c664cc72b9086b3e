/*
 * Fills one special-ability entry: its level, name, effect text, lock state and max-level badge.
 * Type_ picks one of five saved level and unlock arrays, Sp_1 to Sp_5 with their _bool twins, and
 * Numb indexes into them. Names, texts and values come from DataBaseScript. Start does the first
 * fill, and OnEnable redraws on each later show.
 */
using UnityEngine;

public class Btn_Speacial : MonoBehaviour
{

    public int Type_;
    public int Numb;

    // 시작 할것
    bool StartBool;

    public UILabel Label_Lv;
    public UILabel Label_Name;
    public UILabel Label_Text;

    public UISprite Sprite_Flame;

    public GameObject OB_MAXLV;
    public GameObject OB_LOCK;

    public GameObject OB_LOCK_IMG;




    // Use this for initialization
    void Start()
    {
        // StartBool keeps the OnEnable that runs before Start from filling the UI, so the first
        // fill happens once here.
        if (!StartBool)
        {
            SetUI();
            StartBool = true;
        }


    }

    void OnEnable()
    {
        // Open 이면 
        if (StartBool)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        int SetLvNumb = 0;
        bool Unlocked = false;

        // A Type_ outside 0 to 4 leaves the level at 0 and the entry locked.
        switch (Type_)
        {
            case 0:
                SetLvNumb = DataManager.Instance.gameData.Sp_1[Numb];
                if (DataManager.Instance.gameData.Sp_1_bool[Numb])
                {
                    Unlocked = true;
                }
                else
                {
                    Unlocked = false;
                }
                break;
            case 1:
                SetLvNumb = DataManager.Instance.gameData.Sp_2[Numb];
                if (DataManager.Instance.gameData.Sp_2_bool[Numb])
                {
                    Unlocked = true;
                }
                else
                {
                    Unlocked = false;
                }
                break;
            case 2:
                SetLvNumb = DataManager.Instance.gameData.Sp_3[Numb];
                if (DataManager.Instance.gameData.Sp_3_bool[Numb])
                {
                    Unlocked = true;
                }
                else
                {
                    Unlocked = false;
                }
                break;
            case 3:
                SetLvNumb = DataManager.Instance.gameData.Sp_4[Numb];
                if (DataManager.Instance.gameData.Sp_4_bool[Numb])
                {
                    Unlocked = true;
                }
                else
                {
                    Unlocked = false;
                }
                break;
            case 4:
                SetLvNumb = DataManager.Instance.gameData.Sp_5[Numb];
                if (DataManager.Instance.gameData.Sp_5_bool[Numb])
                {
                    Unlocked = true;
                }
                else
                {
                    Unlocked = false;
                }
                break;
        }

        Label_Lv.text = "LV." + SetLvNumb;
        Label_Name.text = "" + DataBaseScript.instance.GetData_Speacial_Name(Type_, Numb);

        // The value sits inside NGUI color tags, so it shows green and the percent sign after it
        // does not, as in "text [99ff00]+15[-]%".
        string Text_Value = " [99ff00]+" + DataBaseScript.instance.GetData_Speacial_Data(Type_, Numb, SetLvNumb) + "[-]";

        string Change_Value = string.Empty;

        // Only Type_ 4 with Numb 3 shows its value without a percent sign.
        if (Type_ == 4 && Numb == 3)
        {
            Change_Value = string.Empty;
        }
        else
        {
            Change_Value = "%";
        }

        Label_Text.text = DataBaseScript.instance.GetData_Speacial_Text(Type_, Numb) + Text_Value + Change_Value;


        // 맥스 레벨 만족 못했을 시
        if (SetLvNumb < DataBaseScript.instance.MAX_SPEACIAL_LV)
        {
            if (Unlocked)
            {
                OB_LOCK.SetActive(false);
                OB_LOCK_IMG.SetActive(false);
                Sprite_Flame.color = Color.magenta;
                Label_Name.color = Color.magenta;
            }
            else
            {
                OB_LOCK.SetActive(true);
                OB_LOCK_IMG.SetActive(true);
                Sprite_Flame.color = Color.gray;
                Label_Lv.text = "";
                Label_Name.color = Color.gray;
            }

            OB_MAXLV.SetActive(false);
        }
        else
        {
            // At max level, the entry always looks unlocked, whatever its _bool flag holds.
            Sprite_Flame.color = Color.magenta;
            OB_LOCK.SetActive(false);
            OB_LOCK_IMG.SetActive(false);
            OB_MAXLV.SetActive(true);
            Label_Name.color = Color.magenta;
        }



    }

    void Update()
    {

    }
}
