/*
 * Shows one quest's progress bar, counts, gem reward and level, and dims its reward and video
 * buttons until the current count reaches the requirement. Unlike the upgrade buttons, Update
 * reruns the whole SetUI about once a second, so the labels follow live progress. SetUI also
 * passes Numb to both buttons through SendMessage each time it runs.
 */
using UnityEngine;

public class Btn_Quest : MonoBehaviour {

    public int Numb;

    bool StartBool = false;

    public UILabel Label_Name;
    public UILabel Label_Value;
    public UILabel Label_GetGem;
    public UISlider Bar_Value;
    float Stream_Time;

    public UISprite Sprite_Btn_Reward;
    public UISprite Sprite_Btn_Video;

    public GameObject Btn_Reward;
    public GameObject Btn_Video;
    //Data

    int Value_Need;
    int Value_Now;
    int Value_GetGem;
    int Quest_Lv;
    float Float_Value;
    float Time_Repeat = 1f;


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
        Btn_Reward.SendMessage("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
        Btn_Video.SendMessage("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);

        Quest_Lv = Singleton<DataManager>.Instance.gameData.QuestLv[Numb];
        // Quest_Data gives the requirement at index 0 and the current count at index 1; it is
        // called once for each.
        Value_Need = DataBaseScript.instance.Quest_Data(Numb, Quest_Lv)[0];
        Value_Now = DataBaseScript.instance.Quest_Data(Numb, Quest_Lv)[1];

        Value_GetGem = DataBaseScript.instance.Quest_Get_Gem(Numb);

        CheckBtn();

        // The bar fill is clamped to 1, so 150 of 100 shows a full bar while the label still reads
        // 150/100.
        Float_Value = (float)Value_Now / (float)Value_Need;
        if(Float_Value > 1f)
        {
            Float_Value = 1f;
        }
        Bar_Value.value = Float_Value;
        Label_Value.text = "" + Value_Now + "/" + Value_Need;
        // For quest 3 both numbers are formatted with SecondToTime_3 instead of being shown as
        // plain counts.
        if(Numb == 3)
        {
            Label_Value.text = "" + DataBaseScript.instance.SecondToTime_3(Value_Now) + "/" + DataBaseScript.instance.SecondToTime_3(Value_Need);
        }

        Label_GetGem.text = "" + Value_GetGem;
        Label_Name.text = DataBaseScript.instance.Quest_Text(Numb) +" "+(Quest_Lv+1);
        // A level at or past MAX_QUEST_LV hides both buttons, fills the bar and shows 0/0 with no
        // level in the name; below it the name shows the level plus one, so level 0 reads 1.
        if(Quest_Lv > DataBaseScript.instance.MAX_QUEST_LV-1)
        {
            Btn_Reward.SetActive(false);
            Btn_Video.SetActive(false);
            Bar_Value.value = 1f;
            Label_Value.text = "" + 0 + "/" + 0;
            Label_Name.text = DataBaseScript.instance.Quest_Text(Numb) + " ";
        }
        else
        {
            Btn_Reward.SetActive(true);
            Btn_Video.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (Time_Repeat < Stream_Time)
        {
            SetUI();
            Stream_Time = 0f;
        }
        else
        {
            Stream_Time += Time.deltaTime;
        }
    }

    void CheckBtn()
    {
        if (Value_Need <= Value_Now)
        {
            Sprite_Btn_Reward.alpha = 1f;
            Sprite_Btn_Video.alpha = 1f;
        }
        else
        {
            Sprite_Btn_Reward.alpha = 0.35f;
            Sprite_Btn_Video.alpha = 0.35f;
        }
    }
}
