/*
 * Polls the quest flags about once per second to show or hide the red alert icon, and pays quest
 * gem rewards. A direct finish pays the base gems from DataBaseScript and raises the quest's level
 * in saved data. A video finish only starts an ad, and Quest_End_VideoView pays twice the base
 * amount. Both payouts refresh the in-game UI and post a localized message.
 */
using UnityEngine;

public class Quest_Script : MonoBehaviour
{

    public static Quest_Script instance;
    // 빨강 아이콘.
    public GameObject Red_Icon;

    float Stream_Time;
    float Time_Repeat = 1.0f;

    public int Max_Quest_Inven = 11;


    void Awake()
    {
        instance = this;
    }
    void Start()
    {

    }


    void Update()
    {
        // Stream_Time must pass 1.0 strictly, so the check runs once the summed delta time exceeds
        // one second, and then the timer restarts from zero.
        if (Time_Repeat < Stream_Time)
        {
            Check_Red_Icon();
            Stream_Time = 0;
        }
        else
        {
            Stream_Time += Time.deltaTime;
        }
    }

    void Check_Red_Icon()
    {
        bool Check_ = false;

        // One ready quest among indices 0 to Max_Quest_Inven - 1 is enough to light the icon;
        // later quests in the loop can never clear the flag.
        for (int Numb = 0; Numb < Max_Quest_Inven; Numb++)
        {
            if (DataBaseScript.instance.Quest_Bool(Numb))
            {
                Check_ = true;
            }
        }

        if (Check_)
        {
            Red_Icon.SetActive(true);
        }
        else
        {
            Red_Icon.SetActive(false);
        }
    }


    void QuestEnd(int q_n)
    {
        if (DataBaseScript.instance.Quest_Bool(q_n))
        {
            // The reward is read before QuestLv is raised.
            int Face_Numb = DataBaseScript.instance.Quest_Get_Gem(q_n);

            DataManager.Instance.gameData.QuestLv[q_n]++;

            Game_Script.instance.GetGem_InGame(Face_Numb);
            Game_Script_UI.instance.SETUI();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(8);
           
            EffectManager.instance.SystemMessage(
                DataTableManager.Instance.GetLanguageData(79) +
                " +" + Face_Numb, 9);

            
        }
    }

    // 퀘스트 완료 비디오보고 완료.
    void QuestEnd_Video(int q_n)
    {
		if (DataBaseScript.instance.Quest_Bool (q_n)) 
		{
                UIEF_W_Script.instance.Make_UI_Effect(0);
                EffectManager.instance.AudioPlay(4);
                UnityAds_Cymelix.instance.ViewViedeo_Quest(q_n);
		}
    }

    // 광고 본후 퀘스트 번호.
    public void Quest_End_VideoView(int q_numb)
    {
        // Quest_Bool is not checked here; a base reward of 5 pays 10.
        int Face_Numb = DataBaseScript.instance.Quest_Get_Gem(q_numb)*2;

        DataManager.Instance.gameData.QuestLv[q_numb]++;

        Game_Script.instance.GetGem_InGame(Face_Numb);
        Game_Script_UI.instance.SETUI();

        EffectManager.instance.SystemMessage(
        DataTableManager.Instance.GetLanguageData(79) +
            " +" + Face_Numb, 9);
    }
}
